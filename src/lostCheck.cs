using UnityEngine;

public class lostCheck : MonoBehaviour
{
    public static lostCheck that;

    public bool isCollidding;
    // Start is called before the first frame update
    void Start()
    {
        that = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only an orang sets the flag, and only an orang leaving clears it.
    /// </summary>
    void OnTriggerEnter2D (Collider2D other) {
        if(other.GetComponent<orang>() != null){
            isCollidding = true;
        }    
        Debug.Log(other.name);   
    }

    void OnTriggerExit2D (Collider2D other) {
        if(other.GetComponent<orang>() != null){
            isCollidding = false;
        }
    }
}
