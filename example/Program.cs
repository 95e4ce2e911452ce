/*
 * Runs a Switch and a Trigger from text: Scene builds, configures and links them and sends Start,
 * then each Frame line sets the key, may send a trigger message and updates the lever; Main loops
 * this over standard input.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.Universal;

// Plays the engine's part.
static class Program
{
    internal static Switch lever;
    static Trigger plate;

    static Program()
    {
        // Player gets layer 1 after Default at 0; NameToLayer gives -1 for other names.
        LayerMask.names.Add("Player");
    }

    internal static void Scene(Action<string> print, params string[] args)
    {
        lever = new Switch { _light = new Light2D(), animator = new Animator(), OnEnabled = new UnityEvent(), OnDisabled = new UnityEvent() };
        foreach (var arg in args)
        {
            var pair = arg.Split('=');
            // Each argument must be Name=true or Name=false for a public Switch field, and all are
            // set before Start runs.
            typeof(Switch).GetField(pair[0]).SetValue(lever, bool.Parse(pair[1]));
        }
        plate = new Trigger { OnEnterTrigger = new UnityEvent(), OnExitTrigger = new UnityEvent() };
        plate.OnEnterTrigger.AddListener(lever.Use);
        // Wired before Start is sent, so events raised in Start are printed too.
        lever.OnEnabled.AddListener(() => print("OnEnabled"));
        lever.OnDisabled.AddListener(() => print("OnDisabled"));
        plate.OnExitTrigger.AddListener(() => print("OnExitTrigger"));
        lever.SendMessage("Start");
    }

    // The engine sends no Update to a disabled component.
    internal static void Frame(string line)
    {
        Input.keyPressed = line == "E" ? KeyCode.E : KeyCode.None;
        var words = line.Split(' ');
        if (words.Length == 3)
        {
            // Enter switch Player sends OnTriggerEnter2D to the lever with a layer 1 collider; any
            // other first word means exit, any other second word the plate.
            MonoBehaviour target = words[1] == "switch" ? lever : plate;
            var collider = new Collider2D(new GameObject(LayerMask.NameToLayer(words[2])));
            target.SendMessage(words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", collider);
        }
        if (lever.enabled)
        {
            lever.SendMessage("Update");
        }
    }

    static void Main(string[] args)
    {
        Scene(Console.WriteLine, args);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Frame(line);
            Console.WriteLine($"Enabled={lever.Enabled} light={lever._light.color} On={lever.animator.GetBool("On")}");
        }
    }
}
