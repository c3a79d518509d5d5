/*
 * Runs the game as a text console without a renderer. Boot sets the data path, the language and
 * the launch flags, registers the scenes and loads scene 0. Main then reads one command per line
 * and hands it to Execute, which acts on the live objects and then advances the game by whole
 * frames of 1/30 s. ShowChanges runs after each frame and prints objects that appear or vanish as
 * + and - lines. The shown dictionary is the state kept between frames, and quitting by command,
 * by end of input or by the game's own request goes through Quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: builds the scenes, runs frames of 1/30 s of game time and passes
/// on the player's commands from standard input. There is no renderer: what is on screen is printed.
/// </summary>
public static class Host
{
    /// <summary>
    /// One frame is 1/30 s of game time; wait converts seconds to frames with it, so wait 2 runs 60
    /// frames.
    /// </summary>
    private const float frameTime = 1f / 30f;
    /// <summary>
    /// Set by --clear-settings in Boot and handed to LoadingController when the Loading scene is
    /// built.
    /// </summary>
    public static bool clearSettings;
    /// <summary>
    /// Each object printed with + and not yet with -, mapped to the name it had when it appeared,
    /// so its - line repeats that name.
    /// </summary>
    private static readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

    public static int Main(string[] args)
    {
        // Invariant culture for new threads and this one, so float.Parse reads 0.5 with a dot and
        // printed numbers use a dot whatever the system locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Boot(args);
        while (true)
        {
            Console.Write("> ");
            string line = Console.ReadLine();
            // End of input behaves like typing quit, so the game still gets its quit message and
            // saves.
            if (line == null)
                line = "quit";
            else if (Console.IsInputRedirected)
                Console.WriteLine(line);
            if (!Execute(line))
                return 0;
        }
    }

    public static void Boot(string[] args)
    {
        // CATSGO_DATA overrides the save location; otherwise it is a CatsGo folder under the local
        // application data folder.
        Application.persistentDataPath = Environment.GetEnvironmentVariable("CATSGO_DATA") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CatsGo");
        // Any LANG starting with ru, such as ru_RU.UTF-8, selects Russian; anything else, or no
        // LANG at all, selects English.
        Application.systemLanguage = (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ru")
            ? SystemLanguage.Russian : SystemLanguage.English;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--clear-settings")
                clearSettings = true;
            else if (args[i] == "--notification" && i + 1 < args.Length)
                LocalNotification.launchNotificationId = int.Parse(args[++i]);
        }
        // Scenes must be registered before index 0, the Loading scene, can be loaded.
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        ShowChanges();
    }

    /// <summary>Runs one command, then its frames; false once the game has quit.</summary>
    public static bool Execute(string line)
    {
        // At most three pieces, so the text of type keeps its spaces: type playerNameField Ann Lee
        // gives the text Ann Lee.
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        // Every command but quit, even an unknown or empty one, is followed by at least one frame
        // so its effects get printed.
        int frames = 1;
        try
        {
            switch (words.Length == 0 ? "" : words[0])
            {
                case "click":
                    // A missing name makes words[1] throw IndexOutOfRangeException, which is
                    // reported below as a bad command.
                    var button = Find<Button>(words[1]);
                    // Find only sees objects active in the hierarchy, so a hidden button is
                    // reported missing and a shown but non-interactable one is reported off.
                    if (button != null && button.interactable)
                        button.onClick.Invoke();
                    else
                        Console.WriteLine(button == null ? "no button " + words[1] : words[1] + " is off");
                    break;
                case "type":
                    var field = Find<InputField>(words[1]);
                    if (field != null)
                        field.text = words.Length > 2 ? words[2] : "";
                    else
                        Console.WriteLine("no input field " + words[1]);
                    break;
                case "down":
                case "up":
                    // Coordinates are screen pixels, the same kind Describe prints after @ for
                    // objects with a collider.
                    Engine.Pointer(words[0] == "down", float.Parse(words[1]), float.Parse(words[2]));
                    break;
                case "wait":
                    // Seconds to frames, at least one: wait 0.5 gives 15 frames, while wait 0.01
                    // rounds to 0 and still runs 1.
                    frames = Math.Max(1, (int)Math.Round(float.Parse(words[1]) / frameTime));
                    break;
                case "screen":
                    PrintScreen();
                    break;
                case "pause":
                case "resume":
                    Engine.Broadcast("OnApplicationPause", words[0] == "pause");
                    break;
                case "quit":
                    Quit();
                    return false;
                case "":
                    break;
                default:
                    Console.WriteLine("commands: click NAME, type NAME TEXT, down X Y, up X Y, wait SECONDS, screen, pause, resume, quit");
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            // Only index and format errors become this message; the frame after it still runs.
            Console.WriteLine("bad command: " + line);
        }
        // A long wait stops early once the game asks to quit during it.
        for (int i = 0; i < frames && !Engine.quitRequested; i++)
        {
            Engine.Frame(frameTime);
            ShowChanges();
        }
        // The game may ask to quit by itself, which ends the loop just as the quit command does.
        if (Engine.quitRequested)
        {
            Quit();
            return false;
        }
        return true;
    }

    private static void Quit()
    {
        // Quit handlers run before the save, so values they write to PlayerPrefs are kept.
        Engine.Broadcast("OnApplicationQuit");
        PlayerPrefs.Save();
        Console.WriteLine("[quit]");
    }

    private static T Find<T>(string name) where T : Component
    {
        // With several active objects of the same name, the first in Engine.Objects order that has
        // a T wins.
        return Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    /// <summary>How an object looks: its text, whether it is a button, how full a bar is, where a tap hits it.</summary>
    private static string Describe(GameObject go)
    {
        // Builds one line such as name [button off]: "text" [fill 46%] @ x y, with only the parts
        // that apply.
        string line = go.name;
        var button = go.GetComponent<Button>();
        if (button != null)
            line += button.interactable ? " [button]" : " [button off]";
        var text = go.GetComponent<Text>();
        if (text != null && !string.IsNullOrEmpty(text.text))
            line += ": \"" + text.text.Replace("\n", "\\n") + "\"";
        var image = go.GetComponent<Image>();
        if (image != null && image.type == Image.Type.Filled)
            line += " [fill " + Math.Round(image.fillAmount * 100) + "%]";
        // Positions come from the first enabled camera on an active object; without one, no
        // position is printed.
        var camera = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        if (go.GetComponent<Collider>() != null && camera != null)
        {
            var point = camera.WorldToScreenPoint(go.transform.position);
            line += " @ " + Math.Round(point.x) + " " + Math.Round(point.y);
        }
        return line;
    }

    private static bool Visible(GameObject go)
    {
        // Only text, buttons, colliders and filled images count for ShowChanges; plain images and
        // empty containers never get + or - lines.
        return go.GetComponent<Text>() != null || go.GetComponent<Button>() != null || go.GetComponent<Collider>() != null
               || go.GetComponent<Image>()?.type == Image.Type.Filled;
    }

    private static void PrintScreen()
    {
        // Starts at every root and prints every active object, not only the ones Visible accepts.
        foreach (var root in Engine.Objects.Where(o => o.transform.parent == null))
            Print(root.transform, 0);
    }

    private static void Print(Transform transform, int depth)
    {
        // An inactive object hides its whole subtree.
        if (!transform.gameObject.activeInHierarchy)
            return;
        Console.WriteLine(new string(' ', depth * 2) + Describe(transform.gameObject));
        foreach (Transform child in transform)
            Print(child, depth + 1);
    }

    /// <summary>In place of a renderer: prints what has appeared on screen and what has gone.</summary>
    private static void ShowChanges()
    {
        var now = Engine.Objects.Where(o => o.activeInHierarchy && Visible(o)).ToList();
        // ToList copies the keys first because the dictionary is changed inside the loop.
        foreach (var gone in shown.Keys.Where(o => !now.Contains(o)).ToList())
        {
            Console.WriteLine("- " + shown[gone]);
            shown.Remove(gone);
        }
        foreach (var go in now.Where(o => !shown.ContainsKey(o)))
        {
            shown[go] = go.name;
            // Describe runs only when an object appears, so later changes to its text or fill show
            // only through screen or after it disappears and comes back.
            Console.WriteLine("+ " + Describe(go));
        }
    }
}
