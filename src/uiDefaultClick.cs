using UnityEngine;

public class uiDefaultClick : MonoBehaviour
{
    public static uiDefaultClick that;
    public AudioClip aDefClip;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Calls PlayOneShot every frame, so the clip is started again on each frame.
        GetComponent<AudioSource>().PlayOneShot(aDefClip);
    }
}
