/*
 * Lets a user drive the scripts from typed commands and see the result as text. Run echoes each
 * line, splits it into words and hands it to Carry, which either builds objects and scripts or
 * feeds an event into the static PlayerLoop, GUI and Input state that every script reads. Most
 * commands then run one frame so Start, Update and OnGUI react before Print lists every object the
 * commands made, with its children and the app state. The constructor resets that shared static
 * state, so a Host starts from an empty scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Does Unity's and the camera's part for the scripts in src/: builds the objects a scene would
/// hold from typed commands, creates the scripts by name, runs frames through the player loop in
/// stubs/ and prints what a user would see.
/// </summary>
public class Host
{
    /// <summary>
    /// Used as Time.deltaTime for each frame a command runs after acting, about 0.0167 s.
    /// </summary>
    const float FrameSeconds = 1f / 60;

    /// <summary>
    /// Assembly.GetType needs the full type name, so a script in a namespace must be typed with
    /// that namespace.
    /// </summary>
    static readonly Assembly[] ScriptAssemblies = { typeof(BotonesVocales).Assembly, typeof(PlayVideo).Assembly };

    /// <summary>
    /// Top-level objects in creation order; Print follows this order, and Find returns the first
    /// match, so a later object with a repeated name can't be reached by name.
    /// </summary>
    readonly List<GameObject> roots = new List<GameObject>();
    readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        PlayerLoop.Reset();
    }

    /// <summary>The object of that name made by a command, or null.</summary>
    public GameObject Find(string name)
    {
        return roots.FirstOrDefault(root => root.name == name);
    }

    /// <summary>Echoes the command, carries it out and prints what is on screen.</summary>
    public void Run(string line)
    {
        output.WriteLine("> " + line);
        // A blank line gives no words, so nothing is carried out but the screen is still printed.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The third argument keeps the text after the command word as typed: "tap Play  video"
        // gives "Play  video" with its double space, which tap must match exactly.
        string error = words.Length == 0 ? null : Carry(words[0], words.Skip(1).ToArray(),
            line.Trim().Substring(words[0].Length).Trim());
        if (error != null)
        {
            output.WriteLine(error);
        }
        Print();
    }

    /// <summary>Carries out one command; returns what was wrong with it, or null.</summary>
    string Carry(string command, string[] args, string rest)
    {
        // Looked up for every command, including those whose first argument is not an object.
        GameObject target = args.Length > 0 ? Find(args[0]) : null;
        switch (command)
        {
            case "target":
            case "object":
                if (args.Length < 2)
                {
                    return "usage: " + command + " NAME SCRIPT" + (command == "target" ? " CHILD..." : "...");
                }
                return Build(command == "target", args);
            case "toggle":
                if (args.Length < 3 || (args[^1] != "on" && args[^1] != "off"))
                {
                    return "usage: toggle OBJECT TEXT on|off";
                }
                // The words between the object and on/off become the label: "toggle Menu Auto play
                // on" sets the toggle reading "Auto play" on.
                return target ? SetToggle(target, string.Join(" ", args[1..^1]), args[^1] == "on") : NoObject(args[0]);
            case "status":
                TrackableBehaviour.Status status;
                // Enum.TryParse is case-sensitive here and also accepts a number.
                if (args.Length != 2 || !Enum.TryParse(args[1], out status))
                {
                    return "usage: status NAME NOT_FOUND|DETECTED|TRACKED|EXTENDED_TRACKED";
                }
                if (!target || !target.GetComponent<TrackableBehaviour>())
                {
                    return "no target " + args[0];
                }
                target.GetComponent<TrackableBehaviour>().SetStatus(status);
                break;
            case "tap":
                // Matches what the last frame drew; the tap goes to the button's centre and is
                // taken in the next frame's OnGUI by the first button drawn that contains it.
                DrawnControl button = GUI.Drawn.FirstOrDefault(drawn => drawn.IsButton && drawn.Text.Trim() == rest);
                if (button == null)
                {
                    return "no button reads \"" + rest + "\" on screen";
                }
                PlayerLoop.PendingTap = button.Rect.center;
                break;
            case "press":
            case "release":
                // Only the active descendants of the object are searched, and exactly two
                // arguments are required.
                VirtualButtonBehaviour virtualButton = args.Length == 2 && target
                    ? target.GetComponentsInChildren<VirtualButtonBehaviour>().FirstOrDefault(vb => vb.VirtualButtonName == args[1])
                    : null;
                if (!virtualButton)
                {
                    // "press Card Play" reports "no virtual button Play on Card".
                    return "no virtual button " + string.Join(" on ", args.Reverse());
                }
                if (command == "press")
                {
                    virtualButton.Press();
                }
                else
                {
                    virtualButton.Release();
                }
                break;
            case "key":
                KeyCode key;
                if (args.Length != 1 || !Enum.TryParse(args[0], out key))
                {
                    return "unknown key " + rest;
                }
                // The key is down for exactly this frame; its release is queued for the frame run
                // after the switch, so a script sees GetKeyDown and then GetKeyUp one frame apart.
                PlayerLoop.Key(key, true);
                PlayerLoop.RunFrame(FrameSeconds);
                PlayerLoop.Key(key, false);
                break;
            case "call":
                if (args.Length != 2)
                {
                    return "usage: call OBJECT METHOD";
                }
                return target ? Call(target, args[1]) : NoObject(args[0]);
            case "frames":
                int count;
                float seconds;
                // Invariant culture makes "0.5" read the same on any locale; a count of zero or
                // less runs no frames.
                if (args.Length != 2 || !int.TryParse(args[0], out count) || !float.TryParse(args[1],
                    System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                {
                    return "usage: frames N SECONDS";
                }
                for (int i = 0; i < count; i++)
                {
                    PlayerLoop.RunFrame(seconds);
                }
                // Returns instead of breaking so no extra frame follows the counted ones.
                return null;
            default:
                return "unknown command " + command;
        }
        // Commands that break out of the switch end here, letting scripts react before the screen
        // is printed.
        PlayerLoop.RunFrame(FrameSeconds);
        return null;
    }

    static string NoObject(string name)
    {
        return "no object " + name;
    }

    /// <summary>A target (TrackableBehaviour, one script, children) or an object with scripts.</summary>
    string Build(bool isTarget, string[] args)
    {
        // The object is kept even when a script name is unknown; the errors are reported
        // afterwards.
        GameObject root = new GameObject(args[0]);
        roots.Add(root);
        List<string> errors = new List<string>();
        if (isTarget)
        {
            root.AddComponent<TrackableBehaviour>().TrackableName = args[0];
        }
        // A target takes only its first script and treats the rest as children; "target Card
        // Handler video:Movie button:Play" adds Handler and two children.
        foreach (string scriptName in isTarget ? args[1..2] : args[1..])
        {
            // A type that exists but does not derive from MonoBehaviour is reported as unknown.
            Type type = ScriptAssemblies.Select(assembly => assembly.GetType(scriptName))
                .FirstOrDefault(found => found != null && found.IsSubclassOf(typeof(MonoBehaviour)));
            if (type == null)
            {
                errors.Add("unknown script " + scriptName);
            }
            else
            {
                root.AddComponent(type);
            }
        }
        foreach (string childName in isTarget ? args[2..] : new string[0])
        {
            // "video:Movie" gives kind video and name Movie; a plain "Frame" gives only a named
            // child with Renderer and Collider, and an unknown kind is ignored the same way.
            string[] parts = childName.Split(':', 2);
            GameObject child = new GameObject(parts[^1]);
            child.transform.SetParent(root.transform);
            child.AddComponent<Renderer>();
            child.AddComponent<Collider>();
            if (parts[0] == "video" && parts.Length == 2)
            {
                child.AddComponent<VideoPlaybackBehaviour>().AutoPlay = true;
            }
            else if (parts[0] == "button" && parts.Length == 2)
            {
                child.AddComponent<VirtualButtonBehaviour>().VirtualButtonName = parts[1];
            }
        }
        // Lets the new scripts' Start run before the first print.
        PlayerLoop.RunFrame(FrameSeconds);
        return errors.Count > 0 ? string.Join("\n", errors) : null;
    }

    /// <summary>Sets the toggle under root whose Text reads text, made if there is none yet.</summary>
    static string SetToggle(GameObject root, string text, bool isOn)
    {
        // Only descends into active children, so a toggle under an inactive object is not found
        // and a new one is made.
        Toggle toggle = root.GetComponentsInChildren<Toggle>().FirstOrDefault(found => found.GetComponentInChildren<Text>().text == text);
        if (!toggle)
        {
            // Built as a toggle with a Text child, the shape MenuOptions.FindUISelectableWithText
            // looks for.
            GameObject control = new GameObject(text);
            control.transform.SetParent(root.transform);
            toggle = control.AddComponent<Toggle>();
            GameObject label = new GameObject("Text");
            label.transform.SetParent(control.transform);
            label.AddComponent<Text>().text = text;
        }
        // Nothing is notified; scripts see the change only when they read isOn during the frame.
        toggle.isOn = isOn;
        PlayerLoop.RunFrame(FrameSeconds);
        return null;
    }

    /// <summary>Calls a public method of a script on root, as a UI button's On Click does.</summary>
    static string Call(GameObject root, string methodName)
    {
        // The first script, on the object or an active descendant, that has a public parameterless
        // instance method of that name wins.
        foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>())
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
            if (method != null)
            {
                try
                {
                    method.Invoke(script, null);
                }
                catch (TargetInvocationException e)
                {
                    // A throwing method is logged rather than reported as a command error, and the
                    // frame still runs.
                    Debug.Log(script.GetType().Name + "." + methodName + ": " + e.InnerException.GetType().Name
                        + ": " + e.InnerException.Message);
                }
                PlayerLoop.RunFrame(FrameSeconds);
                return null;
            }
        }
        // No frame runs when no script has the method.
        return "no public method " + methodName + " on " + root.name;
    }

    void Print()
    {
        foreach (GameObject root in roots)
        {
            TrackableBehaviour trackable = root.GetComponent<TrackableBehaviour>();
            MenuOptions menu = root.GetComponent<MenuOptions>();
            // Prints, for example, "Card: TRACKED, menu open".
            output.WriteLine(root.name + (trackable ? ": " + trackable.CurrentStatus : "")
                + (menu ? (menu.IsClosed ? ", menu closed" : ", menu open") : ""));
            // Labels come before buttons, and only controls drawn by scripts on the root itself
            // are listed.
            foreach (bool isButton in new[] { false, true })
            {
                string[] texts = GUI.Drawn.Where(drawn => drawn.IsButton == isButton && drawn.Owner && drawn.Owner.gameObject == root)
                    .Select(drawn => drawn.Text.Trim()).ToArray();
                if (texts.Length > 0)
                {
                    output.WriteLine((isButton ? "  buttons: " : "  label: ") + string.Join(" | ", texts));
                }
            }
            // Only direct children are described, whether active or not.
            foreach (Transform child in root.transform)
            {
                output.WriteLine("  " + Describe(child.gameObject));
            }
        }
        output.WriteLine("app: scene " + (UnityEngine.SceneManagement.SceneManager.RequestedScene ?? "-")
            + ", " + (Application.QuitRequested ? "asked to quit" : "running") + ", orientation " + Screen.orientation);
    }

    static string Describe(GameObject child)
    {
        string text = child.name + ": " + (child.activeSelf ? "active" : "inactive");
        Renderer renderer = child.GetComponent<Renderer>();
        if (renderer)
        {
            text += renderer.enabled ? ", renders" : ", hidden";
        }
        VideoPlaybackBehaviour video = child.GetComponent<VideoPlaybackBehaviour>();
        if (video)
        {
            // Position is shown with two decimals; "fullscreen" appears only while playing after a
            // fullscreen Play.
            text += ", video " + video.CurrentState + " at " + video.VideoPlayer.GetCurrentPosition().ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                + " s" + (video.VideoPlayer.IsFullscreen && video.CurrentState == VideoPlayerHelper.MediaState.PLAYING ? ", fullscreen" : "") + (video.IsBusyIconShown ? ", busy icon" : "");
        }
        Toggle toggle = child.GetComponent<Toggle>();
        if (toggle)
        {
            text += ", toggle " + (toggle.isOn ? "on" : "off");
        }
        return text;
    }
}
