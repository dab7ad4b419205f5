using UnityEngine;

public class zeyaArrowLeft : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Mouse release over the arrow's collider pages the shop left.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        UIManager.that.moveLeft(true);
    }
}
