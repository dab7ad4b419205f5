// The host's part: builds the game's scene in code, as the engine's scene loader would (shared/scene.md).
// Art and sound are blank placeholders that have only a name.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    // Clears the engine's scene and builds the game's; returns the inactive object that holds the prefabs.
    public static GameObject Build()
    {
        GameObject prefabs = null;
        Engine.Clear();
        Engine.Load(() => prefabs = Make());
        return prefabs;
    }

    private static GameObject Make()
    {
        GameObject prefabs = New("prefabs", null, false);
        GameObject heart = New("heart", prefabs);
        Add<Animator>(heart);
        Add<AudioSource>(heart);
        Add<BoxCollider2D>(heart);
        Add<heartLogic>(heart);
        GameObject[] workVideos = Enumerable.Range(0, 3).Select(i => Picture("workVideo" + i, prefabs)).ToArray();
        GameObject[] otherVideos = new[] { "logo", "dayIntro", "loginScreen" }.Select(name => Picture(name, prefabs)).ToArray();
        GameObject[] funVideos = Enumerable.Range(0, 8).Select(i => Picture("funVideo" + i, prefabs)).ToArray();
        GameObject email = Clickable<emailObject>("email", prefabs).gameObject;
        New("green", email);
        New("red", email);
        Text("Subject", email);
        Text("text", email);
        GameObject emailContent = Clickable<emailContentObject>("emailContent", prefabs).gameObject;
        Text("subjectText", emailContent);
        Text("contentText", emailContent);
        zeyaVideoWin window = Clickable<zeyaVideoWin>("zeyaWindow", prefabs);
        GameObject zeyaWindow = window.gameObject;
        Set(window, "equipped", New("equipped", zeyaWindow), "winInfo", New("winInfo", zeyaWindow),
            "buyAndUse", Text("buyAndUse", zeyaWindow), "price", Text("price", zeyaWindow), "currentTitle", Text("videoTitle", zeyaWindow),
            "imageWp", Add<SpriteRenderer>(New("image", zeyaWindow)), "imagesWp", Sprites("video", 8),
            "heartStat", Children("heart", 3, zeyaWindow), "pintolStat", Children("pintol", 3, zeyaWindow));
        GameObject[] people = Children("person", 3, prefabs), angryPeople = Children("angryPerson", 3, prefabs);
        foreach (GameObject person in people.Concat(angryPeople))
        {
            Add<BoxCollider2D>(person);
            Add<orang>(person);
        }

        GameObject camera = New("camera");
        Camera cam = Add<Camera>(camera);
        cam.orthographicSize = 3.25f;
        Audio(camera, "officeAmbience").Play();
        CameraManager cameraManager = Add<CameraManager>(camera);
        cameraManager.cam = cam;
        GameManager gameManager = Add<GameManager>(New("GameManager"));
        GameObject heartParent = New("heartParent");
        VideoManager videoManager = Add<VideoManager>(New("VideoManager"));
        Set(videoManager, "video", workVideos, "otherVideo", otherVideos, "nonWorkVideo", funVideos, "monitor", New("monitor"),
            "currentBGM", Audio(New("bgm"), "workMusic").gameObject, "cahayaLuas", New("cahayaLuas"));
        GameObject clock = New("clock");
        clockTimer timer = Add<clockTimer>(clock);
        Add<jamMuterLogic>(clock);
        Add<Animator>(clock);
        Audio(clock, "clockSound");
        Add<BoxCollider2D>(clock);
        Set(timer, "jrmPdk", New("hourHand", clock), "jrmPjg", New("minuteHand", clock));

        UIManager uiManager = Add<UIManager>(New("UIManager"));
        GameObject title = New("title");
        Animator titleAnimator = Add<Animator>(title);
        Add<loginUI>(title);
        loginCall loginScript = Clickable<loginCall>("login", title);
        Animator helpAnimator = Button<buttonCall>("helpButton"), creditAnimator = Button<creditCall>("creditButton");
        Button<helpLogic>("helpWindow");
        Button<creditLogic>("creditWindow");
        GameObject wallpaper = New("wallpaper");
        Add<SpriteRenderer>(wallpaper);
        Set(loginScript, "wallpaper", Add<Animator>(wallpaper));
        Animator tatakan = Add<Animator>(New("tatakan"));
        GameObject emailIcon = Clickable<callEmail>("emailIcon").gameObject;
        GameObject playIcon = New("playIcon");
        Add<SpriteRenderer>(playIcon);
        Add<BoxCollider2D>(playIcon);
        Add<playGame>(playIcon).icons = Sprites("play", 4);
        GameObject zeyaIcon = Clickable<zeyaBut>("zeyaIcon").gameObject;
        uiManager.parentEmailUI = New("emailList");
        uiManager.emailContentParent = New("emailContentParent");
        uiManager.emailArrows = New("emailArrows");
        GameObject upEmail = New("upEmail", uiManager.emailArrows);
        Add<BoxCollider2D>(upEmail);
        Audio(upEmail, "tetot");
        Add<upEmailBut>(upEmail);
        Clickable<downEmailBut>("downEmail", uiManager.emailArrows);
        Clickable<emailGuardian>("emailGuardian");
        uiManager.moneyBalance = Text("moneyBalance");
        uiManager.zeyaItems = New("zeyaItems");
        Clickable<zeyaArrowLeft>("zeyaLeft", uiManager.zeyaItems);
        GameObject zeyaRight = New("zeyaRight", uiManager.zeyaItems);
        Add<BoxCollider2D>(zeyaRight);
        Add<AudioSource>(zeyaRight);
        Add<zeyaArrowRight>(zeyaRight);
        uiManager.zParentLeft = New("zParentLeft", uiManager.zeyaItems);
        uiManager.zParentRight = New("zParentRight", uiManager.zeyaItems);
        Set(uiManager, "loginUI", new[] { titleAnimator, helpAnimator, creditAnimator }, "compUIBut", new GameObject[0],
            "wpComp", wallpaper, "wpImage", Sprites("wp", 7), "menuComp", new[] { tatakan });
        uiManager.menuButton = new[] { emailIcon, playIcon, zeyaIcon };
        uiManager.emailUI = email;
        uiManager.emailContentSource = emailContent;
        uiManager.zVids = zeyaWindow;

        PeopleManager peopleManager = Add<PeopleManager>(New("PeopleManager"));
        GameObject spawnRight = New("spawnRight", Add<Animator>(New("walkerRight")).gameObject);
        GameObject spawnLeft = New("spawnLeft", Add<Animator>(New("walkerLeft")).gameObject);
        Set(peopleManager, "People", people, "angryPeople", angryPeople, "charShownPoint", spawnRight, "charShownPointLeft", spawnLeft,
            "angryPoint", New("angryPoint"), "angryPointLeft", New("angryPointLeft"));
        Clickable<lostCheck>("lostCheck");
        Clickable<spawnStopper>("spawnStopper");
        Add<AudioManager>(New("AudioManager")).moan = Clips("moan", 3);
        GameObject funScale = New("funScale");
        Add<SpriteRenderer>(funScale).material.SetVector("_Clipping", new Vector4(-3.91f, -3.75f, -2.23f, -0.32f));
        Add<funScale>(funScale);
        New("aura", funScale);
        gameManager.funMeterText = Text("funMeter");
        GameObject heartBoard = New("heartBoard");
        Add<heartBoardLogic>(heartBoard);
        gameManager.funTimeText = Text("funTime", heartBoard);
        gameManager.heartText = Text("heartCount", heartBoard);
        Add<rightClickInfo>(New("rightClickInfo"));
        GameObject day = New("dayText");
        Add<TextMesh>(day);
        Add<dayText>(day).dates = Children("dayMark", 2, day, false);
        GameObject calendar = New("calendar");
        Add<calendarScript>(calendar).calendarDates = Children("date", 4, calendar, false);
        GameObject endGame = Button<endGameWindow>("endGameWindow").gameObject;
        gameManager.funTime2Text = Text("funTime2", endGame);
        gameManager.workTimeText = Text("workTime", endGame);
        gameManager.resultText = Text("result", endGame);
        GameObject gameOver = New("emailGameOver");
        Add<AudioSource>(gameOver);
        Add<BoxCollider2D>(gameOver);
        emailGameOver gameOverScript = Add<emailGameOver>(gameOver);
        Set(gameOverScript, "subject", Text("subject", gameOver), "content", Text("content", gameOver));
        gameOverScript.endingSong = Clip("endingSong");

        GameObject speaker = New("speaker");
        Audio(speaker, null);
        Add<BoxCollider2D>(speaker);
        speakerLogic speakerScript = Add<speakerLogic>(speaker);
        speakerScript.randomMusics = Clips("music", 3);
        speakerScript.speakersAnim = new[] { Add<Animator>(New("speakerLeft")).gameObject, Add<Animator>(New("speakerRight")).gameObject };
        Prop<printerLogic>("printer", "printerSound");
        Prop<smileLogic>("smile", "scream");
        GameObject trophy = New("trophy");
        Audio(trophy, "trophySound");
        Add<BoxCollider2D>(trophy);
        Add<trophyLogic>(trophy).trophysAnim = New("trophyAnim", null, false);
        Button<bladeFallDown>("blade");
        GameObject desktopIcon = New("desktopIcon");
        Audio(desktopIcon, "clicked");
        Add<BoxCollider2D>(desktopIcon);
        Add<uiClickedSound>(desktopIcon);
        Add<box2Dremover>(desktopIcon);

        gameManager.gameCam = cameraManager;
        Set(gameManager, "gameVid", videoManager, "gameTime", timer, "gameUI", uiManager, "gamePeople", peopleManager,
            "gameHeartSource", heart, "gameHeartParent", heartParent);
        gameManager.alarm = Clip("alarm");
        gameManager.officeAmbience = Clip("officeAmbience");
        gameManager.tetot = Clip("tetot");
        gameManager.clicked = Clip("clicked");
        return prefabs;
    }

    private static GameObject New(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.parent = parent.transform;
        obj.SetActive(active);
        return obj;
    }

    private static T Add<T>(GameObject obj) where T : Component, new()
    {
        return obj.AddComponent<T>();
    }

    private static GameObject[] Children(string prefix, int count, GameObject parent, bool active = true)
    {
        return Enumerable.Range(0, count).Select(i => New(prefix + i, parent, active)).ToArray();
    }

    private static TextMesh Text(string name, GameObject parent = null)
    {
        return Add<TextMesh>(New(name, parent));
    }

    private static GameObject Picture(string name, GameObject parent)
    {
        GameObject obj = New(name, parent);
        Add<SpriteRenderer>(obj).sprite = new Sprite { name = name };
        return obj;
    }

    private static Sprite[] Sprites(string prefix, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite { name = prefix + i }).ToArray();
    }

    private static AudioClip Clip(string name)
    {
        return name == null ? null : new AudioClip { name = name };
    }

    private static AudioClip[] Clips(string prefix, int count)
    {
        return Enumerable.Range(0, count).Select(i => Clip(prefix + i)).ToArray();
    }

    private static AudioSource Audio(GameObject obj, string clip)
    {
        AudioSource source = Add<AudioSource>(obj);
        source.clip = Clip(clip);
        return source;
    }

    // An object with a collider and the script T.
    private static T Clickable<T>(string name, GameObject parent = null) where T : MonoBehaviour, new()
    {
        GameObject obj = New(name, parent);
        Add<BoxCollider2D>(obj);
        return Add<T>(obj);
    }

    // An object with an Animator, a collider and the script T.
    private static Animator Button<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject obj = New(name);
        Animator animator = Add<Animator>(obj);
        Add<BoxCollider2D>(obj);
        Add<T>(obj);
        return animator;
    }

    // A desk prop: an Animator, a sound, a collider and the script T.
    private static void Prop<T>(string name, string clip) where T : MonoBehaviour, new()
    {
        GameObject obj = New(name);
        Add<Animator>(obj);
        Audio(obj, clip);
        Add<BoxCollider2D>(obj);
        Add<T>(obj);
    }

    // Sets fields by name, private [SerializeField] ones included, as the engine's loader does.
    private static void Set(object script, params object[] namesAndValues)
    {
        for (int i = 0; i < namesAndValues.Length; i += 2)
        {
            script.GetType().GetField((string)namesAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(script, namesAndValues[i + 1]);
        }
    }
}
