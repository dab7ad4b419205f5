/*
 * Shows one shop entry for a video and handles clicks that buy or equip it. currentVideo fills in
 * the title, price, wallpaper, and heart and pintol markers from fixed per-id tables, then sets
 * the equipped and bought visuals. Clicking an unbought entry spends the balance if it covers the
 * price and marks it sold. Clicking a bought, unequipped entry makes it the only equipped video in
 * GameManager, copies its heart and pintol modifiers there, and asks UIManager to clear the other
 * window's marker.
 */
using UnityEngine;

public class zeyaVideoWin : MonoBehaviour
{
    [SerializeField] private GameObject equipped;
    [SerializeField] private GameObject winInfo;
    [SerializeField] private TextMesh buyAndUse;
    [SerializeField] private TextMesh price;
    [SerializeField] private TextMesh currentTitle;
    [SerializeField] private bool currentBought;
    [SerializeField] private bool currentEquipped;

    [SerializeField] private SpriteRenderer imageWp;
    [SerializeField] private Sprite[] imagesWp;

    /// <summary>
    /// All four tables are indexed by video id 0–7. heartData and pintolData hold 0–2, which picks
    /// the one of three markers that is lit.
    /// </summary>
    private string[] vidTitle = new string[8] { "Ebony & Ivory", "Good Pizza", "Shades of Love", "Octo Attack!", "Dark Love", "Lustful Hotel", "News Flood", "Sexcies"};
    private int[] vidPrice = new int[8] { 31, 31, 248, 500, 500, 600, 700, 800 };
    private int[] heartData = new int[8] { 0,1,1,2,2,0,1,2};
    [SerializeField] private GameObject[] heartStat;
    private int[] pintolData = new int[8] { 1, 0,1,0,1,2,2,2 };
    [SerializeField] private GameObject[] pintolStat;

    private int currentId;
    private bool isLeft;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void equippedWin(bool status)
    {
        // Stored so the next click knows whether the entry is already equipped.
        currentEquipped = status;
        if (status)
            equipped.SetActive(true);
        else
            equipped.SetActive(false);
    }

    public void boughtWin(bool status)
    {
        if (status)
        {
            winInfo.SetActive(false);
            buyAndUse.text = "USE";
        }else
        {
            winInfo.SetActive(true);
            buyAndUse.text = "BUY";
        }
    }



    public void currentVideo(int id, bool boughtStat, bool equipStat, bool left)
    {
        currentId = id; currentEquipped = equipStat; currentBought = boughtStat;
        price.text = vidPrice[currentId].ToString();
        imageWp.sprite = imagesWp[id];
        currentTitle.text = vidTitle[id];
        
        // Exactly one heart marker and one pintol marker stay active. Both marker arrays need at
        // least three entries.
        for (int a = 0; a < 3; a++)
        {
            if(a == heartData[id])
                heartStat[a].SetActive(true);
            else
                heartStat[a].SetActive(false);

            if (a == pintolData[id])
                pintolStat[a].SetActive(true);
            else
                pintolStat[a].SetActive(false);
        }

        isLeft = left;

        equippedWin(equipStat);
        boughtWin(boughtStat);

    }

    private void OnMouseUpAsButton()
    {
        if (currentBought)
        {
            if (!currentEquipped)
            {
                GameManager.that.gameCam.cam.gameObject.GetComponent<AudioSource>().PlayOneShot(GameManager.that.clicked);
                equippedWin(true);

                // Sets equipBool true only at currentId and false everywhere else, so a single
                // video is equipped afterwards.
                for (int a = 0; a < GameManager.that.equipBool.Length; a++)
                {
                    if(a == currentId)
                    {
                        GameManager.that.equipBool[a] = true;
                        GameManager.that.equippedVideo = a;
                        GameManager.that.heartMod = heartData[a];
                        GameManager.that.pintolMod = pintolData[a];
                    }else
                    {
                        GameManager.that.equipBool[a] = false;
                    }
                }
                UIManager.that.updateBuy(isLeft);
            }
            else {

                GameManager.that.gameCam.cam.gameObject.GetComponent<AudioSource>().PlayOneShot(GameManager.that.tetot);

            }
                
        }
        else
        {
            // Example: a balance of 40 buys id 0 at 31, leaving 9; id 2 at 248 is refused with the
            // tetot sound.
            if(GameManager.that.currentBalance >= vidPrice[currentId])
            {
                GameManager.that.gameCam.cam.gameObject.GetComponent<AudioSource>().PlayOneShot(GameManager.that.clicked);
                GameManager.that.currentBalance -= vidPrice[currentId];
                currentBought = true;
                GameManager.that.soldBool[currentId] = true;
                boughtWin(true);
            }else
            {
                Debug.Log("duit abis");
                GameManager.that.gameCam.cam.gameObject.GetComponent<AudioSource>().PlayOneShot(GameManager.that.tetot);
            }
        }
    }
}
