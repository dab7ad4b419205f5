using UnityEngine;

public class printerLogic : MonoBehaviour
{
    /// <summary>
    /// Stays true forever, so the printer plays only once per scene load.
    /// </summary>
    private bool printClicked = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks are allowed only before the video sequence starts; checked every frame.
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
        Debug.Log("test2");
        if (!printClicked)
        {
            GetComponent<Animator>().SetBool("isPrinterPlay", true);
            GetComponent<AudioSource>().Play();
            printClicked = true;
        }

    }
}
