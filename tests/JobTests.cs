// One test for each job of shared/jobs.md, played through the host.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh Host from Play's constructor with Random seeded to 7, so waits and
/// coworker arrivals repeat from run to run. Waits add up from the moment the host is made.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void BootShowsLogoDayAndLoginThenTheTitle()
    {
        // The three waits put the checks at 1, 3 and 5 seconds: the logo, then the day intro, then
        // the login screen. This is why LogIn waits 5 seconds before it clicks login.
        Run("wait 1");
        Assert.Equal("wp5", Sprite("wallpaper"));
        Assert.Equal(new[] { "logo(Clone)" }, Under("monitor"));
        Run("wait 2");
        Assert.Equal("Day 01", Text("dayText"));
        Assert.Equal(new[] { "dayIntro(Clone)" }, Under("monitor"));
        Assert.False(Collider("helpButton"));
        Run("wait 2");
        Assert.Equal(new[] { "loginScreen(Clone)" }, Under("monitor"));
        Assert.True(Flag("title", "isTitleIn"));
        Assert.True(Flag("helpButton", "isButtonIn") && Flag("creditButton", "isButtonIn"));
        Assert.True(Collider("helpButton") && Collider("creditButton"));
    }

    [Theory]
    [InlineData("helpButton", "helpWindow")]
    [InlineData("creditButton", "creditWindow")]
    public void ButtonOpensItsWindowAndAClickClosesIt(string button, string window)
    {
        // While a window is open, both buttons lose their colliders, so a second click on the
        // button gets the host's no-click line. Clicking the window closes it and gives the
        // colliders back.
        Run("wait 5", "click " + button);
        Assert.True(Flag(window, "isShowingWindow") && Collider(window));
        Assert.False(Collider("helpButton") || Collider("creditButton"));
        Assert.Contains("no click: " + button, Run("click " + button));
        Run("click " + window);
        Assert.False(Flag(window, "isShowingWindow") || Collider(window));
        Assert.True(Collider("helpButton") && Collider("creditButton"));
    }

    [Fact]
    public void LogInShowsTheDesktop()
    {
        // At 3 seconds the email icon still refuses clicks, and the next wait of 2 reaches the 5
        // second mark of the login screen.
        Assert.Contains("no click: emailIcon", Run("wait 3", "click emailIcon"));
        Run("wait 2", "click login", "wait 1");
        Assert.Empty(Under("monitor"));
        Assert.False(Flag("title", "isTitleIn"));
        Assert.Equal("wp0", Sprite("wallpaper"));
        Assert.True(Flag("wallpaper", "isWpIn") && Flag("tatakan", "isTatakanIn"));
        Assert.True(Collider("emailIcon") && Collider("playIcon") && Collider("zeyaIcon"));
        Assert.False(Collider("helpButton") || Collider("creditButton"));
    }

    [Fact]
    public void EmailIconListsTheLevelsEmailsOnce()
    {
        LogIn();
        Run("click emailIcon");
        Assert.Equal("wp1", Sprite("wallpaper"));
        // Rows are placed top down at a pitch of 0.43: 0.67, then 0.67 - 0.43 = 0.24, then -0.19,
        // read to two places by Play.Y.
        Assert.Equal(new[] { "Welcome to N,S,F&W", "You can do it!!", "How to use Cherry" }, Subjects());
        Assert.Equal(new[] { 0.67, 0.24, -0.19 }, new[] { Y(0), Y(1), Y(2) });
        Assert.True(Active("email(Clone)#0/red") && Active("email(Clone)#1/green") && Active("email(Clone)#2/red"));
        Assert.Equal("H", Text("email(Clone)#0/text"));
        Assert.True(Active("emailArrows"));
        // A second click on the icon must not build the rows again.
        Run("click emailIcon");
        Assert.Equal(3, Under("emailList").Length);
    }

    [Fact]
    public void ArrowsScrollTheListWithinItsEnds()
    {
        LogIn();
        Run("click emailIcon");
        // With only three rows, neither arrow may move the list: both clicks give tetot and row 0
        // keeps its rest height.
        string refused = Run("click upEmail", "click downEmail");
        Assert.Equal(2, Count(refused, "sound: tetot"));
        Assert.Equal(0.67, Y(0));
        FinishLevel();
        FinishLevel();
        LogIn();
        Run("click emailIcon");
        // After two finished levels the list has seven rows. Each accepted down click moves it one
        // pitch, so row 6 goes from 0.67 - 6 × 0.43 = -1.91 to -1.91 + 3 × 0.43 = -0.62, and a
        // fourth click is refused.
        Assert.Equal(7, Under("emailList").Length);
        Assert.Equal(3, Count(Run("click downEmail", "click downEmail", "click downEmail"), "sound: clicked"));
        Assert.Equal(-0.62, Y(6));
        Assert.Contains("sound: tetot", Run("click downEmail"));
        Assert.Equal(3, Count(Run("click upEmail", "click upEmail", "click upEmail"), "sound: clicked"));
        Assert.Equal(0.67, Y(0));
        Assert.Contains("sound: tetot", Run("click upEmail"));
    }

    [Fact]
    public void AnEmailOpensAndClosesAgain()
    {
        LogIn();
        // Opening the second row hides the list, turns tatakan's isTatakanIn off and fills
        // emailContentParent with that row's subject and body.
        Run("click emailIcon", "click email(Clone)#1");
        Assert.False(Active("emailList"));
        Assert.False(Flag("tatakan", "isTatakanIn"));
        Assert.Equal(new[] { "emailContent(Clone)" }, Under("emailContentParent"));
        Assert.Equal("You can do it!!", Text("subjectText"));
        Assert.StartsWith("Stefan, \n\nStart to be healthy", Text("contentText"));
        Assert.Equal("wp3", Sprite("wallpaper"));
        // While an email is open, each desktop icon answers with a no-click line, so the three
        // counts must add up to 3.
        string clicks = Run("click emailIcon", "click playIcon", "click zeyaIcon");
        Assert.Equal(3, Count(clicks, "no click: emailIcon") + Count(clicks, "no click: playIcon") + Count(clicks, "no click: zeyaIcon"));
        Run("click emailContent(Clone)");
        Assert.Null(Obj("emailContent(Clone)"));
        Assert.True(Active("emailList") && Active("emailArrows"));
        Assert.Equal("wp1", Sprite("wallpaper"));
        Assert.True(Flag("tatakan", "isTatakanIn"));
        Assert.True(Collider("emailIcon") && Collider("playIcon") && Collider("zeyaIcon"));
    }

    [Fact]
    public void EmailGuardianLocksAnEmail()
    {
        LogIn();
        // Entering emailGuardian turns the first row's collider off. RuleTests shows it coming
        // back once the list scrolls.
        Run("click emailIcon", "enter emailGuardian email(Clone)#0");
        Assert.False(Collider("email(Clone)#0"));
        Assert.Contains("no click: email(Clone)#0", Run("click email(Clone)#0"));
    }

    [Fact]
    public void ShopShowsTwoVideosAndPagesWithinItsEnds()
    {
        LogIn();
        Run("click emailIcon", "click zeyaIcon");
        // Opening the shop clears the email rows. Each page shows two videos, and the second is
        // read through the #1 suffix.
        Assert.Equal("wp6", Sprite("wallpaper"));
        Assert.Empty(Under("emailList"));
        Assert.True(Active("zeyaItems"));
        Assert.Equal(new[] { "Ebony & Ivory", "31", "BUY" }, new[] { Text("videoTitle"), Text("price"), Text("buyAndUse") });
        Assert.True(Active("winInfo") && Active("heart0") && Active("pintol1"));
        Assert.Equal("video0", Sprite("image"));
        Assert.Equal("Good Pizza", Text("videoTitle#1"));
        // Six right clicks reach the last page and a seventh is refused. Six left clicks return to
        // page 0, where left is refused too.
        for (int page = 0; page < 6; page++) Run("click zeyaRight");
        Assert.Equal(new[] { "News Flood", "Sexcies", "800" }, new[] { Text("videoTitle"), Text("videoTitle#1"), Text("price#1") });
        Assert.Contains("sound: tetot", Run("click zeyaRight"));
        for (int page = 0; page < 6; page++) Run("click zeyaLeft");
        Assert.Equal("Ebony & Ivory", Text("videoTitle"));
        Assert.Contains("sound: tetot", Run("click zeyaLeft"));
    }

    [Fact]
    public void AVideoIsBoughtThenEquipped()
    {
        LogIn();
        Run("click zeyaIcon");
        // A fresh host cannot afford the video, so the buy prints a line and tetot, and the label
        // stays BUY.
        string poor = Run("click zeyaWindow(Clone)#1");
        Assert.Contains("duit abis", poor);
        Assert.Contains("sound: tetot", poor);
        Assert.Equal("BUY", Text("buyAndUse#1"));
        Rich();
        // From Rich's 1000, the 969 left shows this video also costs 31. The first click buys, the
        // second equips it alone with heartMod 1 and pintolMod 0, and a further click is refused.
        Run("click zeyaWindow(Clone)#1");
        Assert.Equal("969", Text("moneyBalance"));
        Assert.Equal("USE", Text("buyAndUse#1"));
        Run("click zeyaWindow(Clone)#1");
        Assert.True(Active("equipped#1"));
        Assert.False(Active("equipped"));
        Assert.Equal((1, 0), (GameManager.that.heartMod, GameManager.that.pintolMod));
        Assert.Contains("sound: tetot", Run("click zeyaWindow(Clone)#1"));
    }

    [Fact]
    public void PlayStartsTheWorkday()
    {
        LogIn();
        // Two seconds after play the camera has size 4.5 and the monitor plays workVideo0. During
        // a level every desk prop refuses clicks.
        Run("click playIcon", "wait 2");
        Assert.Equal(4.5f, Get<Camera>("camera").orthographicSize);
        Assert.Equal(new[] { "workVideo0(Clone)" }, Under("monitor"));
        Assert.True(Active("aura"));
        Assert.Equal(new Vector3(1, 1, 0), Obj("rightClickInfo").transform.localScale);
        foreach (string prop in new[] { "speaker", "printer", "smile", "trophy", "clock", "blade", "desktopIcon" })
        {
            Assert.Contains("no click: " + prop, Run("click " + prop));
        }
        int meter = int.Parse(Text("funMeter"));
        // At work the meter falls 27 to 29 in 10 seconds, about 2.8 a second.
        Run("wait 10");
        Assert.InRange(meter - int.Parse(Text("funMeter")), 27, 29);
        // The right click starts the fun video, so the meter, which otherwise empties after about
        // 35 seconds of work, cannot end the level first. The hand is read 35.84 seconds after
        // play, and Angle turns 330 degrees into -30.
        Run("right", "wait 23.84");
        Assert.Equal(-30, Angle("hourHand"), 0);
    }

    [Fact]
    public void RightClickSwapsToTheEquippedVideoAndBack()
    {
        LogIn();
        Run("click playIcon", "wait 18");
        int meter = int.Parse(Text("funMeter"));
        // Nine seconds of watching raise the meter by 24 to 26, which fits 100 / 72 × 2 × 9 = 25,
        // the rate RuleTests gives for pintolMod 1.
        Run("right", "wait 9");
        Assert.Equal(new[] { "funVideo0(Clone)" }, Under("monitor"));
        Assert.False(Get<AudioSource>("bgm").isPlaying);
        Assert.True(Active("cahayaLuas"));
        Assert.Equal("1", Text("funTime"));
        Assert.InRange(int.Parse(Text("funMeter")) - meter, 24, 26);
        Assert.Contains("sound: workMusic", Run("right"));
        Assert.Equal(new[] { "workVideo0(Clone)" }, Under("monitor"));
        Assert.False(Active("cahayaLuas"));
    }

    [Fact]
    public void HeartsComeWhileWatchingAndMoanInTurn()
    {
        LogIn();
        Rich();
        // This buys and equips the second video, whose heartMod of 1 lets hearts come, then plays
        // and switches to fun. WaitFor steps 0.02 seconds at a time, for up to 20 seconds, until
        // four hearts exist.
        Run("click zeyaIcon", "click zeyaWindow(Clone)#1", "click zeyaWindow(Clone)#1", "click playIcon", "right");
        WaitFor(() => Under("heartParent").Length >= 4, 20);
        string moans = Run("click heart(Clone)#0", "click heart(Clone)#1", "click heart(Clone)#2", "click heart(Clone)#3");
        // The moans cycle through three sounds, so the fourth heart plays moan0 again. Carriage
        // returns are dropped so the newline check holds on every platform.
        Assert.Equal("sound: moan0\nsound: moan1\nsound: moan2\nsound: moan0\n", moans.Replace("\r", ""));
        Assert.Equal("4", Text("heartCount"));
        Assert.True(Flag("heart(Clone)#0", "isHeartDestroyed"));
        // The clicked heart is held here, and a second later it equals null because the stub's ==
        // treats a destroyed object as null.
        GameObject clicked = Obj("heart(Clone)#0");
        Run("wait 1");
        Assert.True(clicked == null);
        // Going back to work clears every remaining heart within 0.04 seconds.
        Run("right", "wait 0.04");
        Assert.Empty(Under("heartParent"));
    }

    [Fact]
    public void CoworkersComeAndTheSpawnStopperSendsThemAway()
    {
        LogIn();
        Run("click playIcon");
        string person = Coworker();
        Assert.StartsWith("person", person);
        Assert.True(Flag("walkerRight", "isSpawning") || Flag("walkerLeft", "isSpawning"));
        // The spawnStopper trigger destroys the coworker, yet spawning goes on and another one
        // arrives.
        Run("enter spawnStopper " + person);
        Assert.Null(Obj(person));
        Assert.NotNull(Coworker());
    }

    [Fact]
    public void CaughtWatchingEndsTheDay()
    {
        LogIn();
        Run("click playIcon", "right");
        string person = Coworker();
        // Being seen at work does not count: the second right click returns to work before the
        // coworker enters lostCheck.
        Run("right", "enter lostCheck " + person, "wait 0.1");
        Assert.False(Active("emailGameOver"));
        Run("exit lostCheck " + person, "right", "wait 0.1");
        // Entering while the player is watching ends the day at once. The coworker is replaced by
        // an angry object named after it, so personA would give angryPersonA, and every counter
        // goes back to 0.
        string caught = Run("enter lostCheck " + person);
        Assert.True(Active("emailGameOver"));
        Assert.Equal("HRD Notifications", Text("subject"));
        Assert.Contains("sound: alarm", caught);
        Assert.Empty(Under("monitor"));
        Assert.Null(Obj(person));
        Assert.NotNull(Obj("angry" + char.ToUpper(person[0]) + person.Substring(1)));
        Assert.Equal(90, Angle("hourHand"), 1);
        Assert.Equal(new[] { "0", "0", "0" }, new[] { Text("funMeter"), Text("funTime"), Text("heartCount") });
        Run("wait 1.5");
        Assert.Equal(3.25f, Get<Camera>("camera").orthographicSize);
        Run("wait 30");
        Assert.False(Flag("walkerRight", "isSpawning") || Flag("walkerLeft", "isSpawning"));
    }

    [Fact]
    public void AnEmptyFunMeterEndsTheDay()
    {
        LogIn();
        // After 35 seconds of work the day is still on. Within the next 6.5 seconds it ends with
        // exactly one alarm, and nothing printed afterwards mentions destroying.
        Run("click playIcon", "wait 35");
        Assert.False(Active("emailGameOver"));
        string alarms = Run("wait 1.5", "wait 5");
        Assert.True(Active("emailGameOver"));
        Assert.Equal("Developer Notes....", Text("subject"));
        Assert.Equal(1, Count(alarms, "sound: alarm"));
        Assert.DoesNotContain("destroying", Run("wait 1"));
    }

    [Fact]
    public void FunWatchedBeforeTheMeterEmptiesIsNotPaidAgain()
    {
        LogIn();
        Rich();
        // The first day equips the second video, whose pintolMod 0 makes watching drain the meter
        // until the day ends. The replay equips the first video and matches
        // TheClockEndsTheLevelAndItsPayIsTaken, so the same 6, 2 and 186 show that the failed
        // day's watching is not counted again.
        Run("click zeyaIcon", "click zeyaWindow(Clone)", "click zeyaWindow(Clone)#1", "click zeyaWindow(Clone)#1", "click playIcon", "wait 18", "right", "wait 40");
        Assert.True(Active("emailGameOver"));
        Run("click emailGameOver", "wait 0.5");
        LogIn();
        Run("click zeyaIcon", "click zeyaWindow(Clone)", "click playIcon", "wait 18", "right", "wait 55");
        Assert.Equal(new[] { "6", "2", "186" }, new[] { Text("funTime2"), Text("workTime"), Text("result") });
    }

    [Fact]
    public void GameOverEmailReplaysTheDayWithoutTheLogo()
    {
        LogIn();
        Run("click playIcon", "wait 37");
        // The game-over email restarts the same day: Day 01 is shown after 0.5 seconds and the
        // login screen 4 seconds later, with no logo step.
        Assert.Contains("sound: officeAmbience", Run("click emailGameOver"));
        Assert.False(Active("emailGameOver"));
        Run("wait 0.5");
        Assert.Equal(new[] { "dayIntro(Clone)" }, Under("monitor"));
        Assert.Equal("Day 01", Text("dayText"));
        Run("wait 4");
        Assert.Equal(new[] { "loginScreen(Clone)" }, Under("monitor"));
        Assert.True(Flag("title", "isTitleIn"));
    }

    [Fact]
    public void TheClockEndsTheLevelAndItsPayIsTaken()
    {
        LogIn();
        // Eighteen seconds of work plus 55 of watching make the 73 seconds that FinishLevel also
        // waits, and by then the clock has ended the level.
        Run("click playIcon", "wait 18", "right", "wait 55");
        Assert.True(Flag("endGameWindow", "isShowingWindow") && Collider("endGameWindow"));
        Assert.Equal(new[] { "6", "2", "186" }, new[] { Text("funTime2"), Text("workTime"), Text("result") });
        // Taking the pay makes the balance 186 and moves to Day 02, with the first day marked and
        // the play icon showing play1.
        Run("click endGameWindow", "wait 5");
        Assert.Equal("186", Text("moneyBalance"));
        Assert.Equal("Day 02", Text("dayText"));
        Assert.True(Active("dayMark0") && Active("date1"));
        Assert.Equal(new Vector3(1, 1, 0), Obj("heartBoard").transform.localScale);
        Assert.Equal("play1", Sprite("playIcon"));
    }

    [Fact]
    public void TheThirdLevelEndsTheGame()
    {
        FinishLevel();
        FinishLevel();
        FinishLevel();
        Assert.True(Active("emailGameOver"));
        Assert.Equal("End of alpha notes...", Text("subject"));
        // Clicking the ending email twice plays the ending song only once.
        Assert.Equal(1, Count(Run("click emailGameOver", "click emailGameOver"), "sound: endingSong"));
    }

    [Fact]
    public void DeskPropsPlayWhenNoLevelRuns()
    {
        // The desk props take no clicks before login and respond once the desktop is up. Two
        // printer clicks play its sound only once.
        Assert.Contains("no click: desktopIcon", Run("wait 1", "click desktopIcon"));
        LogIn();
        Assert.Contains("sound: music", Run("click speaker"));
        Assert.True(Flag("speakerLeft", "isMusicPlaying") && Flag("speakerRight", "isMusicPlaying"));
        Run("click speaker");
        Assert.False(Flag("speakerLeft", "isMusicPlaying") || Flag("speakerRight", "isMusicPlaying"));
        Assert.False(Get<AudioSource>("speaker").isPlaying);
        Assert.Equal(1, Count(Run("click printer", "click printer"), "sound: printerSound"));
        Assert.True(Flag("printer", "isPrinterPlay"));
        Assert.Contains("sound: trophySound", Run("click smile", "click trophy", "click clock", "click blade"));
        Assert.True(Flag("smile", "isScaryPlay") && Active("trophyAnim") && Flag("clock", "isJamMuter") && Flag("blade", "isFalling"));
        // The smile and clock effects last under 1.1 seconds, and the trophy animation lasts
        // between 1.1 and 2.1 seconds.
        Run("wait 1.1");
        Assert.False(Flag("smile", "isScaryPlay") || Flag("clock", "isJamMuter"));
        Assert.True(Active("trophyAnim"));
        Run("wait 1");
        Assert.False(Active("trophyAnim"));
        Assert.Contains("sound: clicked", Run("click desktopIcon"));
        Assert.Contains("no click: desktopIcon", Run("click emailIcon", "click email(Clone)", "click desktopIcon"));
    }

    [Fact]
    public void EscapeQuits()
    {
        Run("wait 1");
        Assert.False(host.Quit);
        Run("esc");
        Assert.True(host.Quit);
    }
}
