using UnityEngine;

public class buttonCall : MonoBehaviour
{
    private bool calledFlagB = false;

    public static buttonCall that;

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
    /// Opens the help window and disables this button and the credit button until the window is
    /// closed.
    /// </summary>
    void OnMouseUpAsButton(){
        helpLogic.that.GetComponent<Animator>().SetBool("isShowingWindow", true);
        helpLogic.that.GetComponent<BoxCollider2D>().enabled = true;
        GetComponent<BoxCollider2D>().enabled = false;
        creditCall.that.GetComponent<BoxCollider2D>().enabled = false;
    }

    
}
