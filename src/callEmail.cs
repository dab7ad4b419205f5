/*
 * Enables its click collider only when no game video is running, the intro is over and no email is
 * open, checking these every frame in that order. A click opens the email screen and then calls
 * destroyZeyaScreen.
 */
using UnityEngine;

public class callEmail : MonoBehaviour
{
    public static callEmail that;

    public bool emailCalled;

    // Start is called before the first frame update
    private void Start()
    {
        that = this;
    }

    // Update is called once per frame
    private void Update()
    {
        if((VideoManager.that.vGameStarted)){
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else{
            if(GameManager.that.isItIntro){
                 GetComponent<BoxCollider2D>().enabled = false;
            }else{
                if(emailCalled){
                    GetComponent<BoxCollider2D>().enabled = false;
                }else{
                GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }
    }

    private void OnMouseUpAsButton(){
        GameManager.that.startEmailScreen();
        GameManager.that.destroyZeyaScreen();
    }

}
