using UnityEngine;

public class calendarScript : MonoBehaviour
{
    /// <summary>
    /// Holds at most twelve dates; a currentLevel of 12 or more runs past the end.
    /// </summary>
    public GameObject[] calendarDates = new GameObject[12];
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Level 0 shows one date, level 3 shows four; dates are only ever activated.
        for (int i = 0; i < GameManager.that.currentLevel+1; i++)
        {
            calendarDates[i].SetActive(true);
        }
    }
}
