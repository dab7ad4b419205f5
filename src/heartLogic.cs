/*
 * A clickable heart that can drift toward a target. It removes itself on arrival, a second after a
 * click, or when destroyFlag is set. A click adds to GameManager.heartVal, plays the next clip
 * from AudioManager's rotation and runs the destroy animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class heartLogic : MonoBehaviour
{
    private bool startFlag = false;
    public bool destroyFlag;

    public AudioClip currentMoan;

    public bool oneClickHeart;

    public float newPositionX, newPositionY;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(destroyFlag){
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// The fun bonus and the click coroutine apply once per heart.
    /// </summary>
    void OnMouseUpAsButton(){
        if(!oneClickHeart){
            StartCoroutine(heartClicked());
            funScale.that.addByHeart();
            oneClickHeart = true;
        }
        
    }

    public void heartMove(float x2, float y2){
        // Moves one unit per second. MoveTowards lands exactly on the target, so the equality
        // checks match on arrival.
        float step = 1f * Time.deltaTime;

        transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(x2, y2, transform.localPosition.z), step);
        if(transform.localPosition.x == x2){
            if(transform.localPosition.y == y2){
                Destroy(this.gameObject);
            }
        }   
    }  

    IEnumerator heartClicked(){
        GameManager.that.heartVal += 1;

        gameObject.GetComponent<AudioSource>().clip = AudioManager.that.theMoan();
        gameObject.GetComponent<AudioSource>().Play();
        GetComponent<Animator>().SetBool("isHeartDestroyed", true);
        // The one second delay lets the clip and the animation play before the object is removed.
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
