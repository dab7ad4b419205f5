using UnityEngine;

public class creditCall : MonoBehaviour
{

    private bool calledFlag = false;

    public static creditCall that;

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
    /// Opens the credits and disables both menu buttons until the window is closed.
    /// </summary>
    void OnMouseUpAsButton(){
        creditLogic.that.GetComponent<Animator>().SetBool("isShowingWindow", true);
        creditLogic.that.GetComponent<BoxCollider2D>().enabled = true;
        GetComponent<BoxCollider2D>().enabled = false;
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = false;
    }

    
}
