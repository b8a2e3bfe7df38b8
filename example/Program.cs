// The host's part that the Unity player does: it loads scene 0 and drives frames and input from
// commands typed one a line, until quit, end of input or Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drives the game from typed commands and prints what they report. Main registers the scenes,
/// prints each loaded scene's name and loads build index 0. Run dispatches on the first word. show
/// dumps every object's public state by reflection. wait, key and press advance frames or set
/// input. down, drag and up hand pointer events to an object's handlers. Any other line sends a
/// message to a named object. Commands that act on an object then run a frame through Frame, so the
/// next command sees their effect.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        // Subscribed before the first Load, so the opening scene's name is printed as well.
        Engine.sceneLoaded += name => Console.WriteLine("scene " + name);
        Engine.Load(0);
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
            Console.Write(Run(line));
    }

    /// <summary>
    /// Invariant culture lets 0.5 parse with a dot on any locale; a word that is no number throws.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // Runs one command and returns what it prints.
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line prints nothing and runs no frame.
        if (words.Length == 0) return "";
        switch (words[0])
        {
            case "show":
                return Show();
            case "wait":
                // Seconds become whole frames of the fixed, unscaled FrameTime: wait 1 runs 50
                // frames. A scene loaded by the last of them gets no extra frame, unlike commands
                // that go through Frame.
                for (int frames = (int)Math.Round(Number(words[1]) / Engine.FrameTime); frames > 0 && !Engine.quit; frames--) Engine.Frame();
                return "";
            case "key":
                // The value stays until another key command changes it, so key Horizontal 1 holds
                // for every later frame.
                Engine.SetAxis(words[1], Number(words[2]));
                return "";
            case "press":
                // Runs no frame itself; the button counts as down only during the next frame,
                // which clears it.
                Engine.Press(words[1]);
                return "";
            case "down":
            case "drag":
            case "up":
                var target = Active(words[1]);
                if (target is null) return "no object " + words[1] + "\n";
                // With fewer than two coordinates the position is (0, 0).
                var data = new PointerEventData { position = words.Length > 3 ? new Vector2(Number(words[2]), Number(words[3])) : default };
                foreach (var handler in target.GetComponents<Component>())
                {
                    if (words[0] == "down" && handler is IPointerDownHandler down) down.OnPointerDown(data);
                    if (words[0] == "drag" && handler is IDragHandler drag) drag.OnDrag(data);
                    if (words[0] == "up" && handler is IPointerUpHandler up) up.OnPointerUp(data);
                }
                Frame();
                return "";
        }
        // OBJECT METHOD [ARG]: the longest object name the line starts with, as names may hold spaces.
        var receiver = Engine.Objects.Where(o => o.activeInHierarchy && line.StartsWith(o.name + " "))
            .OrderByDescending(o => o.name.Length).FirstOrDefault();
        if (receiver is null) return "no object in: " + line + "\n";
        var rest = line.Substring(receiver.name.Length).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only the word after the method name is passed, as an int when it parses and as a string
        // otherwise; later words are dropped.
        object arg = rest.Length < 2 ? null : int.TryParse(rest[1], out var n) ? n : rest[1];
        receiver.SendMessage(rest[0], arg);
        Frame();
        return "";
    }

    // One frame, and when it loads a scene, the new scene's first frame too, so that its Start has run.
    static void Frame()
    {
        if (Engine.Frame()) Engine.Frame();
    }

    /// <summary>
    /// Inactive objects are skipped even when their name matches.
    /// </summary>
    static GameObject Active(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

    static string Show()
    {
        var text = new StringBuilder($"timeScale {Time.timeScale} pause {AudioListener.pause} scene {Engine.sceneName}\n");
        foreach (var go in Engine.Objects)
        {
            text.Append(go.name + (go.activeInHierarchy ? " " : " (inactive) ") + go.transform.position + ":");
            foreach (var component in go.GetComponents<Component>())
            {
                // Public instance fields and properties, minus those declared on Component or
                // Object such as transform. A member is kept only when Format gives it text, so
                // other types and nulls drop out.
                var members = component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
                    .Select(m => (m.Name, value: Format(m is FieldInfo f ? f.GetValue(component) : m is PropertyInfo p ? p.GetValue(component) : null)))
                    .Where(m => m.value != null);
                text.Append($" {component.GetType().Name}{{{string.Join(", ", members.Select(m => m.Name + "=" + m.value))}}}");
            }
            text.Append('\n');
        }
        return text.ToString();
    }

    /// <summary>
    /// Floats keep at most three decimals, so 1.23456 prints 1.235 and 2 prints 2. Animator
    /// parameters print as name:True pairs, and a Material prints as its texture offset.
    /// </summary>
    static string Format(object value) => value switch
    {
        float number => number.ToString("0.###", CultureInfo.InvariantCulture),
        string or bool or int or Vector2 or Vector3 => Convert.ToString(value, CultureInfo.InvariantCulture),
        Sprite or AudioClip => ((UnityEngine.Object)value).name,
        System.Collections.Generic.Dictionary<string, bool> parameters => string.Join(" ", parameters.Select(p => p.Key + ":" + p.Value)),
        Material material => "offset " + material.mainTextureOffset,
        _ => null
    };
}
