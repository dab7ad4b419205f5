using UnityEngine;

public class zeyaBut : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Button is clickable only when no session, intro or opened email is running.
        if (VideoManager.that.vGameStarted)
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else if (GameManager.that.isItIntro)
            GetComponent<BoxCollider2D>().enabled = false;
        else if (callEmail.that.emailCalled)
            GetComponent<BoxCollider2D>().enabled = false;
        else
            GetComponent<BoxCollider2D>().enabled = true;

    }

    private void OnMouseUpAsButton()
    {
        GameManager.that.startZeyaScreen();
    }
}
