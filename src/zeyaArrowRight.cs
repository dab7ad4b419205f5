using UnityEngine;

public class zeyaArrowRight : MonoBehaviour
{
    // Start is called before the first frame update
    public static zeyaArrowRight that;

    void Start()
    {
        // Other scripts play sounds on this arrow's AudioSource, including for left paging.
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseUpAsButton()
    {
        UIManager.that.moveRight(true);
    }
}
