// The rules that the jobs rest on: the email list per level, the shop's one equipped video, the fun
// meter per pintolMod, when hearts come, the game-over text and the day's number.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void EachLevelPutsItsEmailsAboveTheOlderOnesAndScrollsToItsLastRow()
    {
        // After one level, level 2's emails sit above the three older ones. The list opens at its
        // top, so up is refused. With five rows one down click is allowed, moving row 4 from 0.67
        // - 4 × 0.43 = -1.05 to -0.62.
        FinishLevel();
        LogIn();
        Run("click emailIcon");
        Assert.Equal(new[] { "Your first job !!!", "Avoid it...", "Welcome to N,S,F&W", "You can do it!!", "How to use Cherry" }, Subjects());
        Assert.True(Active("email(Clone)#0/red") && Active("email(Clone)#1/green"));
        Assert.Equal(new[] { "L", "E" }, new[] { Text("email(Clone)#0/text"), Text("email(Clone)#1/text") });
        Assert.Contains("sound: tetot", Run("click upEmail"));
        Run("enter emailGuardian email(Clone)#0");
        Assert.Contains("sound: clicked", Run("click downEmail"));
        Assert.Equal(-0.62, Y(4));
        // The row locked by emailGuardian gets its collider back once the list scrolls.
        Assert.True(Collider("email(Clone)#0"));
        Assert.Contains("sound: tetot", Run("click downEmail"));

        FinishLevel();
        LogIn();
        Run("click emailIcon");
        // After two levels, level 3's emails lead and the list again opens at its rest heights.
        Assert.Equal(new[] { "Check the budget", "Follow your plan", "Your first job !!!" }, Subjects().Take(3));
        Assert.Equal(new[] { 0.67, 0.24, -0.19 }, new[] { Y(0), Y(1), Y(2) });
        Assert.True(Active("email(Clone)#0/red") && Active("email(Clone)#1/green"));
        Assert.Equal(new[] { "L", "I" }, new[] { Text("email(Clone)#0/text"), Text("email(Clone)#1/text") });
    }

    [Fact]
    public void OnlyOneVideoIsEquippedAtATime()
    {
        LogIn();
        Rich();
        // The clicks buy and equip video 0, then buy and equip video 1, so equipBool marks only
        // slot 1. Re-equipping video 0 moves the mark back, and paging away and back keeps it. Two
        // buys at 31 leave 1000 - 62 = 938.
        Run("click zeyaIcon", "click zeyaWindow(Clone)", "click zeyaWindow(Clone)", "click zeyaWindow(Clone)#1", "click zeyaWindow(Clone)#1");
        Assert.False(Active("equipped"));
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, 8).Where(i => GameManager.that.equipBool[i]));
        Run("click zeyaWindow(Clone)");
        Assert.True(Active("equipped"));
        Assert.False(Active("equipped#1"));
        Assert.Equal((0, 0, 1), (GameManager.that.equippedVideo, GameManager.that.heartMod, GameManager.that.pintolMod));
        Run("click zeyaRight", "click zeyaLeft");
        Assert.True(Active("equipped"));
        Assert.False(Active("equipped#1"));
        Assert.Equal(new[] { "USE", "USE" }, new[] { Text("buyAndUse"), Text("buyAndUse#1") });
        Assert.Equal(938, GameManager.that.currentBalance);
    }

    [Theory]
    [InlineData(0, -1)]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    public void WatchingMovesTheMeterAsPintolModSays(int pintolMod, int modifier)
    {
        LogIn();
        Run("click playIcon", "wait 18");
        // pintolMod is set after 18 seconds of work, before watching starts. The meter then moves
        // 100 / 72 per second times the modifier, so pintolMod 1 gives 100 / 72 × 5 × 2 ≈ 13.89,
        // and the clip's w moves 0.0255 × 5 × 2 = 0.255.
        GameManager.that.pintolMod = pintolMod;
        float meter = funScale.that.percentage, clip = Clip();
        Run("right", "wait 4.98");
        Assert.InRange(funScale.that.percentage - meter, 100 / 72f * 5 * modifier - 0.01, 100 / 72f * 5 * modifier + 0.01);
        Assert.InRange(Clip() - clip, 0.0255 * 5 * modifier - 0.001, 0.0255 * 5 * modifier + 0.001);
    }

    [Fact]
    public void AVideoWithoutHeartsBringsNone()
    {
        LogIn();
        Rich();
        // Equipping video 0 sets heartMod 0, so 10 seconds of watching bring no hearts.
        Run("click zeyaIcon", "click zeyaWindow(Clone)", "click zeyaWindow(Clone)", "click playIcon", "right", "wait 10");
        Assert.Equal(0, GameManager.that.heartMod);
        Assert.Empty(Under("heartParent"));
    }

    [Fact]
    public void GameOverTextPutsTheLastLevelBeforeTheMeter()
    {
        Run("wait 1");
        // At level 3 the ending subject wins even with an empty meter. Otherwise the subject may
        // be any one of three.
        GameManager.that.currentLevel = 3;
        funScale.that.percentage = 0;
        emailGameOver.that.showGameOverEmail();
        Assert.Equal("End of alpha notes...", Text("subject"));
        GameManager.that.currentLevel = 1;
        funScale.that.percentage = 50;
        emailGameOver.that.showGameOverEmail();
        Assert.Contains(Text("subject"), new[] { "They saw you !!!", "HRD Notifications", "I like it" });
    }

    [Fact]
    public void DayTextPadsDaysBelowTenAndMarksThePastDays()
    {
        Run("wait 1");
        // The day is the level plus one, padded to two digits. Level 2 gives Day 03 with two day
        // marks, and level 9 gives Day 10.
        GameManager.that.currentLevel = 2;
        dayText.that.refreshDay();
        Assert.Equal("Day 03", Text("dayText"));
        Assert.True(Active("dayMark0") && Active("dayMark1"));
        GameManager.that.currentLevel = 9;
        dayText.that.refreshDay();
        Assert.Equal("Day 10", Text("dayText"));
    }

    private float Clip() => Get<SpriteRenderer>("funScale").material.GetVector("_Clipping").w;
}
