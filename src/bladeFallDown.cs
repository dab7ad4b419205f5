using UnityEngine;

public class bladeFallDown : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks are allowed only before the video sequence starts; this is re-applied every
        // frame.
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
        GetComponent<BoxCollider2D>().enabled = false;
        // Collider is turned off first so the fall animation cannot be retriggered.
        GetComponent<Animator>().SetBool("isFalling", true);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.name);
    }
}
