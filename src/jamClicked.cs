using UnityEngine;

/// <summary>
/// Empty behaviour with no state or event handlers.
/// </summary>
public class jamClicked : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
