/*
 * Represents an opened email window. callContent fills its subject and body from two parallel
 * arrays, and a click closes the window, restores the email list interface and destroys the
 * object.
 */
using UnityEngine;

public class emailContentObject : MonoBehaviour
{
    
    /// <summary>
    /// Indexed together with eContents. Both arrays hold seven entries, so callContent accepts ids
    /// 0 to 6.
    /// </summary>
    string[] eSubjects = {
        "Welcome to N,S,F&W",
        "You can do it!!",
        "How to use Cherry",
        "Your first job !!!",
        "Avoid it...",
        "Check the budget",
        "Follow your plan"
    };

    string[] eContents = {
        "Dear Mr. Liem, \n\nWelcome to \"Ndrey, Sudim, Flare and Wida\" \nCreative Agency !!! For your first day with \nus. Please finish all of our training videos.\n\n~ HR Department",
        "Stefan, \n\nStart to be healthy, and trust me you can\nmanage the stress in your life.\n\n~ your only friend Marcel",
        "Stefan, \n\nCherry is just like any other computer.\nClick to get that and click to get this.\n\n~ IT Department",
        "Dear Stefan, \n\nI need you to color the cow I sketched.\n It is for the strong pill ads. \n\n~ Laoshi",
        "Stef, \n\nLet's do it, you can avoid it. \nDo not repeat your old habit. \n\n ~ your trusty friend Emily",
        "Dear Mr. Liem, \n\nI was asked to team up with you for this\n project. Can you check the budget? \n\n~ Sora",
        "Stefan, \n\nI hoped you are staying strong.\nI know that you can stick to the plan. \n\n~your strict friend Icha"
    };
    public static emailContentObject that;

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
    /// Clears emailCalled so callEmail and playGame can enable their colliders again. It then
    /// restores the wallpaper, the arrows and the three menu buttons before destroying this window.
    /// </summary>
    void OnMouseUpAsButton(){
        callEmail.that.emailCalled = false;
        UIManager.that.setParentEmailBool(true);
        UIManager.that.setTatakanBool(true);
        UIManager.that.setWPImage(1);
        GameManager.that.clickSound();
        UIManager.that.emailArrows.SetActive(true);
        UIManager.that.menuButton[0].GetComponent<BoxCollider2D>().enabled = true;
        UIManager.that.menuButton[1].GetComponent<BoxCollider2D>().enabled = true;
        UIManager.that.menuButton[2].GetComponent<BoxCollider2D>().enabled = true;
        Destroy(this.gameObject);
    }

    public void callContent(int id){
        // Looks up the children named subjectText and contentText on every call.
        transform.Find("subjectText").GetComponent<TextMesh>().text = eSubjects[id];
        transform.Find("contentText").GetComponent<TextMesh>().text = eContents[id];
    }

}
