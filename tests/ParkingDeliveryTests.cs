/*
 * Drives parking, delivery and lift gameplay through scripted frames and follows each flow to the
 * dialog it ends in. Every test starts from Play.Level, which resets the engine and loads the
 * gameplay scene at a chosen level. Helpers then place cars, wire pickup arrays as an Inspector
 * would, and imitate trigger overlaps. Stay sends OnTriggerStay by message and then advances one
 * frame, so a change made by one trigger is visible to the next Stay. LevelCompleteDialog is
 * expected at y 10 until a win and at 0 some frames after it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Parking (checkDistance), deliveries (pickitem) and the lift
/// (liftercontroller, liftercontro, load, GameWin), each followed to the dialog it ends in.</summary>
public class ParkingDeliveryTests
{
    static GameObject Dialog(string name) { return GameObject.Find(name); }

    /// <summary>
    /// Builds count objects named by suffixing the index, each made with the given active state;
    /// for example, Row("Item", 21, true) gives Item0 to Item20.
    /// </summary>
    static GameObject[] Row(string name, int count, bool active)
    {
        var list = new GameObject[count];
        for (int n = 0; n < count; n++) list[n] = Scenes.Make(name + n, null, active);
        return list;
    }

    /// <summary>Names and tags a marker object and gives it the trigger collider physics reports.</summary>
    static GameObject Mark(GameObject go, string name, string tag)
    {
        go.name = name;
        go.tag = tag;
        // Stay looks up a Collider on the marker, so without this component it would pass null.
        go.AddComponent<BoxCollider>().isTrigger = true;
        return go;
    }

    /// <summary>One physics step of overlap, as Unity reports it: only while both are active.</summary>
    static void Stay(Component who, GameObject other)
    {
        // Only an overlap with an active object is delivered, so a drop marker the pickup has not
        // yet activated gets no message. The frame still advances either way. SendMessage reaches
        // every component on the receiving object, which matters where one object carries several
        // scripts.
        if (other.activeInHierarchy) who.SendMessage("OnTriggerStay", other.GetComponent<Collider>());
        Play.Frames(1);
    }

    static void Drive(GameObject car, checkDistance bay, float offset, float yaw, int frames)
    {
        // The offset moves the car along world x from the bay's centre and the yaw turns it about
        // y, so distance and alignment are set separately; frames run at the default 0.1 s each.
        car.transform.position = bay.transform.position + new Vector3(offset, 0, 0);
        car.transform.rotation = Quaternion.Euler(0, yaw, 0);
        Play.Frames(frames);
    }

    static checkDistance Bay() { return GameObject.Find("ParkingBay").GetComponent<checkDistance>(); }

    [Fact]
    public void ParkingTheChosenCarFillsTheBarAndCompletesTheLevel()
    {
        Play.Level(1);
        var bay = Bay();
        // These settings go with players[1] as the driven car; players[0] is later expected to
        // keep a non-kinematic body.
        GameManager.Instance.carsno = 1;
        PlayerPrefs.SetInt("carno", 2);
        var car = bay.players[1];
        var fill = bay.filling.GetComponent<tk2dClippedSprite>();

        // Ten frames at 1 unit off and 3 degrees of yaw show the bar, fill it past 0.2 and turn
        // the first marker green.
        Drive(car, bay, 1f, 3f, 10);
        Assert.True(bay.bar.activeSelf);
        float filled = fill.ClipRect.width;
        Assert.True(filled > 0.2f);
        Assert.Equal(Color.green, bay.parkingmt[0].color);
        // Moving 6 units away hides the bar; driving back in for one frame gives a fill below the
        // earlier value, so leaving loses progress.
        Drive(car, bay, 6f, 3f, 1);
        Assert.False(bay.bar.activeSelf);
        Drive(car, bay, 1f, 3f, 1);
        Assert.True(fill.ClipRect.width < filled);
        // A 20 degree yaw at the same distance also hides the bar and returns the marker to white,
        // so alignment counts as well as distance.
        Drive(car, bay, 1f, 20f, 1);
        Assert.False(bay.bar.activeSelf);
        Assert.Equal(Color.white, bay.parkingmt[0].color);

        // The timer is read before each frame, so when the loop stops it holds the value from just
        // before the winning frame; 80 frames bound the wait.
        float timer = 0f;
        for (int n = 0; n < 80 && !GameManager.Instance.gamewin; n++)
        {
            timer = GameManager.Instance.timer;
            Drive(car, bay, 1f, -3f, 1);
        }
        Assert.True(GameManager.Instance.gamewin);
        // Worked example: if the timer read 30 before the winning frame, that 0.1 s frame takes it
        // to 29.9 and the expected win bonus of 5 gives 34.9.
        Assert.Equal(timer - 0.1f + 5f, GameManager.Instance.timer, 2);
        Assert.True(bay.camers[0].activeSelf);
        // On a win the driven car's body becomes kinematic while the other car's stays dynamic,
        // and the controls, timer text and pause button are expected hidden or disabled.
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(bay.players[0].GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(Vector3.zero, bay.controls[7].transform.localScale);
        Assert.False(bay.refers.activeSelf);
        Assert.False(bay.cambtn.activeSelf);
        Assert.False(GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled);
        Assert.False(GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled);

        // Four more frames take another 0.4 s off the timer, hence timer - 0.5 + 5, while the
        // dialog has not yet moved; after 15 further frames it sits at 0 with the time scale at 0.
        Play.Frames(4);
        Assert.Equal(timer - 0.5f + 5f, GameManager.Instance.timer, 2);
        Assert.Equal(10f, Dialog("LevelCompleteDialog").transform.localPosition.y);
        Play.Frames(15);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").transform.localPosition.y, 3);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ParkingAfterTheRunEndedShowsTimeOverWhenCheck1IsOne()
    {
        Play.Level(1);
        var bay = Bay();
        // With time set and check1 at 1, sixty frames of a nearly centred, straight car end on the
        // time-over dialog instead of level completion.
        GameManager.Instance.time = true;
        GameManager.Instance.check1 = 1;
        Drive(bay.players[0], bay, 0.5f, 0f, 60);
        Assert.Equal(0f, Dialog("TimeOverDialog").transform.localPosition.x, 3);
        Assert.Equal(10f, Dialog("LevelCompleteDialog").transform.localPosition.y);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void StagesMoveToTheNextCameraAndFreeShowsTheDialogLater()
    {
        Play.Level(7);
        // The level-seven bay is taken from under go_Level1 rather than by a scene-wide name
        // lookup.
        var bay = GameManager.Instance.go_Level1.transform.Find("ParkingBay").GetComponent<checkDistance>();
        // Five stage cameras and points start inactive except camera 2, which stands for the
        // current stage.
        bay.camers = Row("StageCamera", 5, false);
        bay.camers[2].SetActive(true);
        bay.points = Row("StagePoint", 5, false);
        bay.anim = Row("Bonus", 1, false);
        // The refresh renderer, the map, the control scale and the player body are set hidden or
        // frozen first, so the test can see unhide restore each one.
        Scenes.Make("refresh", null, true, typeof(MeshRenderer), typeof(tk2dButton)).GetComponent<MeshRenderer>().enabled = false;
        bay.map.SetActive(false);
        bay.controls[0].transform.localScale = Vector3.zero;
        bay.player.GetComponent<Rigidbody>().isKinematic = true;

        // Each unhide raises count by one, activates the camera and point at index count + 1 and
        // deactivates the previous camera: count 2 shows index 3, and count 3 shows index 4.
        bay.unhide();
        Assert.Equal(2, GameManager.Instance.count);
        Assert.True(bay.camers[3].activeSelf && bay.points[3].activeSelf);
        Assert.False(bay.camers[2].activeSelf);
        Assert.True(bay.map.activeSelf);
        Assert.Equal(Vector3.one, bay.controls[0].transform.localScale);
        Assert.True(GameObject.Find("refresh").GetComponent<MeshRenderer>().enabled);
        Assert.False(bay.player.GetComponent<Rigidbody>().isKinematic);
        bay.unhide();
        Assert.Equal(3, GameManager.Instance.count);
        Assert.True(bay.camers[4].activeSelf && bay.points[4].activeSelf);
        Assert.False(bay.camers[3].activeSelf);

        // free shows the bonus and adds 3 to f_Seconds at once. The dialog is still at y 10 after
        // 24 frames (2.4 s) and reaches 0 within 13 more.
        float seconds = GameManager.Instance.f_Seconds;
        bay.free();
        Assert.True(bay.anim[0].activeSelf);
        Assert.Equal(seconds + 3f, GameManager.Instance.f_Seconds);
        Play.Frames(24);
        Assert.Equal(10f, Dialog("LevelCompleteDialog").transform.localPosition.y);
        Play.Frames(13);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").transform.localPosition.y, 3);
        Assert.Empty(Host.errors);
    }

    /// <summary>The pickup trigger of the delivery vehicle, wired as its Inspector would be.</summary>
    static pickitem Pickup()
    {
        // The array sizes cover the highest index each test uses, such as stops[10] and
        // controls[13]. Only controls[4] starts active, and the fade image starts inactive and
        // fully transparent.
        var pick = Scenes.Make("PickupTrigger", null, true, typeof(BoxCollider), typeof(pickitem)).GetComponent<pickitem>();
        pick.obj = Row("Item", 21, true);
        pick.obj1 = Row("Carried", 15, false);
        pick.stops = Row("DropMarker", 24, false);
        pick.activ = Row("Delivered", 21, false);
        pick.controls = Row("LiftControl", 14, false);
        pick.controls[4].SetActive(true);
        pick.fadeImg = Scenes.Make("Fade", null, false, typeof(Image));
        pick.fadeImg.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        return pick;
    }

    [Fact]
    public void DeliveriesWinLevelFiveOnTheThirdDropAndOneItemIsCarriedAtATime()
    {
        Play.Level(5);
        var pick = Pickup();
        // Level five uses items 5 to 7 and drops 8 to 10; the level-four test uses indexes 0 to 4.
        var items = new[] { Mark(pick.obj[5], "Bc1", "Collect"), Mark(pick.obj[6], "Bc2", "Collect"), Mark(pick.obj[7], "Bc3", "Collect") };
        var drops = new[] { Mark(pick.stops[8], "B1", "Drop"), Mark(pick.stops[9], "B2", "Drop"), Mark(pick.stops[10], "B3", "Drop") };

        // Collecting the first item hides it, shows its carried copy at obj1[5] and activates its
        // drop marker. A second item touched while carrying is ignored, so that item and its
        // marker stay unchanged.
        Stay(pick, items[0]);
        Assert.False(items[0].activeSelf);
        Assert.True(pick.obj1[5].activeSelf);
        Assert.True(drops[0].activeSelf);
        Stay(pick, items[1]);
        Assert.True(items[1].activeSelf);
        Assert.False(pick.obj1[6].activeSelf);
        Assert.False(drops[1].activeSelf);
        // Dropping hides the marker and the carried copy and shows activ[5].
        Stay(pick, drops[0]);
        Assert.False(drops[0].activeSelf);
        Assert.False(pick.obj1[5].activeSelf);
        Assert.True(pick.activ[5].activeSelf);

        Stay(pick, items[1]);
        Stay(pick, drops[1]);
        Stay(pick, items[2]);
        Assert.False(GameManager.Instance.gamewin);
        float timer = GameManager.Instance.timer;
        // SendMessage is used directly instead of Stay, so the win and the +5 on the timer are
        // checked before any frame passes.
        pick.SendMessage("OnTriggerStay", drops[2].GetComponent<Collider>());
        Assert.True(GameManager.Instance.gamewin);
        Assert.Equal(timer + 5f, GameManager.Instance.timer, 3);
        // An untagged collider after the win leaves the timer unchanged, so the bonus is added
        // only once.
        pick.SendMessage("OnTriggerStay", Mark(Scenes.Make("Road"), "Road", "Untagged").GetComponent<Collider>());
        Assert.Equal(timer + 5f, GameManager.Instance.timer, 3);
        Assert.False(pick.controls[4].activeSelf);
        Assert.True(pick.activ[7].activeSelf);
        Assert.False(GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled);
        Play.Frames(12);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").transform.localPosition.y, 3);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FifthDeliveryOnLevelFourFadesIntoTheLift()
    {
        Play.Level(4);
        var pick = Pickup();
        // stops[5] starts active so the test can check that finishing the fifth delivery hides it.
        pick.stops[5].SetActive(true);
        // Each drop marker starts inactive, so Stay reaches it only after its item has been
        // collected.
        for (int n = 0; n < 5; n++)
        {
            Stay(pick, Mark(pick.obj[n], "I" + (n + 1), "Collect"));
            Stay(pick, Mark(pick.stops[n], "C" + (n + 1), "Drop"));
        }
        // After the fifth drop, untagged overlaps arrive twice with no frame between them. Before
        // any frame runs, the fade image is expected shown and audio paused.
        var road = Mark(Scenes.Make("Road"), "Road", "Untagged").GetComponent<Collider>();
        pick.SendMessage("OnTriggerStay", road);
        pick.SendMessage("OnTriggerStay", road);
        var fade = pick.fadeImg.GetComponent<Image>();
        Assert.True(pick.fadeImg.activeSelf);
        Assert.True(AudioListener.pause);
        // After one frame the fade is fully opaque and the lift controls are still hidden. Within
        // eight more frames the lift controls and stops 6 and 7 appear, the fade clears and
        // deactivates, the pickup object deactivates, and audio and the pause button resume.
        Play.Frames(1);
        Assert.Equal(1f, fade.color.a);
        Assert.False(pick.controls[5].activeSelf);

        Play.Frames(8);
        Assert.True(pick.controls[5].activeSelf && pick.controls[10].activeSelf && pick.controls[13].activeSelf);
        Assert.False(pick.controls[12].activeSelf || pick.controls[11].activeSelf || pick.controls[4].activeSelf);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), pick.controls[3].transform.localScale);
        Assert.False(pick.stops[5].activeSelf);
        Assert.True(pick.stops[6].activeSelf && pick.stops[7].activeSelf);
        Assert.Equal(0f, fade.color.a);
        Assert.False(pick.fadeImg.activeSelf);
        Assert.False(pick.gameObject.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.True(GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TheLiftPlacesThreeLoadsToWinTheStage()
    {
        Play.Level(4);
        var fork = Scenes.Make("Fork");
        // The fork starts at y 0.1 and is assigned to both the button script and the lifter, so
        // they share one height.
        fork.transform.localPosition = new Vector3(0, 0.1f, 0);
        var lift = Scenes.Make("LiftButtons", null, true, typeof(liftercontroller)).GetComponent<liftercontroller>();
        lift.up1 = fork;
        var levers = Scenes.Make("Levers", null, true, typeof(liftercontro)).GetComponent<liftercontro>();
        levers.controls = Row("Lever", 3, true);
        // The lifter carries a collider, GameWin and load, so each Stay message reaches both
        // scripts; loads 0 and 3 start active.
        var lifter = Scenes.Make("Lifter", null, true, typeof(BoxCollider), typeof(GameWin), typeof(load)).GetComponent<load>();
        lifter.up1 = fork;
        lifter.loads = Row("Load", 4, false);
        lifter.loads[0].SetActive(true);
        lifter.loads[3].SetActive(true);
        var pickZone = Mark(new GameObject("PickZone"), "PickZone", "up");
        var dropZone = Mark(new GameObject("DropZone"), "DropZone", "down");
        var secondZone = Mark(new GameObject("SecondZone"), "SecondZone", "up1");
        var wall = Mark(new GameObject("Wall"), "Wall", "Untagged");
        // One frame runs before any call so the new objects have been stepped once.
        Play.Frames(1);

        // Holding up for ten 0.1 s frames raises the fork to about 0.15, a rise near 0.05 in one
        // second; once up2 clears the flag, the height stays put.
        lift.up();
        Assert.True(GameManager.Instance.up);
        Play.Frames(10);
        lift.up2();
        Assert.False(GameManager.Instance.up);
        float y = fork.transform.localPosition.y;
        Assert.InRange(y, 0.14f, 0.16f);
        Play.Frames(5);
        Assert.Equal(y, fork.transform.localPosition.y);

        // The lever turns 15 degrees in ten frames, 1.5 per frame, and holds while stopped. After
        // up it is back at 0 even though eleven frames at that rate would cover 16.5 degrees, so
        // the return stops at 0.
        levers.down();
        Play.Frames(10);
        Assert.Equal(15f, levers.controls[0].transform.localEulerAngles.y, 1);
        levers.stop();
        Play.Frames(5);
        Assert.Equal(15f, levers.controls[0].transform.localEulerAngles.y, 1);
        levers.up();
        Play.Frames(11);
        Assert.Equal(0f, levers.controls[0].transform.localEulerAngles.y, 1);

        // Touching the pick zone does nothing until up is set, and an untagged wall leaves the
        // flag alone. With up set, load 0 gives way to load 1 and the flag clears.
        Stay(lifter, pickZone);
        Assert.True(lifter.loads[0].activeSelf);
        lift.up();
        Stay(lifter, wall);
        Assert.True(lifter.loads[0].activeSelf && GameManager.Instance.up);
        Stay(lifter, pickZone);
        Assert.False(lifter.loads[0].activeSelf);
        Assert.True(lifter.loads[1].activeSelf);
        Assert.False(GameManager.Instance.up);

        // down does not set its flag at once, only within six frames. A drop on the down zone then
        // moves the visible load from 1 to 2.
        lift.down();
        Assert.False(GameManager.Instance.down);
        Play.Frames(6);
        Assert.True(GameManager.Instance.down);
        Stay(lifter, dropZone);
        Assert.True(lifter.loads[2].activeSelf);
        Assert.False(lifter.loads[1].activeSelf);
        // A second drop still leaves the dialog at y 10 twelve frames later, so the down zone
        // alone does not win.
        lift.down();
        Play.Frames(6);
        Stay(lifter, dropZone);
        Play.Frames(12);
        Assert.Equal(10f, Dialog("LevelCompleteDialog").transform.localPosition.y);

        // After up1, touching the up1-tagged zone hides load 3 and wins at once, and the dialog
        // reaches 0 within twelve frames.
        levers.up1();
        Stay(lifter, secondZone);
        Assert.False(lifter.loads[3].activeSelf);
        Assert.True(GameManager.Instance.gamewin);
        Play.Frames(12);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").transform.localPosition.y, 3);
        Assert.Empty(Host.errors);
    }
}
