/*
 * Fun meter, drawn by moving the w component of the sprite material's _Clipping vector. A
 * percentage is kept alongside it and copied as an int into GameManager.funMeterVal. Flags turn
 * decreasing and increasing on and off, and addByChangeScreen and removeAddByChangeScreen usually
 * swap them as a pair.
 */
using UnityEngine;

public class funScale : MonoBehaviour
{
   public bool startDecrease = false;
   public bool startIncrease = false;

    public static funScale that;

    public float currentScale;
    public float percentage = 100f;

    private float modifier = 1;

    // Start is called before the first frame update
    void Start()
    {
        that = this;
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        currentScale = GetComponent<SpriteRenderer>().material.GetVector("_Clipping").w;
    }

    // Update is called once per frame
    void Update()
    {
        modifier = GameManager.that.pintolMod;

        // pintolMod 0 makes increasing run backwards at rate -1, and 1 and 2 map to rates 2 and 3.
        // Any other value is used as it is.
        if (GameManager.that.pintolMod == 0){
            modifier = -1f;
        }else if(GameManager.that.pintolMod == 1){
            modifier = 2f;
        }else if(GameManager.that.pintolMod ==2){
            modifier = 3f;
        }
        if(startDecrease && currentScale > -2.23f){
            // w falls 0.051 per second, so going from -0.32 to the floor at -2.23 takes about 37
            // seconds. The percentage falls 100/72*2, about 2.8 per second, and empties in 36
            // seconds.
            GetComponent<SpriteRenderer>().material.SetVector("_Clipping", new Vector4(-3.91f,-3.75f,-2.23f,currentScale-=(0.0255f*Time.deltaTime * 2)));
            percentage -= Mathf.Lerp(0,100,(1f*Time.deltaTime)/72f)*2;
            GameManager.that.funMeterVal = (int)Mathf.Floor(percentage);
        }
        if(startIncrease && currentScale < -0.32f){
            // With modifier 2, w rises 0.051 per second and the percentage about 2.8 per second,
            // until w reaches the cap at -0.32.
            GetComponent<SpriteRenderer>().material.SetVector("_Clipping", new Vector4(-3.91f,-3.75f,-2.23f,currentScale+=(0.0255f*Time.deltaTime * modifier)));
            percentage += Mathf.Lerp(0,100,((1f*Time.deltaTime)/72f))*modifier;
            GameManager.that.funMeterVal = (int)Mathf.Floor(percentage);
        }
    }

    public void startFunScale(){
        startDecrease = true;
    }

    public void stopFunScale(){
        startDecrease = false;
        startIncrease = false;
    }

    public void stopDecFunScale(){
        startDecrease = false;
    }

    public void addByHeart(){
        
            if(startIncrease && currentScale < -0.32f){
                // Only currentScale changes here; the material takes the new value the next time
                // Update's increase branch writes it.
                currentScale += (2.55f*Time.deltaTime);
            }
    }

    public void resetFunScale(){
        percentage = 100;
        currentScale = -0.32f;
        GetComponent<SpriteRenderer>().material.SetVector("_Clipping", new Vector4(-3.91f,-3.75f,-2.23f,-0.32f));
    }

    public void addByChangeScreen(){
        startIncrease = true;
        stopDecFunScale();
    }

    public void removeAddByChangeScreen(){
        startIncrease = false;
        startFunScale();
    }

    public void startFunScaleAura(){
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void stopFunScaleAura(){
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }

}
