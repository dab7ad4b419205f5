/*
 * Eases the camera's orthographic size each frame toward one of two targets chosen by a flag: 4.5
 * when the flag is 1 and 3.25 for any other value. Other code switches the flag through the
 * setters.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    private Vector3 readPosition =  new Vector3(0,0,0);
    private Vector3 gamePosition = new Vector3(0,0,0);    
    private float readOrtho = 3.25f, gameOrtho = 4.5f;
    private float smoothSpeed = 1;

    public Camera cam;
    
    private int flag;
    
    public static CameraManager that;


    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        if(flag == 1){
            readToGame();
        }else{
            gameToRead();
        }
    }

    private void readToGame(){
        // MoveTowards limits each change to smoothSpeed per second, so going from 3.25 to 4.5
        // takes 1.25 seconds at speed 1.
        cam.orthographicSize = Mathf.MoveTowards(Camera.main.orthographicSize, gameOrtho, smoothSpeed * Time.deltaTime);
    }

    private void gameToRead(){
         cam.orthographicSize = Mathf.MoveTowards(Camera.main.orthographicSize, readOrtho, smoothSpeed * Time.deltaTime);
    }

    public void setFlagToRead(){
        flag = 0;
    }

    public void setFlagToGame(){
        flag = 1;
    }

    public int getFlag(){
        return(flag);
    }
}
