// Plays the engine's part: builds the scenes that the scripts expect, runs one frame per line of
// input, hands on the clicks and physics events, and prints what the UI shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// A word counts as a held button only when it stands alone with no '=', e.g. "Fire1"; the
    /// button stays held only while each line repeats it.
    /// </summary>
    private static readonly string[] buttons = { "Q", "E", "H", "Fire1", "Fire2", "Jump" };
    /// <summary>
    /// Axis names contain spaces, so input writes them with underscores: "Mouse_X=45" becomes the
    /// axis "Mouse X" with value 45.
    /// </summary>
    private static readonly string[] axisNames = { "Vertical", "Horizontal", "Mouse X", "Mouse Y" };
    private static readonly string[] touches = { "enter", "exit", "hit" };
    /// <summary>
    /// The last text printed for each Text, so a frame prints a label only when its text has
    /// changed since then.
    /// </summary>
    private readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
    /// <summary>
    /// Build index of the scene whose objects were last built; Frame compares it with the active
    /// scene to notice a load made by a script.
    /// </summary>
    private int builtScene;

    public Game()
    {
        Time.deltaTime = 0.02f;
        // Statics outlive a Game, so a quit left over from an earlier game, as happens in the
        // tests, would otherwise end this one at once.
        Application.quitRequested = false;
        // Clears the held buttons, so the first frame's buttons count as newly pressed rather than
        // as held over from an earlier game.
        Input.SetFrame(new string[0], new Dictionary<string, float>());
        SceneManager.LoadScene(0);
        BuildActiveScene();
    }

    public static void Main()
    {
        Game game = new Game();
        string line;
        // Stops at the end of input or once a frame reports that the game has quit.
        while ((line = Console.ReadLine()) != null && game.Frame(line))
        {
        }
    }

    // Runs one frame; false once the game has ended.
    public bool Frame(string line)
    {
        List<string> held = new List<string>();
        Dictionary<string, float> axes = new Dictionary<string, float>();
        List<string[]> happened = new List<string[]>();
        List<string> showing = new List<string>();
        // Reset for every line, so aiming lasts only for the line that names the object.
        Physics.cursorOver = null;
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] pair = word.Split('=', 2);
            string axis = pair[0].Replace('_', ' ');
            if (pair.Length == 1 && buttons.Contains(word))
            {
                held.Add(word);
            }
            else if (pair.Length == 2 && axisNames.Contains(axis) && float.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
            {
                // If an axis appears twice, the last value wins; a value that does not parse falls
                // through to the unknown-word branch.
                axes[axis] = value;
            }
            else if (pair.Length == 2 && pair[0] == "aim")
            {
                // An unknown name leaves null here, so rays hit nothing this frame.
                Physics.cursorOver = Named(pair[1]);
            }
            else if (pair.Length == 2 && pair[0] == "show")
            {
                showing.Add(pair[1]);
            }
            else if (pair.Length == 2 && touches.Contains(pair[0]))
            {
                happened.Add(pair);
            }
            else if (word == "PlayGame" || word == "QuitGame")
            {
                // The menu buttons become messages sent to the MainMenu object, through HandOn's
                // default case.
                happened.Add(new[] { word, "MainMenu" });
            }
            else
            {
                Console.WriteLine($"unknown word: {word}");
            }
        }
        // Input is set before events and updates, so scripts see this line's buttons, and the
        // previous line's buttons become the ones held before.
        Input.SetFrame(held, axes);
        foreach (string[] e in happened)
        {
            // A missing object throws inside Run, so the error is printed and the remaining events
            // still run.
            Run(() => HandOn(e[0], Named(e[1]) ?? throw new ArgumentException($"no object {e[1]}")));
        }
        // A snapshot: objects made or loaded during updates wait for the next frame, and the list
        // can change without breaking the loop.
        foreach (GameObject o in SceneManager.objects.ToArray())
        {
            // Checked at each object's turn, so an object switched off earlier in this loop is
            // skipped.
            if (o.activeSelf)
            {
                Run(() => o.SendMessage("Update"));
            }
        }
        foreach (KeyValuePair<Text, string> text in shown.ToArray())
        {
            if (text.Key.text != text.Value)
            {
                Console.WriteLine($"{text.Key.name}: {text.Key.text}");
                shown[text.Key] = text.Key.text;
            }
        }
        foreach (string name in showing)
        {
            Show(name);
        }
        // A script loaded another scene during this frame, which emptied the object list, so the
        // new scene is built and started now.
        if (SceneManager.GetActiveScene().buildIndex != builtScene)
        {
            BuildActiveScene();
        }
        return !Application.quitRequested;
    }

    private static void HandOn(string kind, GameObject target)
    {
        // Find returns only active objects, so in the menu scene player is null and an enter or
        // exit fails inside Run.
        GameObject player = GameObject.Find("Player");
        GameObject oven = GameObject.Find("17211_Hot_air_oven_v1");
        switch (kind)
        {
            case "enter":
            case "exit":
                string method = kind == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                // Both sides get the trigger, each with a collider that wraps the other object.
                player.SendMessage(method, new Collider { gameObject = target });
                target.SendMessage(method, new Collider { gameObject = player });
                break;
            case "hit":
                // hit means the target struck the oven: the oven and the target each get
                // OnCollisionEnter with the other.
                oven.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
                target.SendMessage("OnCollisionEnter", new Collision { gameObject = oven });
                break;
            default:
                target.SendMessage(kind);
                break;
        }
    }

    // An exception thrown by a script is printed, as in Unity's console, and the frame goes on.
    private static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // SendMessage calls through reflection, which wraps a script's exception; the inner
            // one is printed so the script's own type and message show.
            Exception cause = e.InnerException ?? e;
            Console.WriteLine($"{cause.GetType().Name}: {cause.Message}");
        }
    }

    // The object of that name, or with _ for a space, an active one first.
    private static GameObject Named(string name)
    {
        // OrderBy keeps the order among equals, so the earliest-made active match wins, then the
        // earliest inactive one; the result is null when nothing matches.
        return SceneManager.objects.OrderBy(o => !o.activeSelf).FirstOrDefault(o => o.name == name || o.name == name.Replace('_', ' '));
    }

    private static void Show(string name)
    {
        GameObject o = Named(name);
        if (o == null)
        {
            Console.WriteLine($"no object {name}");
            return;
        }
        Transform t = o.transform;
        IEnumerable<string> children = Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject.name);
        // Position is in world space; rotation is the object's own.
        Console.WriteLine($"{o.name}: position {t.position} rotation {t.localEulerAngles} parent {t.parent?.gameObject.name ?? "none"} active {o.activeSelf} children [{string.Join(", ", children)}]");
    }

    private void BuildActiveScene()
    {
        // Recorded first, so if a Start call loads another scene, the next Frame sees the mismatch
        // and builds again.
        builtScene = SceneManager.GetActiveScene().buildIndex;
        // Index 0 holds only the menu and index 1 the lab; any other index builds no objects.
        if (builtScene == 0)
        {
            Make("MainMenu").AddComponent<MainMenu>();
        }
        if (builtScene == 1)
        {
            BuildLab();
        }
        // Texts are captured before Start runs, so a text that Start sets is printed at the end of
        // the next frame.
        shown.Clear();
        foreach (Text text in SceneManager.objects.Select(o => o.GetComponent<Text>()).Where(t => t != null))
        {
            shown[text] = text.text;
        }
        // Start goes to every object in the snapshot, inactive ones included, and only after all
        // objects exist, so the references set in BuildLab are in place.
        foreach (GameObject o in SceneManager.objects.ToArray())
        {
            Run(() => o.SendMessage("Start"));
        }
    }

    private static void BuildLab()
    {
        Text handText = Make("HandText").AddComponent<Text>();
        Text ovenText = Make("OvenText").AddComponent<Text>();
        ovenText.text = "Внутри печки сейчас:";
        Text buttonText = Make("ButtonText").AddComponent<Text>();
        // The help panels start switched off, so GameObject.Find sees one only after Openhelp
        // turns it on.
        GameObject[] help = { Make("Help0"), Make("Help1"), Make("Help2") };
        foreach (GameObject panel in help)
        {
            panel.SetActive(false);
        }

        GameObject player = Make("Player");
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.controller = player.AddComponent<CharacterController>();
        // The ground check sits at the player's feet, where the floor test compares its height
        // with y = 0.
        movement.groundCheck = Make("GroundCheck", player.transform).transform;
        Openhelp openhelp = player.AddComponent<Openhelp>();
        openhelp.help0 = help[0];
        openhelp.help1 = help[1];
        openhelp.help2 = help[2];
        // The camera hangs under the player at eye height, so the player's turn carries the
        // camera, and the camera's own pitch is added on top.
        GameObject camera = Make("Camera", player.transform, 0f, 1.6f, 0f);
        // Camera.main finds the camera by this tag.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<MouseLook>().playerBody = player.transform;
        Make("Hand", camera.transform, 0.4f, -0.3f, 0.6f).AddComponent<HandController>().text = handText;

        // This name must match the one HandOn looks up for hit events.
        Make("17211_Hot_air_oven_v1", null, 0f, 0f, 4f).AddComponent<BakeController>().text = ovenText;
        ButtonController button = Make("Button", null, 2f, 1f, 4f).AddComponent<ButtonController>();
        button.text = buttonText;
        button.spawn = Make("FlaskSpawn", null, 2f, 1f, 3f).transform;
        SpawnController spawner = Make("Spawner", null, -2f, 1f, 3f).AddComponent<SpawnController>();
        spawner.fireTransform = Make("FireSpawn", null, -4f, 1f, 2f).transform;
        spawner.davTransform = Make("DavSpawn", null, -4f, 1f, 4f).transform;
        // The burner and the press carry only a tag and no script.
        Make("17213_Meker_Fisher_burner", null, -5f, 1f, 2f).tag = "Fire";
        Make("Press", null, -5f, 1f, 4f).tag = "Dav";
        Make("LightCristal", null, 4f, 1f, 0f).AddComponent<LightCristal>();
    }

    private static GameObject Make(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject o = new GameObject(name);
        // The parent is set first. The parent setter keeps the world position, and then the local
        // position is overwritten, so x, y, z are relative to the parent; e.g. the hand sits at
        // 0.4, -0.3, 0.6 from the camera.
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }
}
