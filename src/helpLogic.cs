using UnityEngine;

public class helpLogic : MonoBehaviour
{
    public static helpLogic that;

    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so other scripts' Start or Awake calls may see it unset.
        that = this;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseUpAsButton()
    {
        // Clicking closes the window only while it is shown, and the collider goes off with it.
        if (GetComponent<Animator>().GetBool("isShowingWindow"))
        {
            GetComponent<Animator>().SetBool("isShowingWindow", false);
            GetComponent<BoxCollider2D>().enabled = false;
        }

        // The other two buttons are re-enabled on every click, whether or not the window was open.
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = true;
        creditCall.that.GetComponent<BoxCollider2D>().enabled = true;
    }
}
