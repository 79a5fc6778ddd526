/*
 * Runs one text command at a time against a blank MainScene. Run splits the line into words, skips
 * blank lines and lines starting with "#", and dispatches on the first word. Time moves only
 * through Step, which runs one frame of Frame seconds and then loads any scene the frame asked
 * for. Scene holds the loaded scene. Every command except prefs, load, wait, key and show looks
 * objects up through it, so those commands need MainScene loaded first.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does Unity's part for MainScene: loads the scene, runs its frames and turns typed commands into
/// button presses, keys and trigger contacts. README.md lists the commands.
/// </summary>
public class Host
{
    /// <summary>
    /// One frame is 1/30 s, so Frames("1") gives 30 and Frames("0.5") gives 15; Frames("0.01")
    /// rounds 0.3 to 0, so that wait runs no frame.
    /// </summary>
    public const float Frame = 1f / 30;
    /// <summary>
    /// Show prints those of these Animator bools that read true.
    /// </summary>
    static readonly string[] animatorBools = { "idle", "walk", "run", "pick", "downPick", "sit", "cry", "hit", "wash", "unlock", "clean", "respect" };
    /// <summary>
    /// Show reports only those of these PlayerPrefs keys that have been set.
    /// </summary>
    static readonly string[] prefs = { "Quest", "TotalScore", "car1", "car2" };

    public MainScene Scene { get; private set; }

    public void Run(string line)
    {
        // Runs of spaces make no empty words; a missing argument throws IndexOutOfRangeException,
        // which Program prints as an error line.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0 || word[0].StartsWith("#"))
            return;
        switch (word[0])
        {
            case "prefs":
                PlayerPrefs.SetInt(word[1], int.Parse(word[2]));
                break;
            case "load":
                Load(word[1]);
                // One frame right after loading runs the new scene's Start methods before the next
                // command.
                Step();
                break;
            case "wait":
                for (int i = Frames(word[1]); i > 0; i--)
                    Step();
                break;
            case "click":
                // With three or more words the second names the object; with two, as in "click
                // nextLevel", the method is looked up on the GameManager object.
                GameObject target = word.Length > 2 ? Find(word[1]) : Scene.GM.gameObject;
                string method = word[word.Length - 1];
                // Takes the first behaviour whose type has a public method of that name; First
                // throws if none has it, and GetMethod throws on an overloaded name.
                MonoBehaviour behaviour = target.GetComponents<MonoBehaviour>().First(b => b.GetType().GetMethod(method) != null);
                // The method is called with no arguments; DoNotWrapExceptions lets its own
                // exception reach the caller instead of a TargetInvocationException.
                behaviour.GetType().GetMethod(method).Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                break;
            case "enter":
            case "exit":
                GameObject trigger = Find(word[1]);
                GameObject by = word.Length > 2 ? Find(word[2]) : Player();
                // Only the trigger must be active in the hierarchy; both need a live object with
                // an enabled collider.
                if (!Touches(trigger) || !trigger.activeInHierarchy || !Touches(by))
                {
                    Debug.Log("no contact: " + trigger.name + " or " + by.name + " is destroyed, inactive or has no enabled collider");
                    break;
                }
                // The toucher gets the message first, with the trigger's collider; then the
                // trigger gets it, with the toucher's collider.
                string message = word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                by.SendMessage(message, trigger.GetComponent<Collider>());
                trigger.SendMessage(message, by.GetComponent<Collider>());
                break;
            case "key":
                // The key name must match a KeyCode member exactly, as in "Space"; any other name
                // throws.
                KeyCode key = Enum.Parse<KeyCode>(word[1]);
                Engine.SetKey(key, true);
                // "key W 0.5" holds W for 15 frames and runs one more frame after the release, 16
                // frames in all.
                for (int i = word.Length > 2 ? Frames(word[2]) : 1; i > 0; i--)
                    Step();
                Engine.SetKey(key, false);
                Step();
                break;
            case "show":
                Show();
                break;
            default:
                throw new ArgumentException("unknown command: " + word[0]);
        }
    }

    /// <summary>Unloads the scene; MainScene is built anew, another scene is only reported.</summary>
    public void Load(string scene)
    {
        Engine.Clear();
        // Any other scene leaves Scene null, so Find, Player and click throw until MainScene is
        // loaded again.
        Scene = scene == "MainScene" ? new MainScene() : null;
        Debug.Log("loaded " + scene + (Scene == null ? " (its scripts are not part of this code)" : ""));
    }

    /// <summary>The chosen character while it is active, else the chosen bike.</summary>
    public GameObject Player()
    {
        // gameplay.count indexes the three-element arrays that MainScene builds.
        GameObject character = Scene.GM.Character[gameplay.count];
        return character.activeSelf ? character : Scene.GM.playerCar[gameplay.count];
    }

    public GameObject Find(string name)
    {
        // Triggers are looked up first, so one shadows an object of the same name; a name found in
        // neither throws KeyNotFoundException.
        if (Scene.triggers.TryGetValue(name, out GameObject trigger))
            return trigger;
        return Scene.objects[name];
    }

    /// <summary>Unity's physics sends no contact for a destroyed object or a collider that is off.</summary>
    static bool Touches(GameObject go) => go != null && go.GetComponent<Collider>()?.enabled == true;

    void Step()
    {
        Engine.Step(Frame);
        // A scene asked for during this frame is loaded before the next frame runs.
        string scene = Engine.TakePendingScene();
        if (scene != null)
            Load(scene);
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under any locale.
    /// </summary>
    static int Frames(string seconds) => (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / Frame);

    void Show()
    {
        Debug.Log("prefs: " + string.Join(" ", prefs.Where(PlayerPrefs.HasKey).Select(k => k + "=" + PlayerPrefs.GetInt(k))));
        if (Scene == null)
            return;
        GameManager GM = Scene.GM;
        Debug.Log("Level " + GM.Level + ", timer " + GM.timeLeft.text + ", timeScale " + Time.timeScale + ", score " + GM.ScoreText.text);
        Debug.Log("instruction: " + GM.instructionText.text);
        Debug.Log("info: " + GM.InfoText.text);
        // Reflects over GameManager's public fields, takes each GameObject or GameObject[] element
        // and lists those whose own active flag is set.
        Debug.Log("active: " + string.Join(" ", typeof(GameManager).GetFields()
            .SelectMany(f => f.GetValue(GM) is GameObject go ? new[] { go } : f.GetValue(GM) as GameObject[] ?? new GameObject[0])
            .Where(go => go != null && go.activeSelf).Select(go => go.name)));
        Animator anim = GM.Character[gameplay.count].GetComponent<Animator>();
        Debug.Log("animator: " + string.Join(" ", animatorBools.Where(anim.GetBool)));
        Debug.Log("camera: " + GM.MainCamera.transform.position);
    }
}
