/*
 * Shows the day label and the date markers for GameManager's current level.
 */
using UnityEngine;

public class dayText : MonoBehaviour
{
    public GameObject[] dates;
    public static dayText that;
    // Start is called before the first frame update

    void Start()
    {
        that = this;

        GetComponent<TextMesh>().text = "Day 01";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Level 1 shows the first date marker and level 2 the first two; other levels change no
    /// marker.
    /// </summary>
    public void refreshDay(){
        if(GameManager.that.currentLevel == 1){
            dates[0].gameObject.SetActive(true);
        }
        if(GameManager.that.currentLevel == 2){
            dates[0].gameObject.SetActive(true);
            dates[1].gameObject.SetActive(true);
        }
        // Zero-pads single digits: level 8 shows "Day 09" and level 9 shows "Day 10".
        if(GameManager.that.currentLevel < 9){
            GetComponent<TextMesh>().text =  "Day 0"+(GameManager.that.currentLevel+1);
        }else{
            GetComponent<TextMesh>().text =  "Day "+(GameManager.that.currentLevel+1);
        }
    }

}
