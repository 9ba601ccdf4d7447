// Plays Unity's part for the scripts in src/, on the stand-in in stubs/UnityEngine: it creates the
// scripts as the scenes hold them, sets their fields, starts them, runs frames, feeds keys,
// touches, triggers, collisions and clicks, and prints what came back. Scenes are not loaded: the
// level printed is the one the stand-in recorded.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Lets wire set the fields before Start is sent, so Start sees what the scene would have set;
    /// SendMessage skips a script that has no Start. The script is returned so a click can be
    /// chained onto it.
    /// </summary>
    static T Add<T>(Action<T> wire = null) where T : Component, new()
    {
        T script = new GameObject().AddComponent<T>();
        wire?.Invoke(script);
        script.gameObject.SendMessage("Start");
        return script;
    }

    /// <summary>
    /// Main never clears the recorded level, so after a step that loads nothing this prints the
    /// level of an earlier step.
    /// </summary>
    static void Level(string what)
    {
        Console.WriteLine($"{what} -> level {Application.loadedLevelName}");
    }

    /// <summary>
    /// The Began touch exists only during OnPointerDown, so touchCount is 1 for the press and 0 in
    /// every later frame.
    /// </summary>
    static void Touch(EventTrigger button)
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        button.OnPointerDown(new PointerEventData());
        Input.touches = new Touch[0];
    }

    static void Main()
    {
        // Every frame counts as half a second, the same value the tests use.
        Time.deltaTime = 0.5f;

        var mainMenu = Add<NewBehaviourScript19>(s => { s.button6 = new Button(); s.button7 = new Button(); });
        mainMenu.button6.onClick.Invoke();
        Level("menu: button6 clicked");
        Add<NewBehaviourScript20>(s => s.button9 = new Button()).button9.onClick.Invoke();
        Level("Tutorial: button9 clicked");

        // SampleScene: the runner and the two touch movers sit on the player.
        var back = Add<NewBehaviourScript13>();
        var forward = Add<NewBehaviourScript15>();
        // The runner and both movers share this object, so all three move one transform.
        var player = new GameObject();
        player.AddComponent<NewBehaviourScript>();
        var backMover = player.AddComponent<NewBehaviourScript14>();
        backMover.nb = back;
        backMover.nb4 = forward;
        var forwardMover = player.AddComponent<NewBehaviourScript16>();
        forwardMover.nb2 = forward;
        forwardMover.nb3 = back;
        // AddComponent starts nothing, so this one call starts all three scripts after their
        // fields are set.
        player.SendMessage("Start");
        var right = Add<NewBehaviourScript8>(s => s.veloc = 10);
        var left = Add<NewBehaviourScript9>(s => s.veloc2 = 10);
        var fast = Add<NewBehaviourScript22>();
        // Array order is update order: both buttons update before the player, as in the tests'
        // Steering.
        GameObject[] scene = { back.gameObject, forward.gameObject, player, right.gameObject, left.gameObject, fast.gameObject };
        // One frame sends Update to every object, then prints the player's position; Main runs
        // seven frames.
        Action<string> frame = what =>
        {
            foreach (GameObject obj in scene)
            {
                obj.SendMessage("Update");
            }
            Console.WriteLine($"{what}: player {player.transform.position}");
        };
        frame("frame");
        Input.heldKeys.Add(KeyCode.D);
        frame("D held");
        Input.heldKeys.Clear();
        Input.heldKeys.Add(KeyCode.A);
        frame("A held");
        Input.heldKeys.Clear();
        Touch(back);
        frame("back button touched");
        // A frame follows the release because the tests expect the direction to persist after
        // letting go.
        back.OnPointerUp(new PointerEventData());
        frame("back button released");
        Touch(forward);
        frame("forward button touched");
        forward.OnPointerUp(new PointerEventData());
        frame("forward button released");
        Console.WriteLine($"obstacles: {right.transform.position} {left.transform.position} {fast.transform.position}");

        var score = Add<NewBehaviourScript1>(s => { s.testo = new Text(); s.b = new Transform(); });
        score.gameObject.SendMessage("OnTriggerEnter", new Collider());
        score.gameObject.SendMessage("OnTriggerEnter", new Collider());
        Console.WriteLine($"two points entered: testo {score.testo.text}");
        // gb2 is the pickup's own object, so Destroy marks it and destroyDelay shows tempo2; the
        // object is only marked and stays usable.
        var pickup = Add<NewBehaviourScript4>(s => { s.testo2 = new Text(); s.f = new Transform(); s.gb2 = s.gameObject; s.tempo2 = 0.5f; });
        pickup.gameObject.SendMessage("OnTriggerEnter", new Collider());
        Console.WriteLine($"pickup entered: testo2 {pickup.testo2.text}, destroyed after {pickup.gameObject.destroyDelay} s");

        Component[] goals =
        {
            Add<NewBehaviourScript5>(s => s.t = new Transform()),
            Add<NewBehaviourScript6>(s => s.t2 = new Transform()),
            Add<NewBehaviourScript7>(s => s.t3 = new Transform()),
            Add<NewBehaviourScript10>(s => s.t4 = new Transform()),
            Add<NewBehaviourScript11>(s => s.t5 = new Transform()),
        };
        // The level is printed after each goal, before the next goal overwrites it.
        foreach (Component goal in goals)
        {
            goal.gameObject.SendMessage("OnTriggerExit", new Collider { tag = "f" });
            Level($"{goal.GetType().Name}: \"f\" left the goal");
        }
        Add<NewBehaviourScript21>(s => s.button10 = new Button()).button10.onClick.Invoke();
        Level("end: button10 clicked");

        // start is set before Start; the tests show that Level loads nothing while it is false.
        var menu = Add<NewBehaviourScript12>(s => s.start = true);
        var startButton = new Button();
        var exitButton = new Button();
        // The host attaches the menu's public methods to its own buttons, so a click calls Level
        // or Exit directly.
        startButton.onClick.AddListener(menu.Level);
        exitButton.onClick.AddListener(menu.Exit);
        startButton.onClick.Invoke();
        Level("Menu: start button clicked");

        Add<NewBehaviourScript2>(s => s.c = new Transform()).gameObject.SendMessage("OnCollisionEnter", new Collision());
        Level("SampleScene: player hit an obstacle");

        var toMenu = Add<NewBehaviourScript17>();
        // The touch is lifted before Update, yet the tests still expect menu to load, so the press
        // is kept until Update.
        Touch(toMenu);
        toMenu.gameObject.SendMessage("Update");
        Level("morte: menu button touched");
        Add<NewBehaviourScript18>(s => s.button5 = new Button()).button5.onClick.Invoke();
        Level("morte: button5 clicked");
        // Mouse0 is held only around menu(); without it the tests see no load.
        Input.heldKeys.Add(KeyCode.Mouse0);
        Add<NewBehaviourScript3>().menu();
        Input.heldKeys.Clear();
        Level("morte: menu() with the mouse held");

        exitButton.onClick.Invoke();
        Console.WriteLine($"Menu: exit button clicked -> quit {Application.hasQuit}");
        // hasQuit stays true once set, so without this reset the next line would print true
        // whatever button7 did.
        Application.hasQuit = false;
        mainMenu.button7.onClick.Invoke();
        Console.WriteLine($"menu: button7 clicked -> quit {Application.hasQuit}");
    }
}
