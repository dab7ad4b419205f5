/*
 * An entry in the email list, set up through setID, setSubject, setSenderWord and setGreen or
 * setRed. A click marks an email as open, plays the click sound and asks UIManager to show the
 * content for this entry's id. setColliderEmail lets other code, such as a trigger, switch
 * clicking off.
 */
using UnityEngine;

public class emailObject : MonoBehaviour
{
    private int id;
    public static emailObject that;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseUpAsButton(){
        Debug.Log(id);
        // Set first, so that callEmail and playGame disable their colliders from the next frame
        // while the content is shown.
        callEmail.that.emailCalled = true;
        // Ids 0 to 6 pass their own id on, with a second argument of 4 for even ids and 3 for odd
        // ones. Any other id opens content 0 with 2.
        switch(id){
            case 0:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(0,4);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 1:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(1,3);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 2:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(2,4);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 3:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(3,3);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 4:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(4,4);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 5:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(5,3);
                UIManager.that.emailArrows.SetActive(false);
                break;
            case 6:
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(6,4);
                UIManager.that.emailArrows.SetActive(false);
                break;
            default : 
                GameManager.that.clickSound();
                UIManager.that.callEmailContent(0,2);
                UIManager.that.emailArrows.SetActive(false);
                break;
        }
    }

    public void setID(int a){
        id = a;
    }

    public void setGreen(){
        // After either setter, exactly one of the children named green and red is active.
        transform.Find("green").gameObject.SetActive(true);
        transform.Find("red").gameObject.SetActive(false);
    }

    public void setRed(){
        transform.Find("green").gameObject.SetActive(false);
        transform.Find("red").gameObject.SetActive(true);
    }

    public void setSubject(string sub){
        transform.Find("Subject").GetComponent<TextMesh>().text=sub;
    }

    public void setSenderWord(string w){
        transform.Find("text").GetComponent<TextMesh>().text=w;
    }

    public void setColliderEmail(bool bisa){
        // Expects a BoxCollider2D on the same object.
        gameObject.GetComponent<BoxCollider2D>().enabled = bisa;
    }
}
