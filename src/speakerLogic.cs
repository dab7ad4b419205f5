/*
 * Toggles random music from a clickable speaker: one click plays a random clip at volume 0.8 and
 * sets both speaker animators playing, and the next click stops both. While the video game flag is
 * on, every frame stops the audio, resets the animators and disables the collider.
 */
using Random = UnityEngine.Random;
using UnityEngine;

public class speakerLogic : MonoBehaviour
{    public AudioClip[] randomMusics;
    public GameObject[] speakersAnim;
    private bool musicPlayed = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        if (VideoManager.that.vGameStarted)
        {
            GetComponent<AudioSource>().Stop();
            speakersAnim[0].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", false);
            speakersAnim[1].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", false);
            GetComponent<BoxCollider2D>().enabled = false;
            // Because musicPlayed stays true, the first click after the game flag clears only runs
            // the stop branch, and music starts again on the second click.
            musicPlayed = true;
        }
        else
        {
            GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    void OnMouseUpAsButton()
    {
        if (!musicPlayed)
        {
            // The integer overload of Random.Range excludes the upper bound, so the index is 0, 1
            // or 2 and randomMusics needs at least three clips.
            int currentRandomMusic = Random.Range(0, 3);
            Debug.Log(currentRandomMusic);
            GetComponent<AudioSource>().clip = randomMusics[currentRandomMusic];
            GetComponent<AudioSource>().volume = 0.8f;
            GetComponent<AudioSource>().Play();
            speakersAnim[0].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", true);
            speakersAnim[1].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", true);
            musicPlayed = true;
            

        }
        else
        {
            GetComponent<AudioSource>().Stop();
            speakersAnim[0].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", false);
            speakersAnim[1].gameObject.GetComponent<Animator>().SetBool("isMusicPlaying", false);
            musicPlayed = false;
        }

    }
}
