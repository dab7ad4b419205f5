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
        
    }

    void OnMouseUpAsButton(){
        GetComponent<AudioSource>().PlayOneShot(aDefClip);
    }
}
