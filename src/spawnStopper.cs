using UnityEngine;

public class spawnStopper : MonoBehaviour
{
    public GameObject theParent;
    private GameObject destroyThis;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Anything entering this trigger removes the current person and re-enables spawning.
    /// </summary>
    void OnTriggerEnter2D (Collider2D other) {
        PeopleManager.that.destroyPeople();
  
    }

    void OnTriggerExit2D (Collider2D other) {
      
    }
    void OnTriggerStay2D (Collider2D other) {
    }
    void OnCollisionEnter2D (Collision2D other) {
    }
}
