using UnityEngine;

public class rightClickInfo : MonoBehaviour
{
    private bool isShown = false;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden by zero scale until the video sequence starts.
        transform.localScale = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // isShown stops the scale being reapplied; nothing hides it again afterwards.
        if (VideoManager.that.vGameStarted  && !isShown)
        {
            transform.localScale = new Vector3(1, 1, 0);
            isShown = true;
        }
    }
}
