/*
 * Turns one-line text commands into engine events on a scene, and shows the screen as text.
 * Execute splits a line into words and dispatches on the first word. It resolves object paths
 * through Find, which searches the tree below scene.root in depth-first order. Show writes each
 * visible label's path in the form Find reads: a unique name first, then child names, or child
 * indexes where siblings share a name. The press and drag commands share
 * UICamera.lastTouchPosition, so a drag moves on from the last press or drag. Errors of the caught
 * kinds come back as text, so the input loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// What a player's touches, the physics and the screen do, as one-line commands on the scene.
/// </summary>
public class Shell
{
    /// <summary>
    /// Commands act on this scene: searches start at its root, touch positions use its uiCamera,
    /// and quit calls its Quit.
    /// </summary>
    public readonly GameScene scene;
    /// <summary>
    /// Default frame length in seconds (about 0.033), used by "frames" without a dt and by the
    /// single frame that "key" runs.
    /// </summary>
    public float frameTime = 1f / 30f;

    public Shell(GameScene scene) { this.scene = scene; }

    public const string Help =
        "frames N [dt]          run N frames of dt seconds (default 1/30)\n" +
        "click PATH             tap a button\n" +
        "press PATH on|off      hold or release a control\n" +
        "drag PATH DX DY        drag a pressed control by DX, DY pixels\n" +
        "slide PATH VALUE       move a slider to VALUE (0..1)\n" +
        "key K                  press key K for one frame\n" +
        "enter A B | exit A B   A's scripts get a trigger entry or exit of B's collider\n" +
        "hit A B                A's scripts get a collision with B\n" +
        "call PATH Type.method [args]   what a wired button does\n" +
        "show                   the screen: every visible label\n" +
        "quit                   quit the app";

    /// <summary>
    /// Returns the text to print: empty for commands without output and for a blank line.
    /// </summary>
    public string Execute(string line)
    {
        // Repeated spaces would otherwise make empty words; "  click   A " becomes ["click", "A"].
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return string.Empty;
        try
        {
            switch (words[0])
            {
                case "frames":
                    // "frames 3 0.5" runs three frames of 0.5 s each, and a count of 0 or less
                    // runs no frames.
                    float dt = words.Length > 2 ? Number(words[2]) : frameTime;
                    for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame(dt);
                    return string.Empty;
                case "click":
                    // Visible refuses inactive objects, so a hidden button gives an error instead
                    // of receiving the click.
                    Visible(words[1]).SendMessage("OnClick");
                    return string.Empty;
                case "press":
                    GameObject pressed = Visible(words[1]);
                    // The touch position is set before OnPress, so handlers that read it see where
                    // the press happened, as a screen point through the UI camera.
                    UICamera.lastTouchPosition = scene.uiCamera.WorldToScreenPoint(pressed.transform.position);
                    // Any word other than "on" releases the control.
                    pressed.SendMessage("OnPress", words[2] == "on");
                    return string.Empty;
                case "drag":
                    var delta = new Vector2(Number(words[2]), Number(words[3]));
                    // The position adds up from the last press or drag: a press at (100, 200)
                    // followed by "drag X 5 -3" gives (105, 197).
                    UICamera.lastTouchPosition = UICamera.lastTouchPosition + delta;
                    Visible(words[1]).SendMessage("OnDrag", delta);
                    return string.Empty;
                case "slide":
                    // The value is set exactly as given, with no clamping here.
                    Visible(words[1]).GetComponent<UISlider>().value = Number(words[2]);
                    return string.Empty;
                case "key":
                    Input.PressKey(words[1]);
                    // One frame runs right after the press, so scripts that poll Input see the key
                    // during that frame.
                    Engine.Frame(frameTime);
                    return string.Empty;
                case "enter":
                case "exit":
                    // Uses Find rather than Visible, so triggers reach inactive objects too; the
                    // argument is B's Collider component.
                    Find(words[1]).SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find(words[2]).GetComponent<Collider>());
                    return string.Empty;
                case "hit":
                    Find(words[1]).SendMessage("OnCollisionEnter", new Collision(Find(words[2])));
                    return string.Empty;
                case "call":
                    // The words after the method name become its arguments.
                    return Call(Find(words[1]), words[2], words.Skip(3).ToArray());
                case "show":
                    return Show();
                case "quit":
                    scene.Quit();
                    return "bye";
                default:
                    return "unknown command; commands:\n" + Help;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidOperationException)
        {
            // A failed command only returns its message, and the session continues.
            return "error: " + e.Message;
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same in every locale; bad text throws a
    /// FormatException, which Execute catches.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    GameObject Visible(string path)
    {
        GameObject go = Find(path);
        if (!go.activeInHierarchy) throw new ArgumentException(path + " is not on the screen");
        return go;
    }

    /// <summary>A path starts at an object's unique name; each next part is a child's name or index.</summary>
    public GameObject Find(string path)
    {
        // The first part is matched by name against the whole tree, so the first match in
        // depth-first order wins.
        string[] parts = path.Split('/');
        Transform t = All().FirstOrDefault(x => x.name == parts[0]);
        for (int i = 1; i < parts.Length && t != null; i++)
            t = int.TryParse(parts[i], out int index) ? (index < t.childCount ? t.GetChild(index) : null) : Children(t).FirstOrDefault(x => x.name == parts[i]);
        // A missing step anywhere along the path ends up here.
        if (t == null) throw new ArgumentException("no object " + path);
        return t.gameObject;
    }

    string Call(GameObject go, string typeAndMethod, string[] args)
    {
        string[] names = typeAndMethod.Split('.');
        // The type is looked up by name in the game's assembly first, then in the assembly that
        // defines Camera.
        Type type = typeof(Management).Assembly.GetType(names[0]) ?? typeof(Camera).Assembly.GetType(names[0]);
        object target = ComponentOf(go, type);
        if (target == null) throw new ArgumentException(go.name + " has no " + names[0]);
        // The first public method with this name and this number of parameters wins; if none
        // matches, First throws an InvalidOperationException, which Execute reports.
        MethodInfo method = type.GetMethods().First(m => m.Name == names[1] && m.GetParameters().Length == args.Length);
        ParameterInfo[] parameters = method.GetParameters();
        object[] values = new object[args.Length];
        for (int i = 0; i < args.Length; i++) values[i] = Parse(args[i], parameters[i].ParameterType);
        object result = method.Invoke(target, values);
        return result == null ? string.Empty : result.ToString();
    }

    static object ComponentOf(GameObject go, Type type)
    {
        // The type is only known at run time, so the generic GetComponent is built through
        // reflection.
        return typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    object Parse(string word, Type type)
    {
        // The order of these checks matters. Transform is a Component, so it is tested before the
        // general Component case. Anything else is converted with the invariant culture, so "3"
        // becomes 3 for an int parameter.
        if (type.IsEnum) return Enum.Parse(type, word);
        if (type == typeof(string)) return word;
        if (type == typeof(GameObject)) return Find(word);
        if (type == typeof(Transform)) return Find(word).transform;
        if (typeof(Component).IsAssignableFrom(type)) return ComponentOf(Find(word), type);
        return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    /// <summary>The screen: each visible label's path and text.</summary>
    public string Show()
    {
        // Counts how many times each name occurs in the whole tree; a name that occurs once can
        // start a path.
        Dictionary<string, int> counts = All().GroupBy(t => t.name).ToDictionary(g => g.Key, g => g.Count());
        var screen = new StringBuilder();
        foreach (Transform t in All())
        {
            UILabel label = t.GetComponent<UILabel>();
            // Skips objects without a label, inactive objects and empty texts.
            if (label == null || !t.gameObject.activeInHierarchy || label.text.Length == 0) continue;
            var parts = new List<string>();
            for (Transform node = t; ; node = node.parent)
            {
                // Climbing stops at the first uniquely named node, or at the root. Example: under
                // "UI" there are two "Row" objects, each holding one "Label". The label in the
                // second row becomes "UI/1/Label".
                if (counts[node.name] == 1 || node.parent == null)
                {
                    parts.Insert(0, node.name);
                    break;
                }
                List<Transform> siblings = Children(node.parent).ToList();
                // An index is written only when a sibling has the same name; it is the position
                // among all children, which matches Find's GetChild.
                parts.Insert(0, siblings.Count(x => x.name == node.name) > 1 ? siblings.IndexOf(node).ToString() : node.name);
            }
            string path = string.Join("/", parts);
            screen.AppendLine(path + " = " + label.text);
        }
        // Dropping the last newline means an empty screen returns an empty string, so nothing is
        // printed.
        return screen.ToString().TrimEnd();
    }

    IEnumerable<Transform> All()
    {
        var stack = new Stack<Transform>();
        stack.Push(scene.root.transform);
        while (stack.Count > 0)
        {
            Transform t = stack.Pop();
            yield return t;
            // Children are pushed in reverse so they pop in child order, giving a pre-order walk;
            // each call to All walks the tree anew.
            for (int i = t.childCount - 1; i >= 0; i--) stack.Push(t.GetChild(i));
        }
    }

    static IEnumerable<Transform> Children(Transform t)
    {
        for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
    }
}
