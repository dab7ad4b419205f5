/*
 * Game launch icon. Every frame it shows the sprite for the current level and enables its collider
 * only when no game video is running, the intro is over and no email is open. A click starts
 * gameplay at that level.
 */
using UnityEngine;

public class playGame : MonoBehaviour
{
    public Sprite[] icons;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Indexed by level, so icons must hold an entry for every level value.
        GetComponent<SpriteRenderer>().sprite = icons[GameManager.that.currentLevel];
        if(VideoManager.that.vGameStarted){
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else{
            if(GameManager.that.isItIntro){
                 GetComponent<BoxCollider2D>().enabled = false;
            }else{
                if(callEmail.that.emailCalled){
                    GetComponent<BoxCollider2D>().enabled = false;
                }else{
                GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }
    }

    void OnMouseUpAsButton(){
        GameManager.that.startGamePlay(GameManager.that.currentLevel);
    }
}
