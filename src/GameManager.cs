/*
 * Runs one scene's game loop as a singleton MonoBehaviour, driving the intro, menu, email and
 * "zeya" windows, level start, heart spawning and the loss and level-end resets. Update is the
 * hub: it reads flags that this class's methods and other scripts set, such as bootFlag,
 * startSpawn, destroyHearts and levelFinished, and acts on them on a later frame. Shared state
 * lives in static singletons (`that`) and in the serialized managers, whose timers and counters
 * Update copies into TextMesh labels every frame. currentWindow holds "mainMenu", "email" or
 * "zeya" so that each screen method skips a repeat call for the window already open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public CameraManager gameCam;

    [SerializeField] private VideoManager gameVid;

    [SerializeField] private clockTimer gameTime;

    [SerializeField] private UIManager gameUI;

    [SerializeField] private PeopleManager gamePeople;

    [SerializeField] private GameObject gameHeartSource;

    [SerializeField] private GameObject gameHeartParent;

    private GameObject gameHeart;
    

    /// <summary>
    /// Assigned in Awake, so any use of it before this object's Awake finds null; a second
    /// GameManager would replace it.
    /// </summary>
    public static GameManager that; 

    /// <summary>
    /// Starts true so the first Update launches gameIntro; replay sets it true again to rerun the
    /// intro.
    /// </summary>
    private bool bootFlag = true;

    /// <summary>
    /// Cleared after the first intro, so the logo clip plays once per session and not again on
    /// replay.
    /// </summary>
    private bool useLogo = true;

    private int flag;

    public bool startSpawn;

    public bool destroyHearts;

    public bool levelFinished;

    public bool[] soldBool = new bool[8];

    /// <summary>
    /// Indexed by equippedVideo in Update, so equippedVideo must stay within 0..7.
    /// </summary>
    public bool[] equipBool = new bool[8];

    public bool boolSound;

    public bool isItIntro;

    // Game Manager Properties

    public int equippedVideo;

    public int currentVideoID;

    public int funMeterVal;

    private int funTimeVal;

    private int workTimeVal;

    public int heartVal;

    public int currentLevel;

    public int currentBalance = 1000;

    // Game Manager Audio-Visual
    public AudioClip alarm;
    public AudioClip officeAmbience;

    public AudioClip tetot;

    public AudioClip clicked;

    /// <summary>
    /// Chooses the heart spawn rate in spawnHeart: 0 spawns nothing, 1 and 2 use wider and narrower
    /// random ranges, and any other value also spawns nothing.
    /// </summary>
    public int heartMod = 0;

    public int pintolMod = 1;

    public TextMesh funMeterText;
    public TextMesh funTimeText;

    public TextMesh funTime2Text;
    public TextMesh workTimeText;
    public TextMesh heartText;

    public TextMesh resultText;

    public string currentWindow = "mainMenu";

    void Awake()
    {
        that = this;

        funMeterVal = 0;

        currentLevel = 0;

        heartVal = 0;

        currentBalance = 0;

        useLogo = true;

        heartMod = 0;

        pintolMod = 1;

    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Cleared right after starting the coroutine, so only one intro runs per boot or replay.
        if (bootFlag)
        {
            StartCoroutine(gameIntro());
            bootFlag = false;
        }

        if (startSpawn && equipBool[equippedVideo])
        {
            spawnHeart();
        }

        // destroyAllHearts only raises this flag. When it is called later in this same Update, the
        // hearts are marked on the next frame.
        if (destroyHearts)
        {
            int childAmount = gameHeartParent.gameObject.transform.childCount;
            if (childAmount != 0)
            {
                for (int i = 0; i < childAmount; i++)
                {
                    // Each heart only gets destroyFlag set, so the loop can index children by
                    // position while the count stays fixed.
                    gameHeartParent.gameObject.transform.GetChild(i).gameObject.GetComponent<heartLogic>().destroyFlag = true;
                }
            }
            destroyHearts = false;
        }

        // The caught branch only runs during play. Unlike the fun-scale branch below, it plays the
        // alarm without checking vGameStarted.
        if (gameVid.isPLaying)
        {
            if (lostCheck.that.isCollidding == true)
            {
                gameVid.vGameStarted = false;
                emailGameOver.that.showGameOverEmail();
                gameCam.setFlagToRead();
                gamePeople.showAngry = true;
                gamePeople.spawnMarah();
                gameVid.videoDestroyer();
                destroyAllHearts();
                gameVid.isPLaying = false;
                gameCam.cam.gameObject.GetComponent<AudioSource>().clip = alarm;
                gameCam.cam.gameObject.GetComponent<AudioSource>().Play();
                funScale.that.stopFunScale();
                funScale.that.resetFunScale();
                lostCheck.that.isCollidding = false;

                clockTimer.that.stopTime();
                clockTimer.that.resetTime();

                funMeterVal = 0;
                gameVid.funTimer = 0;
                gameVid.workTimer = 0;
                gameVid.funHour = 0;
                gameVid.workHour = 0;
                heartVal = 0;
                funScale.that.percentage = 100;
            }
        }

        // This check runs every frame, not only during play; like the caught branch, it resets
        // percentage to 100, so it runs once.
        if (funScale.that.percentage <= 0 || funScale.that.currentScale <= -2.23f)
        {
            emailGameOver.that.showGameOverEmail();
            // vGameStarted is cleared just below, so the alarm sounds only on the first frame this
            // branch runs while a game was active.
            if (gameVid.vGameStarted)
            {
                gameCam.cam.gameObject.GetComponent<AudioSource>().clip = alarm;
                gameCam.cam.gameObject.GetComponent<AudioSource>().Play();
            }
            gameVid.vGameStarted = false;
            gameCam.setFlagToRead();
            gamePeople.showAngry = true;
            gamePeople.spawnMarah();
            gameVid.videoDestroyer();
            destroyAllHearts();
            gameVid.isPLaying = false;
            funScale.that.stopFunScale();
            funScale.that.resetFunScale();
            lostCheck.that.isCollidding = false;


            clockTimer.that.stopTime();
            clockTimer.that.resetTime();

            funMeterVal = 0;
            gameVid.funTimer = 0;
            gameVid.workTimer = 0;
            gameVid.funHour = 0;
            gameVid.workHour = 0;
            heartVal = 0;
            funScale.that.percentage = 100;
        }

        funMeterText.text = funMeterVal.ToString();
        funTimeText.text = gameVid.funHour.ToString();
        funTime2Text.text = gameVid.funHour.ToString();
        workTimeText.text = gameVid.workHour.ToString();
        // Shows funHour times 31. For example, 3 fun hours displays 93.
        resultText.text = (gameVid.funHour*31).ToString();
        heartText.text = heartVal.ToString();

        // This is a one-shot: the flag is cleared inside, so the end window and teardown run on a
        // single frame.
        if (levelFinished)
        {
            endGameWindow.that.gameObject.GetComponent<Animator>().SetBool("isShowingWindow",true);
            endGameWindow.that.GetComponent<BoxCollider2D>().enabled = true;
            levelFinished = false;
            startSpawn = false;
            gameCam.setFlagToRead();
            gameVid.videoDestroyer();
            gamePeople.destroyPeople();
            gameVid.cahayaLuas.SetActive(false);
            currentWindow = "mainMenu";
            funScale.that.stopFunScale();
            funScale.that.stopFunScaleAura();
        }
    }

    /// <summary>
    /// Runs as a coroutine started from Update. The credit and login buttons have their colliders
    /// off from the start to the end, so they can't be clicked mid-sequence. Steps run in order:
    /// the optional 2-second logo, the day refresh, a 2-second clip, then clip 2 stays shown while
    /// the title and two buttons animate in.
    /// </summary>
    public IEnumerator gameIntro()
    {
        isItIntro = true;
        creditCall.that.GetComponent<BoxCollider2D>().enabled = false;
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = false;

        gameUI.setWPImage(5);

        //basically just a 2 second pause
        if (useLogo)
        {
            gameVid.showOtherVideo(0);
            yield return new WaitForSeconds(2);
            gameVid.videoDestroyer();
            useLogo = false;
        }

        dayText.that.refreshDay();

        yield return new WaitForSeconds(0.1f);

        gameVid.showOtherVideo(1);

        yield return new WaitForSeconds(2);
        //basically just a 2 second pause
        gameVid.videoDestroyer();

        yield return new WaitForSeconds(0.1f);

        gameVid.showOtherVideo(2);

        yield return new WaitForSeconds(0.1f);

        //animate the button for read staff
        gameUI.getLoginUI(0).SetBool("isTitleIn", true);
        gameUI.getLoginUI(1).SetBool("isButtonIn", true);
        gameUI.getLoginUI(2).SetBool("isButtonIn", true);

        creditCall.that.GetComponent<BoxCollider2D>().enabled = true;
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Must be started with StartCoroutine. It hides the login title and buttons, waits 0.1 s,
    /// brings in the wallpaper and menu, and after a further 0.2 s swaps click input from the login
    /// buttons to the three menu buttons.
    /// </summary>
    public IEnumerator startMainScreen()
    {
        isItIntro = false;
        gameVid.videoDestroyer();
        currentWindow = "mainMenu";
        gameUI.getLoginUI(0).SetBool("isTitleIn", false);
        gameUI.getLoginUI(1).SetBool("isButtonIn", false);
        gameUI.getLoginUI(2).SetBool("isButtonIn", false);

        yield return new WaitForSeconds(0.1f);

        gameUI.setWPImage(0);
        gameUI.getWPComp().SetBool("isWpIn", true);
        gameUI.getMenuComp(0).SetBool("isTatakanIn", true);

        yield return new WaitForSeconds(0.2f);

        creditCall.that.GetComponent<BoxCollider2D>().enabled = false;
        buttonCall.that.GetComponent<BoxCollider2D>().enabled = false;
        gameUI.menuButton[0].GetComponent<BoxCollider2D>().enabled = true;
        gameUI.menuButton[1].GetComponent<BoxCollider2D>().enabled = true;
        gameUI.menuButton[2].GetComponent<BoxCollider2D>().enabled = true;
    }

    public void startEmailScreen()
    {
        // Prevents reloading emails when the email window is already open.
        if (currentWindow != "email")
        {
            gameUI.setWPImage(1);
            gameUI.initiateEmail = true;
            gameUI.callEmails(currentLevel);
            currentWindow = "email";
        }
    }

    /// <summary>
    /// The order sets the camera to game mode, clears email buttons, starts the timer, video and
    /// people for lvl, then the fun scale, and finally removes the zeya screen if it was open.
    /// </summary>
    public void startGamePlay(int lvl)
    {
        //Start the Levels
        
        gameCam.setFlagToGame();
        gameUI.emailButtonsDestoyer();
        gameUI.getMenuComp(0).SetBool("isTatakanIn", false);
        gameTime.setTimerFlag(72);
        gameVid.startGameLevel(lvl);
        gamePeople.spawnLvl(lvl);

        //Start Fun Scale
        funScale.that.startFunScaleAura();
        funScale.that.startFunScale();

        destroyZeyaScreen();

    }

    /// <summary>
    /// Called every frame while spawning is on. Unity's integer Random.Range excludes its maximum,
    /// so with heartMod 1 a roll in 0..199 spawns only on 1..4 (2% per frame), and heartMod 2 rolls
    /// 0..99 (4%). Each of the four rolls picks its own region. For example, roll 2 gives Y in 1..2
    /// and X in 6..9.
    /// </summary>
    public void spawnHeart()
    {
        int spawnChance = 0;
        bool spawnBool = false;
        float Y = 0;
        float X = 0;

        if (heartMod == 0)
        {
            spawnChance = 0;
        }
        else if (heartMod == 1)
        {
            spawnChance = Random.Range(0, 200);
        }
        else if (heartMod == 2)
        {
            spawnChance = Random.Range(0, 100);
        }

        if (spawnChance == 1)
        {
            // Integer ranges: Y is 1..8 and X is 1..4. The results are stored as whole-number
            // floats.
            Y = Random.Range(1, 9);
            X = Random.Range(1, 5);
            spawnBool = true;
        }
        if (spawnChance == 2)
        {
            Y = Random.Range(1, 3);
            X = Random.Range(6, 10);
            spawnBool = true;

        }
        if (spawnChance == 3)

        {
            Y = Random.Range(7, 9);
            X = Random.Range(6, 10);
            spawnBool = true;

        }
        if (spawnChance == 4)

        {
            Y = Random.Range(1, 9);
            X = Random.Range(11, 15);
            spawnBool = true;
        }

        if (spawnBool)
        {
            gameHeart = Instantiate(gameHeartSource, new Vector3(X, Y, -1), Quaternion.identity);
            gameHeart.transform.parent = gameHeartParent.transform;
            // localPosition is set after parenting, so X and Y end up relative to the heart parent
            // rather than world space.
            gameHeart.transform.localPosition = new Vector3(X, Y, -1);
        }
    }


    public void startSpawning()
    {
        startSpawn = true;
    }

    /// <summary>
    /// Stops new spawns at once. The existing hearts are flagged in the next Update pass.
    /// </summary>
    public void destroyAllHearts()
    {
        destroyHearts = true;
        startSpawn = false;
    }

    /// <summary>
    /// Resets the scene, re-enables the credit button, and lets the next Update rerun gameIntro
    /// without the logo.
    /// </summary>
    public void replay()
    {
        
        cleanGame();
        creditCall.that.GetComponent<BoxCollider2D>().enabled = true;

        bootFlag = true;
        
    }

    public void cleanGame()
    {
        gameUI.setWPImage(0);
        gameCam.setFlagToRead();
        gameVid.videoDestroyer();
        gamePeople.destroyPeople();

        gameVid.stopGameVideo();
        gamePeople.spawnFlag = false;
        levelFinished = false;
        clockTimer.that.resetTime();
        // Stops the audio source before swapping the clip, so an alarm left playing is replaced by
        // the office ambience.
        gameCam.cam.gameObject.GetComponent<AudioSource>().Stop();
        gameCam.cam.gameObject.GetComponent<AudioSource>().clip = officeAmbience;
        gameCam.cam.gameObject.GetComponent<AudioSource>().Play();
        emailGameOver.that.gameObject.SetActive(false);
        funScale.that.stopFunScale();
        funScale.that.resetFunScale();
        funScale.that.stopFunScaleAura();
        gameVid.cahayaLuas.SetActive(false);
    }

    public void startZeyaScreen()
    {
        // As with email, the guard keeps the zeya content from being initialised twice while it is
        // already showing.
        if (currentWindow != "zeya")
        {
            gameUI.setWPImage(6);
            gameUI.emailButtonsDestoyer();
            gameUI.zeyaItems.SetActive(true);
            gameUI.initZeyaContent();
            currentWindow = "zeya";
        }
    }

    /// <summary>
    /// No window guard here: startGamePlay calls it even when the zeya screen was never opened.
    /// currentWindow is left unchanged.
    /// </summary>
    public void destroyZeyaScreen()
    {
        gameUI.zeyaItems.SetActive(false);
        gameUI.destroyZeyaContent();
    }
    
    public void clickSound()
    {
        // PlayOneShot layers the click over the clip already playing on the camera's source
        // instead of replacing it.
        gameCam.cam.gameObject.GetComponent<AudioSource>().PlayOneShot(clicked);
    }
}
