/*
 * Closing the end-of-day window adds pay to the balance, resets the day's counters and moves up a
 * level. It then shows either the game over email or the next intro.
 */
using UnityEngine;

public class endGameWindow : MonoBehaviour
{
    public static endGameWindow that;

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

    void OnMouseUpAsButton(){
        GetComponent<Animator>().SetBool("isShowingWindow", false);
        // Must run before funHour is set to zero: 3 fun hours add 93.
        GameManager.that.currentBalance += 31 * VideoManager.that.funHour;
        GameManager.that.funMeterVal = 0;
        VideoManager.that.funHour = 0;
        VideoManager.that.workHour = 0;
        GameManager.that.heartVal = 0;
        VideoManager.that.funTimer = 0;
        VideoManager.that.workTimer = 0;
        GameManager.that.currentWindow = "mainMenu";
        funScale.that.resetFunScale();
        GameManager.that.cleanGame();
        // The level goes up before the check, so closing the window on level 2 leads to the game
        // over email.
        GameManager.that.currentLevel += 1;
        that.GetComponent<BoxCollider2D>().enabled = false;
        if(GameManager.that.currentLevel >= 3){
            emailGameOver.that.showGameOverEmail();
        }else{
            StartCoroutine(GameManager.that.gameIntro());
        }
        
    }
}
