/*
 * Switches the monitor between a work video and a non-work video during a game and times how long
 * is spent in each. startGameLevel shows the level's video and calls startGameVideo, which marks
 * the game started with clickedFlag 0 for work. While started, a right click toggles the state.
 * From work it shows the equipped non-work video, starts spawning and stops the background music.
 * From any other state it shows the level video, clears hearts and restarts the music. The timer
 * matching the current flag accumulates and is scaled to an eight-hour day.
 */
using UnityEngine;

public class VideoManager : MonoBehaviour
{
    [SerializeField] private GameObject[] video;
    [SerializeField] private GameObject[] otherVideo;
    [SerializeField] private GameObject[] nonWorkVideo;
    [SerializeField] private GameObject monitor;
    /// <summary>
    /// This is the only reference to the shown video. The show methods overwrite it, so the old
    /// video must be destroyed first, as Update does.
    /// </summary>
    private GameObject currentVideo;
    public GameObject currentBGM;
    public GameObject cahayaLuas;
    
    public bool vGameStarted;
    /// <summary>
    /// 2 is the state before a game starts and right after videoDestroyer; neither timer runs in
    /// it.
    /// </summary>
    private int clickedFlag = 2; //satu kalo main video, nol kalo bermain game
    private int vidMain;
    private int vidKerja = 1;
    public bool isPLaying;
    public int timerFlag;
    
    public float funTimer;
    public float workTimer;
    public int funHour;
    public int workHour;

    public static VideoManager that;
    // Start is called before the first frame update
    void Start()
    {
        that = this;

        cahayaLuas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(1) && vGameStarted)
        {
            if (clickedFlag == 0)
            {
                videoDestroyer();
                // Destroy is deferred to the end of the frame, so the name is still readable here.
                Debug.Log(that.currentVideo.name);
                showNonWorkVideo(GameManager.that.equippedVideo);
                clickedFlag = 1;
                GameManager.that.startSpawning();
                currentBGM.GetComponent<AudioSource>().Stop();
                funScale.that.stopFunScale();
                funScale.that.addByChangeScreen();
                isPLaying = true;

                cahayaLuas.SetActive(true);
            }
            else
            {
                // This branch also handles flag 2, so any state other than work switches to the
                // work video.
                videoDestroyer();
                showVideo(GameManager.that.currentLevel);
                clickedFlag = 0;
                GameManager.that.destroyAllHearts();
                currentBGM.GetComponent<AudioSource>().Play();
                funScale.that.startFunScale();
                funScale.that.removeAddByChangeScreen();
                isPLaying = false;

                cahayaLuas.SetActive(false);
            } 
        }

        if (vGameStarted)
        {
            if(clickedFlag == 1)
            {
                funTimer += 1 * Time.deltaTime;
                // Seconds are scaled to an 8-hour day over gameLimit. With a gameLimit of 120, 30
                // s gives round(240/120) = 2 hours.
                funHour = Mathf.RoundToInt((8*funTimer)/clockTimer.that.gameLimit);
                
            }
                
            if (clickedFlag == 0)
            {
                workTimer += 1 * Time.deltaTime;
                workHour = Mathf.RoundToInt((8 * workTimer)/clockTimer.that.gameLimit);
            }
                
        }
    }

    public void showVideo(int vID)
    {
        currentVideo = Instantiate(video[vID], new Vector3(0, 0, -1), Quaternion.identity);
        currentVideo.transform.parent = monitor.transform;
        currentVideo.transform.localPosition = new Vector3(0, 0, -1f);
        currentVideo.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void showOtherVideo(int vID)
    {
        currentVideo = Instantiate(otherVideo[vID], new Vector3(0, 0, -1), Quaternion.identity);
        currentVideo.transform.parent = monitor.transform;
        currentVideo.transform.localPosition = new Vector3(0, 0, -1f);
        currentVideo.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void showNonWorkVideo(int vID)
    {
        currentVideo = Instantiate(nonWorkVideo[vID], new Vector3(0, 0, -1), Quaternion.identity);
        currentVideo.transform.parent = monitor.transform;
        currentVideo.transform.localPosition = new Vector3(0, 0, -1f);
        currentVideo.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void videoDestroyer()
    {
        if(currentVideo != null)
        {
            Destroy(currentVideo);
            clickedFlag = 2;
        }
    }

    public void startGameVideo(int v1, int v2)
    {
        vGameStarted = true;
        clickedFlag = 0;
        vidMain = v1;
        vidKerja = v2;
    }

    /// <summary>
    /// Clearing vGameStarted stops both the right-click toggle and both timers; the current video
    /// stays on the monitor.
    /// </summary>
    public void stopGameVideo()
    {
        vGameStarted = false;
        funScale.that.stopFunScale();
    }

    /// <summary>
    /// Levels 0–2 show the work video with the same index. Any other value only logs and leaves the
    /// game unstarted.
    /// </summary>
    public void startGameLevel(int lvl)
    {
        switch (lvl)
        {
            case 0:
                showVideo(0);
                startGameVideo(GameManager.that.equippedVideo, 0);
                break;
            case 1:
                showVideo(1);
                startGameVideo(GameManager.that.equippedVideo, 1);
                break;
            case 2:
                showVideo(2);
                startGameVideo(GameManager.that.equippedVideo, 2);
                break;
            default:
                Debug.Log("kepencet");
                break;

        }
    }
}
