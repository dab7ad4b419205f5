using UnityEngine;

public class emailGuardian : MonoBehaviour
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
    /// Any email entering this trigger becomes unclickable; other colliders are only logged.
    /// </summary>
    void OnTriggerEnter2D (Collider2D other) {
        Debug.Log(other.name);
        if(other.GetComponent<emailObject>() != null){
            other.GetComponent<emailObject>().setColliderEmail(false);
        }       
    }
    void OnTriggerExit2D (Collider2D other) {

    }

    void OnTriggerStay2D (Collider2D other) {
    }
    void OnCollisionEnter2D (Collision2D other) {
    }
}
