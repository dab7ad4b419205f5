/*
 * Plays a short clickable effect: a click sets the "isJamMuter" animator flag and plays the
 * attached audio, and Update disables the collider each frame the video game flag is on, so clicks
 * only land while it is off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jamMuterLogic : MonoBehaviour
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
        StartCoroutine(playJamMuter());
    }


    IEnumerator playJamMuter()
    {
        GetComponent<Animator>().SetBool("isJamMuter", true);
        GetComponent<AudioSource>().Play();
        // The flag is cleared after one second whatever the clip length, and a repeat click within
        // that second can have its flag cleared early by the earlier coroutine.
        yield return new WaitForSeconds(1);
        GetComponent<Animator>().SetBool("isJamMuter", false);
    }
}
