/*
 * Play-mode tests for the stunt, camera and trigger scripts. Each test builds its objects with
 * Scenes.Make, drives them through SendMessage calls, direct method calls and Play.Frames, then
 * checks transforms, active flags and Time.timeScale. From the waits below, one frame is 0.1 s of
 * real time, scaled by Time.timeScale for game time. Every test ends by asserting that Host.errors
 * is empty, so any logged error fails it.
 */
using UnityEngine;
using Xunit;

public class StuntCameraTests
{
    /// <summary>
    /// Makes an active root object with a BoxCollider and the given tag, so
    /// GetComponent&lt;Collider&gt;() and new Collision(...) have something to carry the tag into
    /// the script under test.
    /// </summary>
    static GameObject Tagged(string name, string tag)
    {
        var go = Scenes.Make(name, null, true, typeof(BoxCollider));
        go.tag = tag;
        return go;
    }

    [Fact]
    public void ArrowFacesThePointForLevelIAndCount()
    {
        Play.Fresh();
        var arrow = Scenes.Make("Arrow", null, true, typeof(ArrowLookAt));
        var look = arrow.GetComponent<ArrowLookAt>();
        // Fifty-nine points, indexes 0 to 58, spaced 6 degrees apart. The highest case, index 58,
        // is a yaw of 348, which is still inside the 0–360 range that eulerAngles returns.
        look.point = new GameObject[59];
        for (int n = 0; n < 59; n++)
        {
            // Point n lies at a yaw of 6n degrees around the arrow.
            float a = n * 6f * Mathf.PI / 180f;
            look.point[n] = Scenes.Make("Point" + n);
            look.point[n].transform.position = new Vector3(Mathf.Sin(a), 0, Mathf.Cos(a)) * 10f;
        }
        var gm = GameManager.Instance;
        // level, i, arrowcount, the point faced (-1: the rotation is kept)
        int[,] cases = { { 3, 2, 2, 6 }, { 1, 1, 5, 0 }, { 5, 2, 3, 15 }, { 5, 1, 0, 1 }, { 9, 2, 7, 33 },
            { 5, 1, 3, -1 }, { 12, 2, 11, 58 }, { 4, 2, 9, -1 }, { 12, 2, 12, 1 }, { 13, 2, 2, -1 } };
        float last = 0;
        // The cases run in order and share the arrow. A -1 row can only pass if the arrow keeps
        // the yaw the previous row left, so reordering rows changes what they test.
        for (int c = 0; c < cases.GetLength(0); c++)
        {
            gm.i_CurrentLevel = cases[c, 0];
            gm.i = cases[c, 1];
            gm.arrowcount = cases[c, 2];
            Play.Frames(1);
            // For a -1 row the expected yaw is the last one checked. For example, row {5,1,3,-1}
            // expects 6 degrees, left by row {5,1,0,1}.
            float expected = cases[c, 3] < 0 ? last : cases[c, 3] * 6f;
            Assert.Equal(expected, arrow.transform.eulerAngles.y, 0.01f);
            last = expected;
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void JetSkiStuntSlowsTimePitchesAndRestores()
    {
        Play.Fresh();
        var jet = Tagged("JETSKI", "JET");
        jet.transform.position = new Vector3(0, 40, 0);
        var camX = Scenes.Make("CameraX", Scenes.Make("0A"), false);
        var tiles = new BoxCollider[4];
        for (int n = 0; n < 4; n++) tiles[n] = Scenes.Make("Tile" + (n + 1), null, true, typeof(BoxCollider)).GetComponent<BoxCollider>();
        var dome = Scenes.Make("Dome");
        dome.transform.position = new Vector3(0, 5, 0);
        var ramp = Scenes.Make("Ramp", null, true, typeof(jet_ski_stunt_1));
        var slow = Scenes.Make("SlowZone", null, true, typeof(slow_motion));
        // One frame lets the new components run their start-up code before any trigger message is
        // sent.
        Play.Frames(1);

        // Entering the ramp and then the slow zone is expected to switch CameraX on and set the
        // time scale to 0.2.
        ramp.SendMessage("OnTriggerEnter", jet.GetComponent<Collider>());
        slow.SendMessage("OnTriggerEnter", jet.GetComponent<Collider>());
        Assert.True(camX.activeSelf);
        Assert.Equal(0.2f, Time.timeScale);
        // At 0.2 time scale a frame is 0.02 s of game time, so 80 frames is 1.6 s. By then every
        // tile must be a trigger and the jet must be pitched to 43 degrees.
        Play.Frames(80); // 1.6 s of game time: the 1.5 s pitch ends
        Assert.All(tiles, t => Assert.True(t.isTrigger));
        Assert.Equal(43f, jet.transform.localEulerAngles.x, 0.01f);

        // Leaving the slow zone: time resumes 0.35 s of game time (1.75 s real) later.
        slow.SendMessage("OnTriggerExit", jet.GetComponent<Collider>());
        // Fifteen frames is 0.3 s of game time, still before 0.35 s, so the time scale must still
        // be 0.2. Five more frames, 0.4 s in total, must see it back at 1.
        Play.Frames(15);
        Assert.Equal(0.2f, Time.timeScale);
        Play.Frames(5);
        Assert.Equal(1f, Time.timeScale);

        // The dome must take the jet's x and z and keep its own height of 5. Jet (5,20,7)
        // therefore gives dome (5,5,7).
        jet.transform.position = new Vector3(5, 20, 7);
        Play.Frames(1);
        Assert.Equal(new Vector3(5, 5, 7), dome.transform.position);
        jet.transform.position = new Vector3(5, 35, 7);
        // Raising the jet to y 35 must turn the tiles back into solid colliders.
        Play.Frames(1);
        Assert.All(tiles, t => Assert.False(t.isTrigger));
        // At time scale 1 a frame is 0.1 s. CameraX must stay on through 0.9 s and be off by 1.2 s
        // after the jet rose.
        Play.Frames(8);
        Assert.True(camX.activeSelf);
        Play.Frames(3);
        Assert.False(camX.activeSelf);

        // Leaving the ramp also restores the time scale 0.35 s later.
        slow.SendMessage("OnTriggerEnter", jet.GetComponent<Collider>());
        ramp.SendMessage("OnTriggerExit", jet.GetComponent<Collider>());
        // Twenty frames at 0.2 scale is 0.4 s of game time, past the 0.35 s delay, so the time
        // scale must be 1 again.
        Play.Frames(20);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FinishCameraRaisesFreesCarsAndComesDown()
    {
        // The PauseBtn object comes from the level 1 scene. Its renderer is hidden first so the
        // test can see it being shown again.
        Play.Level(1);
        var pause = GameObject.Find("PauseBtn");
        pause.GetComponent<MeshRenderer>().enabled = false;
        var crane = Scenes.Make("Crane");
        crane.transform.position = new Vector3(0, 100, 0);
        // Win is a child of Crane, so the heights checked below are local to the crane.
        var win = Scenes.Make("Win", crane);
        var cam = Scenes.Make("FinishCamera", null, true, typeof(Camera));
        var arrow = Scenes.Make("Arrow", null, false);
        var cars = new GameObject[25];
        for (int n = 0; n < 25; n++)
        {
            cars[n] = Scenes.Make("Car" + n, null, true, typeof(Rigidbody));
            cars[n].GetComponent<Rigidbody>().isKinematic = true;
        }
        var mover = Scenes.Make("Mover").AddComponent<moveup>();
        mover.camer = cam;
        mover.win = win;
        mover.car = cars;
        mover.arrow = arrow;

        // The rise ends at 15.68 within the next 28 frames. An ease-in cubic at the halfway point
        // is 0.5³ = 0.125 of the way, about 1.96, which is inside the asserted 1.5 to 2.2 range.
        Play.Frames(25);   // half way: an ease-in cubic is an eighth of the way up
        Assert.InRange(win.transform.localPosition.y, 1.5f, 2.2f);
        Play.Frames(20);
        Assert.True(cam.activeSelf);
        Play.Frames(8);
        // After the rise ends, the finish camera is off and the pause button is shown. Only cars 0
        // and 1 must be freed from kinematic, while car 2 stays kinematic.
        Assert.Equal(15.68f, win.transform.localPosition.y, 0.001f);
        Assert.False(cam.activeSelf);
        Assert.True(pause.GetComponent<MeshRenderer>().enabled);
        Assert.False(cars[0].GetComponent<Rigidbody>().isKinematic);
        Assert.False(cars[1].GetComponent<Rigidbody>().isKinematic);
        Assert.True(cars[2].GetComponent<Rigidbody>().isKinematic);

        // Down is expected to act at once: it shows the arrow, hides car 1 and makes it kinematic
        // again, hides the pause button and turns the camera back on.
        mover.Down();
        Assert.True(arrow.activeSelf);
        Assert.False(cars[1].activeSelf);
        Assert.True(cars[1].GetComponent<Rigidbody>().isKinematic);
        Assert.False(pause.GetComponent<MeshRenderer>().enabled);
        Assert.True(cam.activeSelf);
        // After 53 frames the win object must have settled at a local y of 14, with the camera off
        // and at depth -2.
        Play.Frames(53);
        Assert.Equal(14f, win.transform.localPosition.y, 0.001f);
        Assert.False(cam.activeSelf);
        Assert.Equal(-2f, cam.GetComponent<Camera>().depth);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void SmallTriggersAndButtons()
    {
        Play.Fresh();
        var changer = Scenes.Make("Changer", null, true, typeof(change)).GetComponent<change>();
        changer.cam1 = Scenes.Make("Cam1");
        var mover = Scenes.Make("Mover", null, true, typeof(collisionmove));
        var handle = Scenes.Make("Handle", null, true, typeof(newhadel), typeof(Rigidbody));
        var crane = Scenes.Make("Crane", null, true, typeof(cranecontroller)).GetComponent<cranecontroller>();
        crane.controls = new[] { Scenes.Make("Arm") };
        var ok = Scenes.Make("Ok", null, true, typeof(ok)).GetComponent<ok>();
        ok.trye = new[] { Scenes.Make("T0"), Scenes.Make("T1"), Scenes.Make("T2"), Scenes.Make("T3"), Scenes.Make("T4"), Scenes.Make("T5") };
        // One frame runs the start-up code of all five scripts before they are poked.
        Play.Frames(1);

        changer.SendMessage("OnTriggerEnter", Tagged("Zone", "change").GetComponent<Collider>());
        // Touching a "change"-tagged collider must move Cam1 to the fixed local offset (0, 2.25,
        // -5.25).
        Assert.Equal(new Vector3(0, 2.25f, -5.25f), changer.cam1.transform.localPosition);

        // yaw before, tag touched, yaw after
        var yaws = new[] { (120f, "move", 90f), (45f, "move", 0f), (45f, "win", 90f), (110f, "win", 110f), (150f, "win", 0f) };
        foreach (var (before, tag, after) in yaws)
        {
            mover.transform.localRotation = Quaternion.Euler(0, before, 0);
            mover.SendMessage("OnCollisionStay", new Collision(Tagged(tag, tag)));
            Assert.Equal(after, mover.transform.eulerAngles.y, 0.01f);
        }

        handle.SendMessage("OnCollisionEnter", new Collision(Tagged("Ramp", "jump")));
        // A collision with a "jump"-tagged object must set the handle spinning at 20 around the y
        // axis.
        Assert.Equal(new Vector3(0, 20, 0), handle.GetComponent<Rigidbody>().angularVelocity);

        crane.up();
        Play.Frames(1);
        // The arm must have turned away from its starting forward after one frame and still be
        // turning on the next, so up starts a continuing turn rather than a single step.
        var turned = crane.controls[0].transform.forward;
        Assert.NotEqual(Vector3.forward, turned);
        Play.Frames(1);
        Assert.NotEqual(turned, crane.controls[0].transform.forward);

        ok.end();
        // After end, only the sixth object, index 5, may be active.
        for (int n = 0; n < 6; n++) Assert.Equal(n == 5, ok.trye[n].activeSelf);
        Assert.Empty(Host.errors);
    }
}
