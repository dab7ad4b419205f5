/*
 * Plays a clickable scare effect: a click sets "isScaryPlay" and plays the attached audio, then
 * clears the flag one second later, and the collider is disabled every frame the video game flag
 * is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class smileLogic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (VideoManager.that.vGameStarted)
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    private void OnMouseUpAsButton()
    {
        StartCoroutine(playJumpScare());
    }

    IEnumerator playJumpScare()
    {
        GetComponent<Animator>().SetBool("isScaryPlay", true);
        GetComponent<AudioSource>().Play();
        // A second click inside this second starts another coroutine, and the first one's reset
        // then cuts the newer animation short.
        yield return new WaitForSeconds(1);
        GetComponent<Animator>().SetBool("isScaryPlay", false);
    }
}
