using UnityEngine;

/// <summary>
/// Only stores the instance.
/// </summary>
public class loginUI : MonoBehaviour
{
    public static loginUI that;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
