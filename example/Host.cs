// The host's part: builds the scene, then runs frames of 0.02 s of game time and passes the player's
// commands on to the engine stand-in, as the engine would (shared/scene.md, "The host").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
    private const float FrameLength = 0.02f;
    private readonly GameObject prefabs = Scene.Build();

    public bool Quit => Engine.QuitRequested;

    // NAME or NAME#N: the N-th object of the scene called NAME, in the order they were made, prefabs aside.
    public GameObject Find(string reference)
    {
        int mark = reference.LastIndexOf('#');
        string name = mark < 0 ? reference : reference.Substring(0, mark);
        int index = mark < 0 ? 0 : int.Parse(reference.Substring(mark + 1), CultureInfo.InvariantCulture);
        return Engine.Objects.Where(obj => obj.name == name && !InPrefabs(obj)).ElementAtOrDefault(index);
    }

    public void Run(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "wait":
                double seconds = double.Parse(words[1], CultureInfo.InvariantCulture);
                for (int frame = 0; frame < Math.Round(seconds / FrameLength); frame++) Engine.Frame(FrameLength);
                break;
            case "right":
                Engine.Frame(FrameLength, Engine.PressRightButton);
                break;
            case "esc":
                Engine.Frame(FrameLength, Engine.PressEscape);
                break;
            case "click":
                if (!Found(words[1], out GameObject clicked)) break;
                bool taken = false;
                Engine.Frame(FrameLength, () => taken = Engine.Click(clicked));
                if (!taken) Console.WriteLine("no click: " + words[1]);
                break;
            case "enter":
            case "exit":
                if (Found(words[1], out GameObject trigger) & Found(words[2], out GameObject other))
                {
                    Engine.Frame(FrameLength, () => Engine.Trigger(trigger.GetComponent<Collider2D>(), other.GetComponent<Collider2D>(), words[0] == "enter"));
                }
                break;
            case "look":
                if (Found(words[1], out GameObject looked)) Look(looked, "");
                break;
        }
    }

    private bool InPrefabs(GameObject obj)
    {
        return obj == prefabs || obj.transform.parent != null && InPrefabs(obj.transform.parent.gameObject);
    }

    private bool Found(string reference, out GameObject obj)
    {
        obj = Find(reference);
        if (obj == null) Console.WriteLine("no object: " + reference);
        return obj != null;
    }

    private static void Look(GameObject obj, string indent)
    {
        List<string> parts = new List<string> { indent + obj.name };
        if (!obj.activeSelf) parts.Add("inactive");
        Collider2D collider = obj.GetComponent<Collider2D>();
        if (collider != null) parts.Add("collider=" + (collider.enabled ? "on" : "off"));
        TextMesh text = obj.GetComponent<TextMesh>();
        if (text != null) parts.Add("text=\"" + text.text?.Replace("\n", "\\n") + "\"");
        Sprite sprite = obj.GetComponent<SpriteRenderer>()?.sprite;
        if (sprite != null) parts.Add("sprite=" + sprite.name);
        Animator animator = obj.GetComponent<Animator>();
        if (animator != null) parts.AddRange(animator.bools.Where(pair => pair.Value).Select(pair => pair.Key + "=true"));
        AudioSource audio = obj.GetComponent<AudioSource>();
        if (audio != null) parts.Add("audio=" + (audio.clip?.name ?? "none") + (audio.isPlaying ? " playing" : " stopped"));
        Camera camera = obj.GetComponent<Camera>();
        if (camera != null) parts.Add("size=" + Number(camera.orthographicSize, "F2"));
        Transform place = obj.transform;
        parts.Add("pos=" + Triple(place.localPosition));
        parts.Add("scale=" + Triple(place.localScale));
        float angle = place.localRotation.eulerAngles.z;
        parts.Add("rot=" + Number(angle > 180 ? angle - 360 : angle, "F1"));
        Console.WriteLine(string.Join(" ", parts));
        for (int i = 0; i < place.childCount; i++) Look(place.GetChild(i).gameObject, indent + "  ");
    }

    private static string Triple(Vector3 v)
    {
        return "(" + Number(v.x, "F2") + ", " + Number(v.y, "F2") + ", " + Number(v.z, "F2") + ")";
    }

    // Adding 0.0 turns a rounded -0 into 0.
    private static string Number(float value, string format)
    {
        return (Math.Round(value, format == "F1" ? 1 : 2) + 0.0).ToString(format, CultureInfo.InvariantCulture);
    }
}
