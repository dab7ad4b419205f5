using UnityEngine;

public class downEmailBut : MonoBehaviour
{
    public static downEmailBut that;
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
    /// Scrolls the email list down one step.
    /// </summary>
    void OnMouseUpAsButton(){
        UIManager.that.moveDown();
    }
}
