// The host's part: loads the game's scene in the stand-in engine and plays it from typed commands,
// one per line, as the example's standard input or a test gives them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// One frame's length in seconds; every command advances time in whole frames of it, so wait 1
    /// runs 50 frames.
    /// </summary>
    public const float Frame = 0.02f;
    static readonly string[] Keys = { "up", "down", "left", "right" };
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        Load();
    }

    /// <summary>
    /// Clears before building, so reload starts a fresh scene while PlayerPrefs and static fields
    /// such as the gold balance carry over.
    /// </summary>
    static void Load()
    {
        Engine.Clear();
        GameScene.Build();
        Engine.Load();
    }

    public void Wait(float seconds)
    {
        // Rounds to whole frames with Math.Round's default to-even rule: 0.05 s gives 2.5, so 2
        // frames; 0.01 s gives no frames.
        for (int i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
    }

    /// <summary>A touch that begins, and ends dx, dy pixels away the given seconds later.</summary>
    public void Swipe(float dx, float dy, float seconds)
    {
        var from = new Vector2(400f, 300f);
        Input.SetTouch(TouchPhase.Began, from);
        Engine.Step(Frame);
        // At 0.1 s this gives 4 Stationary frames between the Began and Ended frames, 6 frames in
        // all; any length still gets the Began and Ended frames.
        for (int i = (int)Math.Round(seconds / Frame) - 1; i > 0; i--)
        {
            Input.SetTouch(TouchPhase.Stationary, from);
            Engine.Step(Frame);
        }
        Input.SetTouch(TouchPhase.Ended, new Vector2(from.x + dx, from.y + dy));
        Engine.Step(Frame);
    }

    /// <summary>Runs one command line; what it shows goes to the output. A name with a space is
    /// given in double quotes.</summary>
    public void Do(string line)
    {
        // Words are either quoted runs without their quotes or runs of non-space: show "Main
        // Camera" Player gives show, Main Camera and Player.
        string[] w = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (w.Length == 0) return;
        try
        {
            // A wrong word count fails the when guard and falls to unknown command; show with no
            // names prints the statics instead.
            switch (w[0])
            {
                case "wait" when w.Length == 2: Wait(Number(w[1])); break;
                case "key" when w.Length == 2 && Keys.Contains(w[1]): Input.Press(w[1]); Engine.Step(Frame); break;
                case "swipe" when w.Length == 3: Swipe(Number(w[1]), Number(w[2]), 0.1f); break;
                case "click" when w.Length == 2: Click(w[1]); Engine.Step(Frame); break;
                case "send" when w.Length == 3 || w.Length == 4: Send(w[1], w[2], w.Length == 4 ? w[3] : null); break;
                case "show" when w.Length == 1:
                    output.WriteLine($"gold {GoldScript.gold}, count {KrentantysAkmenys.count}, map {MapPasirinkimas.map}, skin {SkinPasirinkimas.skin}, time {Time.time.ToString("0.00", CultureInfo.InvariantCulture)}");
                    break;
                case "show": foreach (string name in w.Skip(1)) Show(name); break;
                case "prefs": foreach (var p in PlayerPrefs.All) output.WriteLine(p.Key + "=" + Format(p.Value)); break;
                case "reload": Load(); break;
                default: output.WriteLine("unknown command: " + line); break;
            }
        }
        catch (FormatException)
        {
            output.WriteLine("not a number in: " + line);
        }
    }

    /// <summary>
    /// Invariant culture, so 0.5 parses the same under any locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Floats keep up to two decimals: 1.234 prints 1.23 and 2 prints 2.
    /// </summary>
    static string Format(object value) => value is float f ? f.ToString("0.##", CultureInfo.InvariantCulture) : value.ToString();

    GameObject Active(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) output.WriteLine("no active object " + name);
        return go;
    }

    void Click(string name)
    {
        GameObject go = Active(name);
        if (go == null) return;
        Button button = go.GetComponent<Button>();
        if (button == null) { output.WriteLine(name + " has no button"); return; }
        // An exception from the click's listeners is reported like a script's, and the session
        // goes on.
        try
        {
            if (!button.Click()) output.WriteLine(name + "'s button is off");
        }
        catch (Exception e)
        {
            Engine.Report(e);
        }
    }

    void Send(string name, string message, string otherName)
    {
        GameObject target = Active(name);
        if (target == null) return;
        if (otherName == null) { target.SendMessage(message); return; }
        GameObject other = Active(otherName);
        if (other == null) return;
        // OnCollision messages get a Collision built from the other object; any other message gets
        // the other object's Collider.
        if (message.StartsWith("OnCollision")) target.SendMessage(message, new Collision(other));
        else target.SendMessage(message, other.GetComponent<Collider>());
    }

    void Show(string name)
    {
        // Unlike click and send, show finds inactive objects too, though not prefabs.
        GameObject go = Engine.FindInScene(name);
        if (go == null) { output.WriteLine("no object " + name); return; }
        var parts = go.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name + (On(c) ? " on" : " off"));
        Text text = go.GetComponent<Text>();
        output.WriteLine($"{name}: {(go.activeInHierarchy ? "active" : "inactive")} at {go.transform.position}, facing {go.transform.rotation.Yaw}"
            + string.Concat(parts.Select(p => "; " + p)) + (text != null ? $"; text \"{text.text}\"" : ""));
    }

    /// <summary>
    /// Components with no enabled flag here always show as on.
    /// </summary>
    static bool On(Component c) => c switch
    {
        Behaviour b => b.enabled,
        Collider col => col.enabled,
        Renderer r => r.enabled,
        _ => true,
    };
}
