using UnityEngine;

public class heartBoardLogic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Zero scale hides the board while it stays active, so Update keeps running.
        transform.localScale = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.that.currentLevel >=1)
        {
            // Z is set to zero, which leaves a flat sprite visible.
            transform.localScale = new Vector3(1, 1, 0);
        }
    }
}
