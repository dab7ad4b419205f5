using UnityEngine;

public class upEmailBut : MonoBehaviour
{

    public static upEmailBut that;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Scrolls the email list up one step.
    /// </summary>
    void OnMouseUpAsButton(){
        UIManager.that.moveUp();
    }
}
