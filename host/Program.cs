// The start: plays the Unity player's part. It loads the Logo level, runs frames at 30 per second and reads commands,
// one a line, from standard input until it ends.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Runs the first frame, then hands each line of standard input to Do; Main returns once
    /// ReadLine gives null at the end of input.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    public static void Start()
    {
        // Register has to come first, because loading a level looks its builder up in
        // Engine.levels, which Register fills.
        Scenes.Register();
        Application.LoadLevel("Logo");
        // A zero-length frame builds the requested level, since the engine loads a pending level
        // at the end of a frame.
        Engine.Frame(0);
    }

    public static void Do(string line)
    {
        // At most two parts, so everything after the command stays whole in arg, spaces included,
        // and object names with spaces still match.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string command = words[0], arg = words.Length > 1 ? words[1] : "";
        try
        {
            switch (command)
            {
                case "click":
                case "press":
                case "release":
                    var go = GameObject.Find(arg);
                    if (go == null)
                    {
                        Console.WriteLine("no active object named " + arg);
                        return;
                    }
                    // press sends only the down event and release only the up event; click sends
                    // both and then OnClick, in the order a real tap gives.
                    if (command != "release") go.SendMessage("OnPress", true);
                    if (command != "press") go.SendMessage("OnPress", false);
                    if (command == "click") go.SendMessage("OnClick", null);
                    // A pressed object stays hovered until a later click, release, touch or
                    // untouch clears it.
                    UICamera.hoveredObject = command == "press" ? go : null;
                    break;
                case "touch":
                case "untouch":
                    UICamera.hoveredObject = null;
                    Input.Set(KeyCode.Mouse0, command == "touch");
                    break;
                case "key":
                    // Case is ignored, as in "key space"; a name that is not a KeyCode throws
                    // ArgumentException and is reported below.
                    Input.Set(Enum.Parse<KeyCode>(arg, true), true);
                    break;
                case "tilt":
                    // The tilt holds until the next tilt command, and no frame is run for it.
                    Input.acceleration = new Vector3(float.Parse(arg, CultureInfo.InvariantCulture), 0, 0);
                    return;
                case "wait":
                    // Seconds become frames of 1/30 s: "wait 1.5" runs 45 frames, while a value
                    // under 1/60 s rounds to none and runs nothing.
                    for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) * 30); i > 0; i--) Engine.Frame(1f / 30);
                    return;
                case "rate":
                    var result = Enum.Parse<MNDialogResult>(arg, true);
                    // The answer reaches the dialog's "complete" listeners as the result's number,
                    // and afterwards the dialog counts as closed whether or not one was open.
                    if (MobileNativeRateUs.open == null) Console.WriteLine("no rate dialog is open");
                    else MobileNativeRateUs.open.dispatch("complete", (int)result);
                    MobileNativeRateUs.open = null;
                    return;
                case "show":
                    Show();
                    return;
                default:
                    Console.WriteLine("unknown command: " + line);
                    return;
            }
            // Only click, press, release, touch, untouch and key get this far and run one frame;
            // every other command returns earlier.
            Engine.Frame(1f / 30);
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            // A bad number or name only prints this and drops the command; other exceptions leave
            // Do, and with it Main.
            Console.WriteLine("cannot read: " + line);
        }
    }

    // The level, every active label's text and slider's value, and the audio playing.
    static void Show()
    {
        Console.WriteLine("level " + Application.loadedLevelName);
        foreach (var go in Engine.All())
        {
            var label = go.GetComponent<UILabel>();
            var slider = go.GetComponent<UISlider>();
            if (label != null) Console.WriteLine("  " + Path(go.transform) + ": " + label.text);
            // Two decimals in invariant culture, so 0.5 always prints as "0.50".
            if (slider != null) Console.WriteLine("  " + Path(go.transform) + ": " + slider.value.ToString("0.00", CultureInfo.InvariantCulture));
            foreach (var audio in go.GetComponents<AudioSource>())
                if (audio.isPlaying) Console.WriteLine("  playing: " + audio.clip.name);
        }
    }

    /// <summary>
    /// Builds the slash-separated name chain from the root down, as in
    /// "GarageUI/lockObj/buyButton".
    /// </summary>
    static string Path(Transform t)
    {
        return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
    }
}
