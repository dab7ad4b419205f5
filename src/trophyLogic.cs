/*
 * Shows the trophy animation object for two seconds with a sound when clicked, and the collider is
 * disabled every frame the video game flag is on, so clicks are ignored then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class trophyLogic : MonoBehaviour
{

    public GameObject trophysAnim;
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
        StartCoroutine(playAnim());
    }

    IEnumerator playAnim()
    {
        trophysAnim.SetActive(true);
        GetComponent<AudioSource>().volume = 0.75f;
        GetComponent<AudioSource>().Play();
        // A click within these two seconds starts another coroutine, and this one's deactivation
        // hides the object before the newer one's time is up.
        yield return new WaitForSeconds(2);
        trophysAnim.SetActive(false);
    }
}
