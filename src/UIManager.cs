/*
 * Drives the in-game computer screen: the email list, an opened email, the wallpaper, the menu
 * buttons, the balance readout and a two-window video shop. Start stores the instance in the
 * static that field so other scripts can reach it. callEmails builds the list once per
 * initiateEmail flag. Each level's builder places its own rows from the top slot down, then calls
 * the next lower level's builder with the running y, so newer levels sit above older ones. moveUp
 * and moveDown slide the built rows by one 0.43 step, and emailButtonsDestoyer removes them.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    //Animation komponen
    [SerializeField] private Animator[] loginUI;
    [SerializeField] private GameObject[] compUIBut;
    [SerializeField] private GameObject wpComp;
    [SerializeField] private Sprite[] wpImage;
    /// <summary>
    /// Index 0 is the keyboard tray animator, driven by the isTatakanIn bool in setTatakanBool and
    /// callEmailContent.
    /// </summary>
    [SerializeField] private Animator[] menuComp;

    /// <summary>
    /// Only the first three entries are toggled. Their BoxCollider2D state follows the tray: off in
    /// Start, on or off with setTatakanBool, and off while an email is open.
    /// </summary>
    public GameObject[] menuButton;

    public GameObject emailUI;
    public GameObject parentEmailUI;
    public GameObject emailContentSource;
    public GameObject emailContentParent;
    /// <summary>
    /// Holds the most recently opened email view; each callEmailContent call overwrites this
    /// reference with a new instance.
    /// </summary>
    private GameObject emailContent;
    /// <summary>
    /// Highest index filled in emails for the current level: 2, 4 or 6. Loops over emails run from
    /// 0 through this value.
    /// </summary>
    private int emailID;
    /// <summary>
    /// callEmails builds the list only while this is true and then clears it, so repeated calls add
    /// no duplicate rows until something sets it again.
    /// </summary>
    public bool initiateEmail;
    public GameObject emailArrows;
    /// <summary>
    /// Index into emails of the row placed at the top slot: 0, 3 or 5. moveUp stops scrolling once
    /// that row is back at y 0.67.
    /// </summary>
    public int indexMax; //email yg ngeluarin terakhir
    public int indexMin;

    public TextMesh moneyBalance;

    public GameObject zeyaItems;
    public GameObject zParentLeft;
    public GameObject zParentRight;
    public GameObject zVids;
    public int currentVidID;
    private GameObject zWinLeft;
    private GameObject zWinRight;

    private bool playZeyaTetot = false;

    /// <summary>
    /// Local y of the top row. Each row below steps down by 0.43, giving slots 0.67, 0.24, -0.19,
    /// -0.62 and so on.
    /// </summary>
    private float position = 0.67f;
    /// <summary>
    /// Seven slots: 0–2 come from emailLevelOne, 3–4 from emailLevelTwo and 5–6 from
    /// emailLevelThree.
    /// </summary>
    private GameObject[] emails = new GameObject[7];

    /// <summary>
    /// Assigned in Start, so other scripts reading it before this Start runs get null.
    /// </summary>
    public static UIManager that;
    // Start is called before the first frame update

    // Digunakan untuk mengambil dan mengatur data di computer
    void Start()
    {
        that = this;

        emailArrows.SetActive(false);
        zeyaItems.SetActive(false);
        
        // The menu buttons start unclickable until setTatakanBool(true) raises the tray.
        menuButton[0].GetComponent<BoxCollider2D>().enabled = false;
        menuButton[1].GetComponent<BoxCollider2D>().enabled = false;
        menuButton[2].GetComponent<BoxCollider2D>().enabled = false;


    }

    // Update is called once per frame
    void Update()
    {
        // The text is rewritten every frame, so a balance change made anywhere shows on the next
        // frame without any callback.
        moneyBalance.text = GameManager.that.currentBalance.ToString();
    }

    public void setParentEmailBool(bool flag)
    {
        parentEmailUI.SetActive(flag);
    }

    public void setTatakanBool(bool flag)
    {
        // The tray animation and the button colliders switch together, so the buttons accept
        // clicks only while the tray is shown.
        getMenuComp(0).SetBool("isTatakanIn", flag);

        menuButton[0].GetComponent<BoxCollider2D>().enabled = flag;
        menuButton[1].GetComponent<BoxCollider2D>().enabled = flag;
        menuButton[2].GetComponent<BoxCollider2D>().enabled = flag;
    }

    public void callEmails(int level)
    {
        // A call while the flag is false, or with a level outside 0–2, changes nothing and leaves
        // the flag as it was.
        if(initiateEmail)
        {
            if (level == 0)
            {
                // The top slot's position makes the first email built take that slot and become
                // indexMax.
                emailLevelOne(position);
                emailArrows.SetActive(true);
                initiateEmail = false;
            }
            if (level == 1)
            {
                // Builds rows 3–4, then falls through emailLevelTwo into emailLevelOne, so the
                // rows of both levels appear.
                emailLevelTwo(position);
                emailArrows.SetActive(true);
                initiateEmail = false;
            }
            if (level == 2)
            {
                // Chains all three builders. Starting from 0.67, the rows end at y 0.67 (5), 0.24
                // (6), -0.19 (3), -0.62 (4), -1.05 (0), -1.48 (1) and -1.91 (2).
                emailLevelThree(position);
                emailArrows.SetActive(true);
                initiateEmail = false;
            }
        }
    }

    /// <summary>
    /// Destroys emails 0 through emailID. It checks only emails[0], so it relies on every slot up to
    /// emailID having been filled by the same build.
    /// </summary>
    public void emailButtonsDestoyer()
    {
        if (emails[0] != null)
        {
            for (int a = 0; a < emailID + 1; a++)
            {
                Debug.Log("destroyed email");
                // Destroy is deferred to the end of the frame. After that, Unity's overloaded null
                // check makes emails[0] read as null, so a later call skips the loop until the
                // list is rebuilt.
                Destroy(emails[a].gameObject);
            }
            emailArrows.SetActive(false);
        }
    }

    //Animator UI Login
    public Animator getLoginUI(int uiID)
    {
        return this.loginUI[uiID];
    }

    public GameObject getCompUIBut(int uiID)
    {
        return this.compUIBut[uiID];
    }

    //Gambar background komputer
    public void setWPImage(int i)
    {
        wpComp.GetComponent<SpriteRenderer>().sprite = wpImage[i];
    }

    //Animator gambar background komputer
    public Animator getWPComp()
    {
        return wpComp.GetComponent<Animator>();
    }

    //Animator UI menu, icon dan tatakan keyboard
    public Animator getMenuComp(int uiID)
    {
        return this.menuComp[uiID];
    }

    public void callEmailContent(int id, int wp)
    {
        // Hides the email list and lowers the tray so the opened email shows on its own.
        parentEmailUI.SetActive(false);
        getMenuComp(0).SetBool("isTatakanIn", false);

        // The view is created at world (0,0,-1) and then reparented. Assigning transform.parent
        // keeps the world position, so the local position and scale set below are what place it
        // inside emailContentParent. The email rows and shop windows are placed the same way.
        emailContent = Instantiate(emailContentSource, new Vector3(0, 0, -1), Quaternion.identity);

        emailContent.transform.parent = emailContentParent.transform;
        emailContent.transform.localPosition = new Vector3(0, 0, -0.2f);
        emailContent.transform.localScale = new Vector3(1f, 1f, 1f);

        // The wallpaper changes to the index the caller passes, independent of the email id.
        setWPImage(wp);

        // The view fills in its own content from the email id.
        emailContent.transform.gameObject.GetComponent<emailContentObject>().callContent(id);

        // The menu buttons stay disabled while an email is open; setTatakanBool(true) enables them
        // again.
        menuButton[0].GetComponent<BoxCollider2D>().enabled = false;
        menuButton[1].GetComponent<BoxCollider2D>().enabled = false;
        menuButton[2].GetComponent<BoxCollider2D>().enabled = false;
    }

    /// <summary>
    /// Builds rows 5 and 6, then passes the running y to emailLevelTwo so the older rows continue
    /// below them.
    /// </summary>
    private void emailLevelThree(float position)
    {
        // Exact float compare works because callEmails passes the top slot's 0.67f unchanged; any
        // other value means a newer level already sits above.
        if (position == 0.67f)
        {
            emails[5] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[5].transform.parent = parentEmailUI.transform;
            emails[5].transform.localPosition = new Vector3(-0.16f, 0.67f, -1f);
            emails[5].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[5].transform.gameObject.GetComponent<emailObject>().setID(5);
            emails[5].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[5].transform.gameObject.GetComponent<emailObject>().setSubject("Check the budget");
            emails[5].transform.gameObject.GetComponent<emailObject>().setSenderWord("L");

            // Row 5 is the topmost, so moveUp tests it to decide when to stop.
            indexMax = 5;
        }
        else
        {
            position -= 0.43f;
            emails[5] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[5].transform.parent = parentEmailUI.transform;
            emails[5].transform.localPosition = new Vector3(-0.16f, position, -1f);
            emails[5].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[5].transform.gameObject.GetComponent<emailObject>().setID(5);
            emails[5].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[5].transform.gameObject.GetComponent<emailObject>().setSubject("Check the budget");
            emails[5].transform.gameObject.GetComponent<emailObject>().setSenderWord("S");

        }
        position -= 0.43f;
        emails[6] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
        emails[6].transform.parent = parentEmailUI.transform;
        emails[6].transform.localPosition = new Vector3(-0.16f, position, -1f);
        emails[6].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
        emails[6].transform.gameObject.GetComponent<emailObject>().setID(6);
        emails[6].transform.gameObject.GetComponentInChildren<emailObject>().setGreen();
        emails[6].transform.gameObject.GetComponentInChildren<emailObject>().setSubject("Follow your plan");
        emails[6].transform.gameObject.GetComponentInChildren<emailObject>().setSenderWord("I");

        // Set before chaining so the guards in the lower builders keep 6 as the loop bound.
        emailID = 6;
        emailLevelTwo(position);
    }

    /// <summary>
    /// Builds rows 3 and 4. At 0.67 this level is the top one; otherwise it continues one step
    /// below the y its caller passes in.
    /// </summary>
    private void emailLevelTwo(float position)
    {
        if (position == 0.67f)
        {
            emails[3] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[3].transform.parent = parentEmailUI.transform;
            emails[3].transform.localPosition = new Vector3(-0.16f, 0.67f, -1f);
            emails[3].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[3].transform.gameObject.GetComponent<emailObject>().setID(3);
            emails[3].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[3].transform.gameObject.GetComponent<emailObject>().setSubject("Your first job !!!");
            emails[3].transform.gameObject.GetComponent<emailObject>().setSenderWord("L");

            indexMax = 3;
        }
        else {
            position -= 0.43f;
            emails[3] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[3].transform.parent = parentEmailUI.transform;
            emails[3].transform.localPosition = new Vector3(-0.16f, position, -1f);
            emails[3].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[3].transform.gameObject.GetComponent<emailObject>().setID(3);
            emails[3].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[3].transform.gameObject.GetComponent<emailObject>().setSubject("Your first job !!!");
            emails[3].transform.gameObject.GetComponent<emailObject>().setSenderWord("L");
        }

        position -= 0.43f;
        emails[4] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
        emails[4].transform.parent = parentEmailUI.transform;
        emails[4].transform.localPosition = new Vector3(-0.16f, position, -1f);
        emails[4].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
        emails[4].transform.gameObject.GetComponent<emailObject>().setID(4);
        emails[4].transform.gameObject.GetComponentInChildren<emailObject>().setGreen();
        emails[4].transform.gameObject.GetComponentInChildren<emailObject>().setSubject("Avoid it...");
        emails[4].transform.gameObject.GetComponentInChildren<emailObject>().setSenderWord("E");

        // Keeps 6 when called from emailLevelThree; called on its own, it sets 4 so loops cover
        // rows 0 through 4.
        if (emailID != 6)
        {
            emailID = 4;
        }

        // The y handed on is row 4's, so emailLevelOne places row 0 one step lower.
        emailLevelOne(position);
    }

    /// <summary>
    /// Builds rows 0–2, which always end lowest in the stack. Row 2 is therefore the bottom row,
    /// which is why moveDown tests emails[2].
    /// </summary>
    private void emailLevelOne(float position)
    {
        if (position == 0.67f)
        {
            emails[0] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[0].transform.parent = parentEmailUI.transform;
            emails[0].transform.localPosition = new Vector3(-0.16f, 0.67f, -1f);
            emails[0].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[0].transform.gameObject.GetComponent<emailObject>().setID(0);
            emails[0].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[0].transform.gameObject.GetComponent<emailObject>().setSubject("Welcome to N,S,F&W");
            emails[0].transform.gameObject.GetComponent<emailObject>().setSenderWord("H");

            indexMax = 0;
        } else
        {
            position -= 0.43f;
            emails[0] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
            emails[0].transform.parent = parentEmailUI.transform;
            emails[0].transform.localPosition = new Vector3(-0.16f, position, -1f);
            emails[0].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
            emails[0].transform.gameObject.GetComponent<emailObject>().setID(0);
            emails[0].transform.gameObject.GetComponent<emailObject>().setRed();
            emails[0].transform.gameObject.GetComponent<emailObject>().setSubject("Welcome to N,S,F&W");
            emails[0].transform.gameObject.GetComponent<emailObject>().setSenderWord("H");
        }

        position -= 0.43f;
        emails[1] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
        emails[1].transform.parent = parentEmailUI.transform;
        emails[1].transform.localPosition = new Vector3(-0.16f, position, -1f);
        emails[1].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
        emails[1].transform.gameObject.GetComponent<emailObject>().setID(1);
        emails[1].transform.gameObject.GetComponentInChildren<emailObject>().setGreen();
        emails[1].transform.gameObject.GetComponentInChildren<emailObject>().setSubject("You can do it!!");
        emails[1].transform.gameObject.GetComponentInChildren<emailObject>().setSenderWord("M");

        position -= 0.43f;
        emails[2] = Instantiate(emailUI, new Vector3(0, 0, -1), Quaternion.identity);
        emails[2].transform.parent = parentEmailUI.transform;
        emails[2].transform.localPosition = new Vector3(-0.16f, position, -1f);
        emails[2].transform.localScale = new Vector3(0.936f, 0.936f, 1f);
        emails[2].transform.gameObject.GetComponent<emailObject>().setID(2);
        emails[2].transform.gameObject.GetComponentInChildren<emailObject>().setRed();
        emails[2].transform.gameObject.GetComponentInChildren<emailObject>().setSubject("How to use Cherry");
        emails[2].transform.gameObject.GetComponentInChildren<emailObject>().setSenderWord("I");

        // Only a value of 0 becomes 2; any larger bound already set by an outer builder stays.
        if (emailID == 0)
        {
            emailID = 2;
        }

    }

    /// <summary>
    /// Slides every row down by 0.43 to reveal the rows above, unless the top row (indexMax) is
    /// already at 0.67. Example: after two moveDown calls the top row sits at 1.53; two moveUp
    /// calls bring it to 1.10 and then 0.67, and a third only plays the stop sound.
    /// </summary>
    public void moveUp()
    {
        // A ±0.01 band is used instead of an exact compare because repeated ±0.43 steps build up
        // float error.
        if (emails[indexMax].transform.localPosition.y <= 0.68f && emails[indexMax].transform.localPosition.y >= 0.66f)
        {
            upEmailBut.that.GetComponent<AudioSource>().Play();
        }
        else
        {
            GameManager.that.clickSound();
            for (int a = 0; a <= emailID; a++)
            {
                emails[a].transform.localPosition = new Vector3(-0.16f, emails[a].transform.localPosition.y - 0.43f, -1f);
                emails[a].GetComponent<emailObject>().setColliderEmail(true);
            }
        }
        
    }

    /// <summary>
    /// Slides every row up by 0.43 to reveal lower rows, until emails[2] reaches the fourth slot at
    /// -0.62. With level 2 that row starts at -1.91, so three steps are allowed: -1.48, -1.05 and
    /// -0.62.
    /// </summary>
    public void moveDown()
    {
        // && binds tighter than ||, so scrolling is refused either when the bottom row is in its
        // band or when emailID is 2, meaning only the three level-one rows exist and already fill
        // the first three slots.
        if (emails[2].transform.localPosition.y <= -0.61f && emails[2].transform.localPosition.y >= -0.63f || emailID == 2)
        {
            upEmailBut.that.GetComponent<AudioSource>().Play();
        } else {
            GameManager.that.clickSound();
            for (int a = 0; a <= emailID; a++)
            {
                emails[a].transform.localPosition = new Vector3(-0.16f, emails[a].transform.localPosition.y + 0.43f, -1f);
                emails[a].GetComponent<emailObject>().setColliderEmail(true);
            }
        }
        
    }


    /// <summary>
    /// Opens the shop on videos 0 and 1, matching currentVidID 0. Each window gets its sold and
    /// equipped flags from GameManager and a flag telling it which side it is on.
    /// </summary>
    public void initZeyaContent()
    {
        zWinLeft = Instantiate(zVids, new Vector3(0, 0, -1), Quaternion.identity);
        zWinLeft.GetComponent<zeyaVideoWin>().currentVideo(0, GameManager.that.soldBool[0], GameManager.that.equipBool[0], true);
        zWinLeft.transform.parent = zParentLeft.transform;
        zWinLeft.transform.localPosition = new Vector3(-1.102f, 0f, -0.5f);
        zWinLeft.transform.localScale = new Vector3(1f, 1f, 1f);
        
        zWinRight = Instantiate(zVids, new Vector3(0, 0, -1), Quaternion.identity);
        zWinRight.GetComponent<zeyaVideoWin>().currentVideo(1, GameManager.that.soldBool[1], GameManager.that.equipBool[1], false);
        zWinRight.transform.parent = zParentRight.transform;
        zWinRight.transform.localPosition = new Vector3(-1.102f, 0f, -0.5f);
        zWinRight.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Resets paging so the next initZeyaContent call starts again at video 0.
    /// </summary>
    public void destroyZeyaContent()
    {
        currentVidID = 0;
        // The null checks let this run even when initZeyaContent was never called.
        if(zWinLeft != null)
            Destroy(zWinLeft);
        if (zWinRight != null)
            Destroy(zWinRight);
    }

    /// <summary>
    /// The window that was just equipped calls this with its own side. The opposite window's marker
    /// is cleared, since GameManager now has only one equipped video.
    /// </summary>
    public void updateBuy(bool isLeft)
    {
        if(isLeft)
            zWinRight.GetComponent<zeyaVideoWin>().equippedWin(false);
        else
            zWinLeft.GetComponent<zeyaVideoWin>().equippedWin(false);
    }

    /// <summary>
    /// Shifts the pair one video right, so the windows show currentVidID and currentVidID+1. It
    /// stops at 6, where the right window shows 7, the last of zeyaVideoWin's eight table entries.
    /// </summary>
    public void moveRight(bool sound)
    {
        if (currentVidID < 6)
        {
            currentVidID++;
            zWinLeft.GetComponent<zeyaVideoWin>().currentVideo(currentVidID, GameManager.that.soldBool[currentVidID], GameManager.that.equipBool[currentVidID], true);
            zWinRight.GetComponent<zeyaVideoWin>().currentVideo(currentVidID + 1, GameManager.that.soldBool[currentVidID + 1], GameManager.that.equipBool[currentVidID + 1], false);
            zeyaArrowRight.that.GetComponent<AudioSource>().PlayOneShot(GameManager.that.clicked);
        }
        else {
            zeyaArrowRight.that.GetComponent<AudioSource>().PlayOneShot(GameManager.that.tetot);
            sound = false;
        }
            

    }

    /// <summary>
    /// Mirrors moveRight, bounded at 0 so the left window never goes below video 0. Both arrows
    /// play their sounds through the right arrow's AudioSource.
    /// </summary>
    public void moveLeft(bool sound)
    {
        if (currentVidID > 0)
        {
            currentVidID--;
            zWinLeft.GetComponent<zeyaVideoWin>().currentVideo(currentVidID, GameManager.that.soldBool[currentVidID], GameManager.that.equipBool[currentVidID], true);
            zWinRight.GetComponent<zeyaVideoWin>().currentVideo(currentVidID + 1, GameManager.that.soldBool[currentVidID + 1], GameManager.that.equipBool[currentVidID + 1], false);
            zeyaArrowRight.that.GetComponent<AudioSource>().PlayOneShot(GameManager.that.clicked);

        }
        else
        {
            zeyaArrowRight.that.GetComponent<AudioSource>().PlayOneShot(GameManager.that.tetot);
            sound = false;
        }

    }
}
