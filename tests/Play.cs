// Plays the scene that example/ builds through the host's own commands, and reads what the player sees.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected readonly Host host;
    private readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        UnityEngine.Random.InitState(7);
        host = new Host();
    }

    // Runs the commands and returns what they printed.
    protected string Run(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands) host.Run(command);
        return output.ToString().Substring(start);
    }

    // Waits a frame at a time until the condition holds; fails after the given seconds.
    protected void WaitFor(Func<bool> condition, double seconds)
    {
        for (int frame = 0; !condition(); frame++)
        {
            Assert.True(frame < seconds / 0.02, "waited too long");
            Run("wait 0.02");
        }
    }

    // NAME#N as the host takes it, then /CHILD for each step down.
    protected GameObject Obj(string path)
    {
        string[] steps = path.Split('/');
        GameObject obj = host.Find(steps[0]);
        foreach (string child in steps.Skip(1)) obj = obj.transform.Find(child).gameObject;
        return obj;
    }

    protected T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected string Text(string name) => Get<TextMesh>(name).text;
    protected bool Flag(string name, string flag) => Get<Animator>(name).GetBool(flag);
    protected bool Collider(string name) => Get<Collider2D>(name).enabled;
    protected string Sprite(string name) => Get<SpriteRenderer>(name).sprite.name;
    protected bool Active(string name) => Obj(name).activeSelf;

    protected string[] Under(string name)
    {
        Transform parent = Obj(name).transform;
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).name).ToArray();
    }

    protected static int Count(string text, string line) => text.Split('\n').Count(l => l.Trim() == line);

    protected void LogIn() => Run("wait 5", "click login", "wait 1");

    // Plays a level with the video on from the start and takes its pay.
    protected void FinishLevel()
    {
        LogIn();
        Run("click playIcon", "right", "wait 73", "click endGameWindow");
    }

    protected void Rich() => GameManager.that.currentBalance = 1000;

    // The first coworker that comes in during a level.
    protected string Coworker()
    {
        WaitFor(() => Under("spawnRight").Length + Under("spawnLeft").Length > 0, 60);
        return Under("spawnRight").Concat(Under("spawnLeft")).Single();
    }

    // The subjects of the email list's rows, in the order they were made.
    protected string[] Subjects()
    {
        return Enumerable.Range(0, Under("emailList").Length).Select(i => Text("email(Clone)#" + i + "/Subject")).ToArray();
    }

    protected double Y(int row) => Math.Round(Obj("email(Clone)#" + row).transform.localPosition.y, 2);

    protected float Angle(string name)
    {
        float angle = Obj(name).transform.localRotation.eulerAngles.z;
        return angle > 180 ? angle - 360 : angle;
    }
}
