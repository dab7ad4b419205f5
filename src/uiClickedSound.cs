using UnityEngine;

public class uiClickedSound : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the attached source's default clip.
    /// </summary>
    void OnMouseUpAsButton(){
        GetComponent<AudioSource>().Play();
    }
}
