using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Empty behaviour with no state; the Random alias is imported but never used here.
/// </summary>
public class musicPlayer : MonoBehaviour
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
