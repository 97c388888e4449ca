/*
 * Drives the game from standard input. Main registers the scenes built in code, loads the garage
 * and runs one frame, then hands each input line to Run. Run turns a command into simulated time,
 * touches, mouse swipes, clicks, pointer holds, pause broadcasts or a printed snapshot. A finger
 * set by "touch" or "release" only takes effect on the frames that Wait runs, through the
 * heldTouch field and the two flags that Frame reads and then clears. Show prints the visible
 * hierarchy and the pooled clones in play to the writer given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part of starting the game. Builds the garage scene, then runs one
/// input command a line from standard input; at the end of the input, saves PlayerPrefs.
/// </summary>
public class Program
{
    /// <summary>
    /// Receives the unknown-command and missing-target notices and every line of Show's snapshot;
    /// Main passes Console.Out.
    /// </summary>
    readonly TextWriter output;
    /// <summary>
    /// X position of the finger held down since a "touch" command, or null when no finger is held;
    /// Frame places it at mid-screen height.
    /// </summary>
    float? heldTouch;
    /// <summary>
    /// One-frame flags: Frame reports the held touch as Began or Ended on the next frame it runs,
    /// then clears both, so later frames report Stationary.
    /// </summary>
    bool touchBegan, touchEnded;

    public Program(TextWriter output) { this.output = output; }

    public static void Main()
    {
        Scenes.Register();
        EngineHost.LoadNow("Garage");
        // One frame runs before any command, so the first input line already meets the garage
        // after a frame.
        EngineHost.RunFrame();
        var program = new Program(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null) program.Run(line);
        // Reached when ReadLine returns null at the end of input; prefs changed by the commands
        // are written out once here.
        PlayerPrefs.Save();
    }

    public void Run(string line)
    {
        // Runs of spaces or tabs count as one separator, so a blank line yields no words, and a
        // line whose first word starts with # is ignored.
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // The rest of the line, rejoined with single spaces, is the object name for click, hold
        // and let; e.g. "hold Main Camera" gives "Main Camera".
        string name = words.Length > 1 ? string.Join(" ", words.Skip(1)) : "";
        switch (words[0])
        {
            // wait, touch, drag and mouse take their numbers from fixed word positions, parsed
            // with the invariant culture so a dot is always the decimal point.
            case "wait": Wait(Number(words[1])); break;
            case "touch": heldTouch = Number(words[1]); touchBegan = true; break;
            // A release with no finger held leaves touchEnded false and so does nothing.
            case "release": touchEnded = heldTouch != null; break;
            case "drag": Drag(Number(words[1]), Number(words[2]), false); break;
            case "mouse": Drag(Number(words[1]), Number(words[2]), true); break;
            case "click": Click(name); break;
            case "hold": Pointer(name, true); break;
            case "let": Pointer(name, false); break;
            // Sends OnApplicationPause with true, and foreground with false, as the engine does
            // when the app goes to or comes back from the background.
            case "background": EngineHost.Broadcast("OnApplicationPause", true); break;
            case "foreground": EngineHost.Broadcast("OnApplicationPause", false); break;
            case "show": Show(); break;
            default: output.WriteLine("unknown command: " + line); break;
        }
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static Touch TouchAt(float x, TouchPhase phase)
    {
        // Every touch shares the vertical middle of the screen; only x comes from the command.
        return new Touch { position = new Vector2(x, Screen.height / 2f), phase = phase };
    }

    void Frame()
    {
        // No held finger means an empty touch list for this frame. Phase precedence is Ended over
        // Began over Stationary, so a touch and a release given before the same wait produce one
        // Ended frame and no Began frame.
        if (heldTouch == null) Input.SetTouches();
        else Input.SetTouches(TouchAt(heldTouch.Value, touchEnded ? TouchPhase.Ended : touchBegan ? TouchPhase.Began : TouchPhase.Stationary));
        // The Ended frame is the last one that sees the finger; later frames get no touches.
        if (touchEnded) heldTouch = null;
        touchBegan = touchEnded = false;
        EngineHost.RunFrame();
    }

    void Wait(float seconds)
    {
        // The frame count is seconds divided by EngineHost.FrameTime, rounded to the nearest whole
        // number; zero or negative waits run no frame. E.g. with a FrameTime of 0.02, "wait 0.5"
        // runs 25 frames.
        for (int i = (int)Math.Round(seconds / EngineHost.FrameTime); i > 0; i--) Frame();
    }

    /// <summary>A swipe from x1 to x2 over three frames: down, moved, up.</summary>
    void Drag(float x1, float x2, bool mouse)
    {
        // Frame 0 is at x1 (touch Began, or mouse pressed); frames 1 and 2 are at x2 (Moved, then
        // Ended, or mouse released). RunFrame is called directly, so the held-touch flags that
        // Frame uses are left untouched.
        for (int i = 0; i < 3; i++)
        {
            float x = i == 0 ? x1 : x2;
            if (mouse) Input.SetMouse(new Vector3(x, Screen.height / 2f), i == 0, i == 2);
            else Input.SetTouches(TouchAt(x, new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended }[i]));
            EngineHost.RunFrame();
        }
        // Empties the touch list so the Ended touch is not seen again on the next frame.
        Input.SetTouches();
    }

    void Click(string name)
    {
        // GameObject.Find returns null when no active object has that name, and the
        // null-conditional calls then leave both components null.
        GameObject target = GameObject.Find(name);
        var button = target?.GetComponent<Button>();
        var toggle = target?.GetComponent<Toggle>();
        // An interactable Button is preferred; otherwise an interactable Toggle is flipped; a
        // control that is not interactable is reported as missing.
        if (button != null && button.interactable) button.onClick.Invoke();
        else if (toggle != null && toggle.interactable) toggle.isOn = !toggle.isOn;
        else output.WriteLine("no button to click: " + name);
    }

    void Pointer(string name, bool down)
    {
        // Only an EventTrigger counts, such as the ones Scenes.HeldButton builds for the steering
        // buttons.
        var trigger = GameObject.Find(name)?.GetComponent<EventTrigger>();
        if (trigger == null) output.WriteLine("no button to hold: " + name);
        else if (down) trigger.OnPointerDown(new BaseEventData());
        else trigger.OnPointerUp(new BaseEventData());
    }

    /// <summary>What the screen shows: texts, images, buttons and toggles, one "path: value" a line.</summary>
    void Show()
    {
        // Two decimals and the invariant culture, so the header reads the same on every locale.
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "-- {0:F2} s into the scene --", Time.timeSinceLevelLoad));
        // Only active roots start a walk; clones found under them are skipped there and counted on
        // the in play line instead.
        foreach (GameObject root in EngineHost.Objects.Where(o => o.transform.parent == null && o.activeInHierarchy))
            Show(root.transform, Name(root));
        // Active clones are grouped by name without the (Clone) suffix; e.g. three active
        // Coin(Clone) objects print as "Coin x3".
        var inPlay = EngineHost.Objects.Where(o => o.activeInHierarchy && o.name.EndsWith("(Clone)"))
            .GroupBy(o => Name(o)).Select(g => g.Key + " x" + g.Count()).ToList();
        output.WriteLine("in play: " + (inPlay.Count == 0 ? "nothing" : string.Join(", ", inPlay)));
    }

    static string Name(GameObject go) { return go.name.Replace("(Clone)", ""); }

    void Show(Transform node, string path)
    {
        // A pooled copy and everything below it are left to the in play summary.
        if (node.name.EndsWith("(Clone)")) return;
        foreach (Component c in node.GetComponents<Component>())
        {
            // One line per recognised component, in the order GetComponents returns them. The
            // first matching pattern wins, so a TMP_Text never reaches the Text case, and an
            // Animator with no triggers or an AudioSource that has played nothing prints nothing.
            // Rotation appears only when non-zero; sounds lists the last six played, or all of
            // them when there are fewer.
            string value = c switch
            {
                TMP_Text t => "\"" + t.text + "\"",
                Text t => "\"" + t.text + "\"",
                Image i => "image " + (i.sprite == null ? "none" : i.sprite.name) + string.Format(CultureInfo.InvariantCulture, " fill {0:F2}", i.fillAmount)
                    + (i.transform.rotation.eulerAngles == Vector3.zero ? "" : string.Format(CultureInfo.InvariantCulture, " rotation {0:F1}", i.transform.rotation.eulerAngles.z)),
                ParticleSystem p => string.Format(CultureInfo.InvariantCulture, "particles start speed {0:F3} lifetime {1:F4}", p.main.startSpeed, p.main.startLifetime),
                Button b => b.interactable ? "button" : "button (not interactable)",
                Toggle t => "toggle " + (t.isOn ? "on" : "off"),
                EventTrigger => "held button",
                Animator a when a.triggers.Count > 0 => "animator " + string.Join(", ", a.triggers),
                AudioSource s when s.played.Count > 0 => "sounds " + string.Join(", ", s.played.Skip(s.played.Count - 6)),
                Rocket r => string.Format(CultureInfo.InvariantCulture, "rocket at ({0:F2}, {1:F2}) speed {2:F2} turning {3:F2} fuel {4:F1}/{5:F0} shield {6}/{7}",
                    r.transform.position.x, r.transform.position.y, r.currentSpeed, r.currentTurningSpeed, r.usedFuel, r.maxFuel, r.shield, r.maxShield),
                _ => null
            };
            if (value != null) output.WriteLine(path + ": " + value);
        }
        // Children are walked only when active themselves, and the path grows by the child's own
        // name, e.g. Canvas/Menu/StartButton.
        foreach (Transform child in node)
            if (child.gameObject.activeSelf) Show(child, path + "/" + child.name);
    }
}
