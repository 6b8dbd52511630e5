// The console host: it does Unity's part for the game and no more. It starts the objects that live
// across scenes, loads the first screen, then reads commands from standard input, one a line, with
// a frame of 1/30 s after each. The end of input is the player closing the game.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assets.Scripts.Entity;

public static class Host
{
    /// <summary>
    /// Every frame the host runs is this long, so `wait` is counted in frames of 1/30 s rather than
    /// in real time.
    /// </summary>
    public const float Frame = 1f / 30f;

    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
        // This is skipped when the game has already quit, so this loop calls Application.Quit at
        // most once.
        if (!Engine.quit) Application.Quit();
    }

    /// <summary>Starts the game afresh, as the player opening it.</summary>
    public static void Start()
    {
        // Reset drops every object, asset and scene first, so Start can be called again to begin a
        // fresh game in the same process.
        Engine.Reset();
        Application.platform = RuntimePlatform.Android;
        Application.persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FruitGame");
        Directory.CreateDirectory(Application.persistentDataPath);
        Scenes.Register();
        // This frame runs before the menu loads, so the cross-scene objects made in
        // Scenes.Register get Awake and Start. The frame after the load does the same for the
        // menu's objects.
        Engine.RunFrame(Frame);
        SceneManager.LoadScene(SenceName.MenuSreen.ToString());
        Engine.RunFrame(Frame);
    }

    /// <summary>Runs one command, then a frame (wait runs frames for its seconds).</summary>
    public static void Run(string command)
    {
        // The line splits at the first space only. For example, "send Player Hit 3" gives "send"
        // and "Player Hit 3". A blank line gives "", which the empty case ignores.
        string[] words = command.Trim().Split(new[] { ' ' }, 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "load":
                SceneManager.LoadScene(rest);
                break;
            case "click":
                // A button matches by its object name or by the text of its first child Text. If
                // several match, the first in FindObjectsOfType order wins.
                Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == rest || Label(b) == rest);
                if (button == null) Console.WriteLine("No button " + rest);
                else button.onClick.Invoke();
                break;
            case "key":
                // Enum.Parse is case-sensitive here and throws on a name that is not a KeyCode.
                Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
                break;
            case "wait":
                // For "wait 1", t starts at one Frame and frames run while t < 1: about 29 here,
                // plus the frame every command gets at the end. The invariant culture makes "0.5"
                // parse with a dot in any locale.
                for (float t = Frame; t < float.Parse(rest, CultureInfo.InvariantCulture) && !Engine.quit; t += Frame) Engine.RunFrame(Frame);
                break;
            case "send":
                string[] parts = rest.Split(new[] { ' ' }, 3);
                GameObject target = GameObject.Find(parts[0]);
                if (target == null) Console.WriteLine("No object " + parts[0]);
                else target.SendMessage(parts[1], parts.Length > 2 ? Argument(parts[2]) : null);
                break;
            case "show":
                foreach (GameObject root in Engine.Roots()) Show(root.transform, 0);
                break;
            case "":
                break;
            default:
                Console.WriteLine("Unknown command " + words[0]);
                break;
        }
        // Every command, even an unknown or failed one, is followed by one frame unless the game
        // has quit.
        if (!Engine.quit) Engine.RunFrame(Frame);
    }

    private static string Label(Button button)
    {
        Text text = button.GetComponentInChildren<Text>();
        return text == null ? null : text.text;
    }

    private static object Argument(string text)
    {
        int number;
        bool flag;
        // An int is tried before a bool: "12" gives 12, "true" or "False" gives a bool, and
        // anything else stays a string.
        if (int.TryParse(text, out number)) return number;
        if (bool.TryParse(text, out flag)) return flag;
        return text;
    }

    private static void Show(Transform t, int depth)
    {
        // Only activeSelf is checked, because an inactive parent has already stopped the
        // recursion. An object scaled to zero, such as the save-me dialog before it scales in, is
        // hidden along with its children.
        if (!t.gameObject.activeSelf || t.localScale.Equals(Vector3.zero)) return;
        Text text = t.GetComponent<Text>();
        Image image = t.GetComponent<Image>();
        SpriteRenderer spriteRenderer = t.GetComponent<SpriteRenderer>();
        // An Image's sprite takes precedence over a SpriteRenderer's when an object has both.
        Sprite sprite = image != null ? image.sprite : spriteRenderer != null ? spriteRenderer.sprite : null;
        WebViewObject webView = t.GetComponent<WebViewObject>();
        // Each line is indented two spaces per depth, then shows the name, "text", [sprite] and
        // <url> of a visible web view. For example, the menu's Back button prints its child as
        // `Text "Back"`.
        Console.WriteLine(new string(' ', depth * 2) + t.name + (text != null ? " \"" + text.text + "\"" : "") + (sprite != null ? " [" + sprite.name + "]" : "")
            + (webView != null && webView.visible ? " <" + webView.url + ">" : ""));
        for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), depth + 1);
    }
}
