using UnityEngine;

/// <summary>
/// Empty marker used by lostCheck to recognise coworkers.
/// </summary>
public class orang : MonoBehaviour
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
