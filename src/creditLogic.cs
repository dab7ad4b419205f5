using UnityEngine;

public class creditLogic : MonoBehaviour
{

    public static creditLogic that;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Closing the credits hides the window and re-enables both menu buttons.
    /// </summary>
    void OnMouseUpAsButton(){
        GetComponent<Animator>().SetBool("isShowingWindow", false);
        GetComponent<BoxCollider2D>().enabled = false;
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = true;
        creditCall.that.GetComponent<BoxCollider2D>().enabled = true;
    }

    
}
