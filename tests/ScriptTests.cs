/*
 * Checks each script by driving it through the engine's static state, then reading back positions,
 * texts, destroy delays, the recorded level and the quit flag. The constructor resets that state
 * before every test. Add sets a script's fields and then starts it. Press puts a finger down for a
 * single pointer-down call. Steering wires both buttons to movers on one player and returns a
 * frame function that reports the player's z, with each frame counting as half a second.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one. Without it, a held
    /// key, a touch or a recorded level would leak into the next test, and each Assert.Null on the
    /// level relies on the reset.
    /// </summary>
    public ScriptTests()
    {
        Time.deltaTime = 0.5f;
        Input.heldKeys.Clear();
        Input.touches = new Touch[0];
        Application.loadedLevelName = null;
        Application.hasQuit = false;
    }

    // Puts the script on a new object, sets its fields as the scene does, then starts it.
    static T Add<T>(Action<T> wire = null) where T : Component, new()
    {
        T script = new GameObject().AddComponent<T>();
        wire?.Invoke(script);
        script.gameObject.SendMessage("Start");
        return script;
    }

    /// <summary>
    /// A null phase gives no touch at all, so touchCount is 0 during the press; either way, the
    /// touch is cleared afterwards.
    /// </summary>
    static void Press(EventTrigger button, TouchPhase? touch)
    {
        Input.touches = touch == null ? new Touch[0] : new[] { new Touch { phase = touch.Value } };
        button.OnPointerDown(new PointerEventData());
        Input.touches = new Touch[0];
    }

    // The two steering buttons and, on the player, their movers; a frame updates them in that
    // order and returns the player's z.
    static Func<float> Steering(out NewBehaviourScript13 back, out NewBehaviourScript15 forward)
    {
        // A lambda cannot capture out parameters, so the buttons are also copied to locals for the
        // frame function.
        var b = back = Add<NewBehaviourScript13>();
        var f = forward = Add<NewBehaviourScript15>();
        var player = new GameObject();
        var backMover = player.AddComponent<NewBehaviourScript14>();
        backMover.nb = b;
        backMover.nb4 = f;
        var forwardMover = player.AddComponent<NewBehaviourScript16>();
        forwardMover.nb2 = f;
        forwardMover.nb3 = b;
        // No runner is added here, so the z this frame reports changes only through the movers.
        player.SendMessage("Start");
        return () =>
        {
            b.gameObject.SendMessage("Update");
            f.gameObject.SendMessage("Update");
            player.SendMessage("Update");
            return player.transform.position.z;
        };
    }

    /// <summary>
    /// At deltaTime 0.5 each Update adds 25 to x. Holding D for a frame adds -27.5 to z and holding
    /// A adds 27.5, so x goes 25, 50, 75 while z goes 0, -27.5, 0.
    /// </summary>
    [Fact]
    public void Runner_MovesRightAndSteersWithDAndA()
    {
        var runner = Add<NewBehaviourScript>();
        runner.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(25, 0, 0), runner.transform.position);
        Input.heldKeys.Add(KeyCode.D);
        runner.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(50, 0, -27.5f), runner.transform.position);
        Input.heldKeys.Clear();
        Input.heldKeys.Add(KeyCode.A);
        runner.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(75, 0, 0), runner.transform.position);
    }

    /// <summary>
    /// Holding back gives z -27.5 after one frame and -55 after the release frame, so the direction
    /// outlives the release. The frame right after pressing forward is left unchecked; one frame
    /// later z is -27.5 and back's comando is false.
    /// </summary>
    [Fact]
    public void TouchSteering_KeepsDirectionAfterReleaseAndEachButtonCancelsTheOther()
    {
        var frame = Steering(out var back, out var forward);
        Press(back, TouchPhase.Began);
        Assert.Equal(-27.5f, frame());
        back.OnPointerUp(new PointerEventData());
        Assert.Equal(-55f, frame());
        Press(forward, TouchPhase.Began);
        frame();
        forward.OnPointerUp(new PointerEventData());
        Assert.Equal(-27.5f, frame());
        Assert.False(back.comando);
    }

    [Fact]
    public void TouchButtons_IgnoreAPressWithoutABeganTouch()
    {
        var frame = Steering(out var back, out var forward);
        // No touch and an Ended touch are both presses the buttons must ignore, so z stays 0 after
        // a frame.
        Press(back, null);
        Press(forward, TouchPhase.Ended);
        Assert.Equal(0f, frame());
        var toMenu = Add<NewBehaviourScript17>();
        Press(toMenu, null);
        toMenu.gameObject.SendMessage("Update");
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void Score_AddsHundredForEachTriggerEntry()
    {
        var score = Add<NewBehaviourScript1>(s => { s.testo = new Text(); s.b = new Transform(); });
        score.gameObject.SendMessage("OnTriggerEnter", new Collider());
        score.gameObject.SendMessage("OnTriggerEnter", new Collider());
        // Two entries at 100 each give "200".
        Assert.Equal("200", score.testo.text);
    }

    [Fact]
    public void Pickup_AddsHundredAndIsDestroyedAfterTempo2()
    {
        var pickup = Add<NewBehaviourScript4>(s =>
        {
            s.testo2 = new Text();
            s.f = new Transform();
            s.gb2 = s.gameObject;
            // 0.2 differs from Program's 0.5, so the assertion ties destroyDelay to tempo2; gb2 is
            // the pickup's own object, so the mark lands where the test reads it.
            s.tempo2 = 0.2f;
        });
        pickup.gameObject.SendMessage("OnTriggerEnter", new Collider());
        Assert.Equal("100", pickup.testo2.text);
        Assert.Equal(0.2f, pickup.gameObject.destroyDelay);
    }

    [Fact]
    public void Death_AnyCollisionLoadsMorte()
    {
        var player = Add<NewBehaviourScript2>(s => s.c = new Transform());
        player.gameObject.SendMessage("OnCollisionEnter", new Collision());
        Assert.Equal("morte", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(NewBehaviourScript5), "scene2")]
    [InlineData(typeof(NewBehaviourScript6), "scene3")]
    [InlineData(typeof(NewBehaviourScript7), "scene4")]
    [InlineData(typeof(NewBehaviourScript10), "scene5")]
    [InlineData(typeof(NewBehaviourScript11), "end")]
    public void Goal_LoadsItsLevelOnlyWhenTheColliderTaggedFLeaves(Type goal, string level)
    {
        var obj = new GameObject();
        // The type arrives only at run time, so AddComponent is made generic by reflection.
        var script = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(goal).Invoke(obj, null);
        // Every public Transform field gets a value, so one test serves all five goals without
        // naming their fields.
        foreach (var field in goal.GetFields())
        {
            if (field.FieldType == typeof(Transform))
            {
                field.SetValue(script, new Transform());
            }
        }
        obj.SendMessage("Start");
        // An exit tagged "Player" must load nothing; only "f" loads the level.
        obj.SendMessage("OnTriggerExit", new Collider { tag = "Player" });
        Assert.Null(Application.loadedLevelName);
        obj.SendMessage("OnTriggerExit", new Collider { tag = "f" });
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void Obstacles_MoveByThemselves()
    {
        var right = Add<NewBehaviourScript8>(s => s.veloc = 10);
        var left = Add<NewBehaviourScript9>(s => s.veloc2 = 10);
        var fast = Add<NewBehaviourScript22>();
        foreach (Component obstacle in new Component[] { right, left, fast })
        {
            obstacle.gameObject.SendMessage("Update");
        }
        // After one Update at 0.5 s, veloc 10 gives x 5 and veloc2 10 gives x -5, and the third
        // script, with no field set, reaches x 100.
        Assert.Equal(5f, right.transform.position.x);
        Assert.Equal(-5f, left.transform.position.x);
        Assert.Equal(100f, fast.transform.position.x);
    }

    [Fact]
    public void MainMenu_Button6LoadsTutorialAndButton7Quits()
    {
        var menu = Add<NewBehaviourScript19>(s => { s.button6 = new Button(); s.button7 = new Button(); });
        menu.button6.onClick.Invoke();
        Assert.Equal("Tutorial", Application.loadedLevelName);
        // Checked before button7 is clicked, so quitting is shown to come from button7 alone.
        Assert.False(Application.hasQuit);
        menu.button7.onClick.Invoke();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void MenuStartAndExit_LevelNeedsStartAndExitQuits()
    {
        var menu = Add<NewBehaviourScript12>();
        menu.Level();
        Assert.Null(Application.loadedLevelName);
        menu.start = true;
        menu.Level();
        Assert.Equal("SampleScene", Application.loadedLevelName);
        menu.Exit();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void Play_Button9LoadsSampleScene()
    {
        var play = Add<NewBehaviourScript20>(s => s.button9 = new Button());
        play.button9.onClick.Invoke();
        Assert.Equal("SampleScene", Application.loadedLevelName);
    }

    [Fact]
    public void BackToMenu_ButtonsTouchAndMouse()
    {
        Add<NewBehaviourScript18>(s => s.button5 = new Button()).button5.onClick.Invoke();
        Assert.Equal("Menu", Application.loadedLevelName);
        // Both buttons load "Menu", so clearing the level between them keeps the second assertion
        // from passing on the first load.
        Application.loadedLevelName = null;
        Add<NewBehaviourScript21>(s => s.button10 = new Button()).button10.onClick.Invoke();
        Assert.Equal("Menu", Application.loadedLevelName);

        var toMenu = Add<NewBehaviourScript17>();
        Press(toMenu, TouchPhase.Began);
        toMenu.gameObject.SendMessage("Update");
        Assert.Equal("menu", Application.loadedLevelName);

        // The touch path loads lowercase "menu"; clearing here lets the mouse assertions see only
        // menu()'s own load.
        Application.loadedLevelName = null;
        var mouse = Add<NewBehaviourScript3>();
        mouse.menu();
        // Without Mouse0 held, menu() loads nothing.
        Assert.Null(Application.loadedLevelName);
        Input.heldKeys.Add(KeyCode.Mouse0);
        mouse.menu();
        Assert.Equal("menu", Application.loadedLevelName);
    }
}
