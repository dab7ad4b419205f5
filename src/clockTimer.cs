/*
 * Moves two clock hands across a session. Each frame while the timer runs, elapsed time is mapped
 * onto hand angles, and once it passes gameLimit the level is flagged finished. setTimerFlag
 * starts the timer with a length and resetTime rewinds it.
 */
using UnityEngine;

public class clockTimer : MonoBehaviour
{
    public static clockTimer that;
    [SerializeField] private GameObject jrmPdk, jrmPjg;
    private float jPdkDrjt = 90f;
    private float jPjgDrjt;
    public float gameLimit = 300;
    private float gameTimer;
    private bool timerFlag;


    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        if(timerFlag){
            startTimer();
        }
    }

    public void startTimer(){
        gameTimer += 1f * Time.deltaTime;
        if(gameTimer <= gameLimit){
            jrmPdk.transform.localRotation = Quaternion.Euler(0,0,jPdkDrjt);
            jrmPjg.transform.localRotation = Quaternion.Euler(0,0,jPjgDrjt);
            // The short hand sweeps from 90 to -150 degrees and the long hand turns eight full
            // circles. With a 300 second limit, at 150 seconds they read -30 and -1440.
            jPdkDrjt = Mathf.Lerp(90, -150,gameTimer/gameLimit);
            jPjgDrjt = Mathf.Lerp(0, -(360*8), gameTimer/gameLimit);
        }else{
            // This repeats every frame until stopTime or resetTime clears the flag.
            GameManager.that.levelFinished = true;
        }
    }

    public void setTimerFlag(int sessionTime) {
        timerFlag = true;
        gameLimit = sessionTime; 
    }

    public void resetTime() {
        jPdkDrjt = 90f;
        jPjgDrjt = 0;
        jrmPdk.transform.localRotation = Quaternion.Euler(0,0,jPdkDrjt);
        jrmPjg.transform.localRotation = Quaternion.Euler(0,0,jPjgDrjt);
        gameTimer = 0;
        timerFlag = false;
    }

    public bool isStarted(){
        return timerFlag;
    }
    public void stopTime(){
        timerFlag = false;
    }

}
