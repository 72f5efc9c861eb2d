// The host's stand-in: Unity's part and no more. It builds the five scenes in build order with
// the objects their scripts look up, wires their buttons as a scene file would, runs the frames
// and reads typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All members are static because the console loop, the tests and the scene builder share one
/// loaded scene, which SceneManager and GameObject hold in static state.
/// </summary>
public static class Host
{
    /// <summary>Each command and the button it presses, in the order the screen lists them.</summary>
    private static readonly (string command, string button)[] buttons =
    {
        ("yes", "ButtonAnswerYes"), ("no", "ButtonAnswerNo"), ("1", "ButtonAnswer1"), ("2", "ButtonAnswer2"),
        ("3", "ButtonAnswer3"), ("map", "ButtonMap"), ("p1", "ButtonP1"), ("p2", "ButtonP2"),
        ("prev", "ButtonPrev"), ("next", "ButtonNext"), ("leave", "ButtonLeave"),
    };

    /// <summary>
    /// The optional first argument is the build index to start from. int.Parse throws on anything
    /// that is not an integer, before any scene is built. After every command, including one that
    /// threw, the screen is printed again.
    /// </summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine(Screen());
        string line;
        // The loop stops at end of input, when ReadLine returns null, or at a trimmed "quit".
        // Neither case prints a last screen.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // An exception from a button's listeners goes to standard error, and the loop
            // continues with the scene in whatever state the handler left it.
            try
            {
                string said = Command(line.Trim());
                if (said != null) Console.WriteLine(said);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            Console.WriteLine(Screen());
        }
    }

    /// <summary>Loads a scene by build index, as the player does at launch.</summary>
    public static void Start(int scene)
    {
        // The builder must be set before the first frame, because a pending load calls it.
        // LoadScene only records the index, so Settle's first frame builds the scene. If a scene
        // is already loaded, its behaviours get that frame's Start and Update before they are
        // cleared.
        SceneManager.sceneBuilder = Build;
        SceneManager.LoadScene(scene);
        Settle();
    }

    /// <summary>Carries out one typed command; returns what it has to say, or null.</summary>
    public static string Command(string line)
    {
        // The text after "write " starts at index 6. For example, "write 30" types "30", and a
        // bare "write" (length 5) types nothing.
        if (line == "write" || line.StartsWith("write "))
        {
            GameObject box = GameObject.Find("WriteHere");
            if (box == null) return "there is no input box to write in";
            InputField input = box.GetComponent<InputField>();
            // Setting text directly fires no onValueChanged, so a bare "write" empties the field
            // without a value-changed call. It still ends the edit and reports the empty text. The
            // field's contentType and characterLimit decide which typed characters are kept.
            input.text = "";
            input.Type(line.Length > 6 ? line.Substring(6) : "");
            input.EndEdit();
            Settle();
            return null;
        }
        // Commands are matched exactly against the table, and "quit" never reaches here from Main.
        // A hidden, locked or unknown button returns a message and presses nothing, which Do in
        // the tests treats as a failure.
        string name = buttons.Where(b => b.command == line).Select(b => b.button).FirstOrDefault();
        if (name == null) return "unknown command: " + line;
        // Find skips objects that are inactive in the hierarchy, so a button turned off by a
        // script reads as hidden rather than missing.
        GameObject shown = GameObject.Find(name);
        if (shown == null) return line + ": that button is hidden";
        Button button = shown.GetComponent<Button>();
        if (!button.interactable) return line + ": that button is locked";
        // Listeners run in the order they were added. Settle then lets Start, Update and any scene
        // load the click requested take effect.
        button.onClick.Invoke();
        Settle();
        return null;
    }

    /// <summary>Runs frames until two in a row leave the same screen.</summary>
    public static void Settle()
    {
        // The first frame is not compared because it may replace the whole scene. After a load,
        // for example, frame one builds the objects, frame two runs their Start and changes the
        // text, and frame three matches and returns. Only the screen text is compared, and after
        // 50 more frames the method returns even if the screen is still changing.
        SceneManager.Frame();
        string before = Screen();
        for (int i = 0; i < 50; i++)
        {
            SceneManager.Frame();
            string after = Screen();
            if (after == before) return;
            before = after;
        }
    }

    public static string Screen()
    {
        List<string> lines = new List<string> { "== scene " + SceneManager.GetActiveScene().buildIndex + " ==" };
        GameObject question = GameObject.Find("QuestionText");
        if (question != null) lines.Add(question.GetComponent<Text>().text);
        GameObject box = GameObject.Find("WriteHere");
        if (box != null) lines.Add("[write: " + box.GetComponent<InputField>().text + "]");
        // The label comes from the child "Text" object, since the button object itself has no
        // Text. A button that is not interactable reads, for example, "[next: NEXT (locked)]".
        lines.Add(string.Join("  ", buttons.Select(b => (b.command, shown: GameObject.Find(b.button)))
            .Where(b => b.shown != null)
            .Select(b => "[" + b.command + ": " + b.shown.GetComponentInChildren<Text>().text
                + (b.shown.GetComponent<Button>().interactable ? "" : " (locked)") + "]")));
        return string.Join("\n", lines);
    }

    /// <summary>Builds scene 0 to 4 with the objects its script looks up, and wires the buttons.</summary>
    private static void Build(int scene)
    {
        // These objects are created after loaded.Clear, so they form the new scene. Every scene
        // gets Manager, QuestionText, NEXT and PREV. The switch adds the rest, and any index
        // outside 0 to 4 gets only these.
        GameObject manager = new GameObject("Manager");
        GameObject text = new GameObject("QuestionText");
        text.AddComponent<Text>();
        text.AddComponent<RectTransform>();
        Button next = AddButton("ButtonNext", "NEXT");
        Button prev = AddButton("ButtonPrev", "PREV");
        switch (scene)
        {
            case 0:
                MainMenu menu = manager.AddComponent<MainMenu>();
                // Empty labels mean that whatever these buttons show is written at run time.
                AddButton("ButtonAnswerYes", "").onClick.AddListener(menu.AnswerTest);
                AddButton("ButtonAnswerNo", "").onClick.AddListener(menu.AnswerRandom);
                next.onClick.AddListener(menu.NextQuestion);
                break;
            case 1:
                UIManager ui = manager.AddComponent<UIManager>();
                InputField input = new GameObject("WriteHere").AddComponent<InputField>();
                // The new text is dropped here, and SeguirEditando is called on every accepted
                // character. Bautizar receives the final text when the edit ends. YES and NO share
                // Answer1 and Answer2 with buttons 1 and 2.
                input.onValueChanged.AddListener(t => ui.SeguirEditando());
                input.onEndEdit.AddListener(ui.Bautizar);
                AddButton("ButtonAnswer1", "").onClick.AddListener(ui.Answer1);
                AddButton("ButtonAnswer2", "").onClick.AddListener(ui.Answer2);
                AddButton("ButtonAnswer3", "").onClick.AddListener(ui.Answer3);
                AddButton("ButtonAnswerYes", "").onClick.AddListener(ui.Answer1);
                AddButton("ButtonAnswerNo", "").onClick.AddListener(ui.Answer2);
                next.onClick.AddListener(ui.NextQuestion);
                prev.onClick.AddListener(ui.PreviousQuestion);
                AddButton("ButtonLeave", "LEAVE").onClick.AddListener(ui.Leave);
                break;
            case 2:
                UIDemo demo = manager.AddComponent<UIDemo>();
                // This field has no onEndEdit listener, and buttons 1 to 3 get no listeners.
                // Pressing them only settles.
                new GameObject("WriteHere").AddComponent<InputField>().onValueChanged.AddListener(t => demo.SeguirEditando());
                AddButton("ButtonAnswer1", "");
                AddButton("ButtonAnswer2", "");
                AddButton("ButtonAnswer3", "");
                AddButton("ButtonAnswerYes", "").onClick.AddListener(demo.AfirmarSalida);
                AddButton("ButtonAnswerNo", "").onClick.AddListener(demo.NegarSalida);
                AddButton("ButtonMap", "MAP").onClick.AddListener(demo.BotonMapa);
                AddButton("ButtonP1", "P1").onClick.AddListener(demo.BotonPersonaje1);
                AddButton("ButtonP2", "P2").onClick.AddListener(demo.BotonPersonaje2);
                next.onClick.AddListener(demo.NextQuestion);
                prev.onClick.AddListener(demo.PreviousQuestion);
                AddButton("ButtonLeave", "LEAVE").onClick.AddListener(demo.Leave);
                break;
            case 3:
                // EvolutionManager is added first, so each frame starts and updates it before
                // CharGeneratUI, because Frame walks components in the order they were added.
                manager.AddComponent<EvolutionManager>();
                CharGeneratUI generator = manager.AddComponent<CharGeneratUI>();
                AddButton("ButtonAnswerYes", "").onClick.AddListener(generator.Population);
                AddButton("ButtonAnswerNo", "").onClick.AddListener(generator.Individual);
                next.onClick.AddListener(generator.NextQuestion);
                prev.onClick.AddListener(generator.PreviousQuestion);
                break;
            case 4:
                UIProblems problems = manager.AddComponent<UIProblems>();
                next.onClick.AddListener(problems.NextQuestion);
                prev.onClick.AddListener(problems.PreviousQuestion);
                break;
        }
    }

    /// <summary>A button with its label on a child, as the scripts read it.</summary>
    private static Button AddButton(string name, string label)
    {
        // The child label object also goes into the loaded list, so Find("Text") can return it.
        // The Button is added last and is still what the returned reference and
        // GetComponent<Button> give.
        GameObject button = new GameObject(name);
        button.AddComponent<Animator>();
        button.AddChild("Text").AddComponent<Text>().text = label;
        return button.AddComponent<Button>();
    }
}
