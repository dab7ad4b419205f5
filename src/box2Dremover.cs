using UnityEngine;

/// <summary>
/// Disables this object's collider whenever a session, intro or opened email is active, rechecked
/// every frame.
/// </summary>
public class box2Dremover : MonoBehaviour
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
        }else if (GameManager.that.isItIntro)
            GetComponent<BoxCollider2D>().enabled = false;
        else if (callEmail.that.emailCalled)
            GetComponent<BoxCollider2D>().enabled = false;
        else
            GetComponent<BoxCollider2D>().enabled = true;
    }
}
