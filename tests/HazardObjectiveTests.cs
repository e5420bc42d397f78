/*
 * Each test builds one objective's objects with Scenes.Make, assigns them to the public fields of
 * the component under test, and then drives that component with SendMessage for trigger and
 * collision callbacks and with Play.Frames for time. Outcomes are read from the GameManager
 * singleton (dig, gamewin, gameover, timer, popcheck, f_Seconds), from dialog local positions and
 * from the timer text's renderer. Trigger and Hit differ only in name and tag, which are all the
 * tests vary between contacts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Digging, the dump truck, reaching the ship, damage and crashes,
/// each followed to what GameController on "GamePlay" shows.</summary>
public class HazardObjectiveTests
{
    static GameObject Make(string name, bool active = true, params System.Type[] types)
    {
        return Scenes.Make(name, null, active, types);
    }

    /// <summary>
    /// Names get the index as suffix, Dirt0..Dirt7, so that each name matches its array slot.
    /// </summary>
    static GameObject[] Many(string name, int count, bool active = true)
    {
        var list = new GameObject[count];
        for (int n = 0; n < count; n++) list[n] = Make(name + n, active);
        return list;
    }

    /// <summary>The example's level 1 is a parking bay that clears gamewin while no car is parked;
    /// here the level's objective is the one under test, so the bay is taken away.</summary>
    static GameController Level(int n)
    {
        var game = Play.Level(n);
        var bay = GameObject.Find("ParkingBay");
        if (bay != null) bay.SetActive(false);
        return game;
    }

    static Collider Trigger(string name, string tag)
    {
        var go = Make(name, true, typeof(BoxCollider));
        go.tag = tag;
        var c = go.GetComponent<BoxCollider>();
        c.isTrigger = true;
        return c;
    }

    /// <summary>
    /// The collision's other object is a fresh object carrying the given tag.
    /// </summary>
    static Collision Hit(string tag)
    {
        var go = Make(tag + "Hit");
        go.tag = tag;
        return new Collision(go);
    }

    static Vector3 Dialog(string name) { return GameObject.Find(name).transform.localPosition; }
    /// <summary>
    /// The timer text's renderer stands for the whole HUD in these checks.
    /// </summary>
    static bool HudShown { get { return GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled; } }

    /// <summary>
    /// The damage body starts with its line at y -9.33, a full bar, four controls, and the fire
    /// object inactive.
    /// </summary>
    static damager Damager()
    {
        var dmg = Make("Body", true, typeof(Rigidbody), typeof(damager)).GetComponent<damager>();
        dmg.bar = Make("DamageBar", true, typeof(tk2dClippedSprite));
        dmg.bar1 = Make("DamageFrame");
        dmg.man = Make("Driver");
        dmg.fire = Make("Fire", false);
        dmg.line = Make("Line");
        dmg.line.transform.localPosition = new Vector3(0, -9.33f, 0);
        dmg.controls = Many("BodyControls", 4);
        return dmg;
    }

    /// <summary>
    /// The tag is set on the crasher itself; its timer sound is already playing, so each test can
    /// see whether a crash stops it.
    /// </summary>
    static gameover Crasher(string tag)
    {
        var crash = Make("Crasher", true, typeof(gameover)).GetComponent<gameover>();
        crash.gameObject.tag = tag;
        crash.controls = Many("CrashControls", 12);
        crash.timer = Make("TimerSound", true, typeof(AudioSource));
        crash.timer.GetComponent<AudioSource>().Play();
        return crash;
    }

    [Theory, InlineData(1, 3), InlineData(10, 5)]
    public void DiggingStagesWinTheLevel(int level, int stages)
    {
        Level(level);
        var lever = Make("Levers", true, typeof(liftercontroller)).GetComponent<liftercontroller>();
        lever.up1 = Make("Arm");
        var dig = Make("Bucket", true, typeof(digobj)).GetComponent<digobj>();
        dig.obje = Many("Dirt", 8, false);
        dig.stops = Many("Stop", 6, false);
        dig.stops[0].SetActive(true);
        dig.controls = Many("DigControls", 2);
        dig.part = Make("DigDust", true, typeof(ParticleSystem));
        var dust = dig.part.GetComponent<ParticleSystem>();
        var enter = Trigger("TruckBed", "Enter");
        float timer = 0;
        for (int n = 1; n <= stages; n++)
        {
            // The first stage uses stops[0] and stage n uses stops[n] after that, so stops[1] is
            // never used; stage 2, for example, uses stops[2].
            int stop = n == 1 ? 0 : n;
            var spot = Trigger((10 + n) + "complete", "Dig");
            // A dig contact with the arm still up only reveals the stop and leaves the dig count
            // at n-1.
            dig.SendMessage("OnTriggerStay", spot);
            Play.Frames(16);
            Assert.Equal(n - 1, GameManager.Instance.dig);
            Assert.True(dig.stops[stop].activeSelf);

            // With the lever down, the same contact counts the stage, fills obje[0] and hides the
            // stop.
            lever.down();
            Play.Frames(6);
            dig.SendMessage("OnTriggerStay", spot);
            Play.Frames(16);
            Assert.Equal(n, GameManager.Instance.dig);
            Assert.True(dig.obje[0].activeSelf && !dig.stops[stop].activeSelf);

            lever.up();
            timer = GameManager.Instance.timer;
            // Raising the lever over the truck bed starts the dust and clears up; 16 frames later
            // the load has moved to obje[3], the next stop is shown, and only the last stage wins
            // and hides the HUD.
            dig.SendMessage("OnTriggerStay", enter);
            Assert.True(dust.isPlaying && !GameManager.Instance.up);
            Play.Frames(16);
            Assert.False(dust.isPlaying || dig.obje[0].activeSelf);
            Assert.True(dig.obje[3].activeSelf);
            Assert.Equal(n == stages, GameManager.Instance.gamewin);
            if (n < stages) Assert.True(dig.stops[n + 1].activeSelf);
            Assert.Equal(n < stages, HudShown);
        }
        // The timer was read before the last bed step, so the 16 frames cost 1.6 and the win adds
        // 5.
        Assert.Equal(timer - 1.6f + 5f, GameManager.Instance.timer, 1);
        Assert.False(dig.controls[0].activeSelf);
        Assert.Equal(10f, Dialog("LevelCompleteDialog").y);
        Play.Frames(25);
        // After 25 more frames the dumped dirt is flattened to a y scale of 0.0015, the dialog is
        // in and time is frozen.
        Assert.Equal(0.0015f, dig.obje[3].transform.localScale.y, 5);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").y);
        Assert.Equal(0f, Time.timeScale);

        // A replay digs from the start: raising the bucket over the bed first finishes nothing.
        GameObject.Find("GamePlay").SendMessage("ReplayBtnUp");
        Play.Frames(2);
        dig = Make("Bucket", true, typeof(digobj)).GetComponent<digobj>();
        dig.obje = Many("Dirt", 8, false);
        dig.part = Make("DigDust", true, typeof(ParticleSystem));
        // up is set by hand so that the bed contact comes before any digging.
        GameManager.Instance.up = true;
        dig.SendMessage("OnTriggerStay", Trigger("TruckBed", "Enter"));
        Play.Frames(16);
        Assert.False(dig.part.GetComponent<ParticleSystem>().isPlaying || GameManager.Instance.gamewin);
        Assert.True(HudShown);
        Assert.Empty(Host.errors);
    }

    [Theory, InlineData(2), InlineData(3)]
    public void DumpTruckEmptiesFadesAndHandsOver(int level)
    {
        Level(level);
        // controls 8 to 13 start hidden with controls[9] flattened, and the dust object is active
        // only on level 2.
        var truck = Make("DumpTruck", true, typeof(damperdust)).GetComponent<damperdust>();
        truck.controls = Many("TruckControls", 14);
        foreach (int n in new[] { 8, 9, 10, 11, 12, 13 }) truck.controls[n].SetActive(false);
        truck.controls[9].transform.localScale = new Vector3(1, 0, 1);
        truck.fadeImg = Make("Fade", false, typeof(Image));
        var fade = truck.fadeImg.GetComponent<Image>();
        truck.car = Make("NextCar", false, typeof(Rigidbody));
        truck.car.GetComponent<Rigidbody>().isKinematic = true;
        truck.cam = Make("NextCamera", false);
        truck.stop = Make("NextStop", false);
        truck.stop1 = Make("NextStop1", false);
        truck.map = Make("TruckMap", false, typeof(KGFMapSystem));
        truck.dus = Make("LoadedDirt");
        truck.su1 = Make("DumpedDirt", false);
        truck.particles = Make("DumpDust", level == 2, typeof(ParticleSystem));
        var dust = truck.particles.GetComponent<ParticleSystem>();

        // The dust message hides controls[3] at once; after 51 frames controls[0] has tilted to
        // 285 on z, and after 92 frames controls[1] is at 300 and controls[9] is shown.
        truck.SendMessage("dust");
        Assert.False(truck.controls[3].activeSelf);
        Play.Frames(51);
        Assert.Equal(285f, truck.controls[0].transform.localEulerAngles.z, 1);
        Play.Frames(41);
        Assert.Equal(300f, truck.controls[1].transform.localEulerAngles.z, 1);
        Assert.True(truck.controls[9].activeSelf);
        Assert.True(level == 2 ? dust.isPlaying : truck.particles.activeSelf);
        bool black = false;
        // Somewhere in the next 60 frames the fade must reach full black, and at that moment the
        // next car is still hidden and audio is paused.
        for (int n = 0; n < 60; n++)
        {
            Play.Frames(1);
            if (!black && truck.fadeImg.activeSelf && fade.color.a >= 1f)
            {
                black = true;
                Assert.False(truck.car.activeSelf);
                Assert.True(AudioListener.pause);
            }
        }
        Assert.True(black);
        // The handover then ends with the fade cleared, the truck deactivated, audio resumed, and
        // the next car, camera, stops and map all active.
        Assert.Equal(0f, truck.controls[2].transform.localScale.y, 3);
        Assert.True(fade.color.a <= 0f);
        Assert.False(truck.fadeImg.activeSelf || truck.gameObject.activeSelf || AudioListener.pause);
        Assert.True(truck.car.activeSelf && truck.cam.activeSelf && truck.stop.activeSelf && truck.stop1.activeSelf && truck.map.activeSelf);
        Assert.True(!truck.dus.activeSelf && truck.controls[8].activeSelf);
        Assert.Equal(1.25f, truck.controls[4].transform.localScale.x);
        // Level 2 also shows controls[12], stops the dust and frees the next car's physics; level
        // 3 shows the dumped dirt and controls 10 and 13, points the map at the next car and sets
        // count to 2.
        if (level == 2)
        {
            Assert.True(truck.controls[12].activeSelf);
            Assert.False(dust.isPlaying || truck.car.GetComponent<Rigidbody>().isKinematic);
        }
        else
        {
            Assert.True(truck.su1.activeSelf && truck.controls[10].activeSelf && truck.controls[13].activeSelf);
            Assert.Same(truck.car, truck.map.GetComponent<KGFMapSystem>().target);
            Assert.Equal(2, GameManager.Instance.count);
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ReachingTheShipFadesHandsOverAndWinsOnce()
    {
        Level(1);
        var hide = GameObject.Find("GamePlay").AddComponent<controlshide>();
        hide.ship = Make("Ship", true, typeof(Rigidbody));
        hide.topobtn = Make("TopButton");
        hide.shipbtn = Make("ShipButton");
        hide.cam2 = Make("ShipCamera");
        hide.map = Make("ShipMap");
        hide.arr = new[] { Make("ShipIcon", true, typeof(KGFMapIcon)) };
        hide.arr[0].GetComponent<KGFMapIcon>().visible = false;
        hide.controls = Many("ShipControls", 4);
        hide.playerbar = Make("PlayerBar");
        var dock = Make("Dock", true, typeof(echeckingdistanc)).GetComponent<echeckingdistanc>();
        dock.player = Make("Player", true, typeof(Rigidbody));
        // At z 31 from the ship two frames pass with no win; at z 29 one frame is enough.
        dock.player.transform.position = new Vector3(0, 0, 31);
        dock.ship = new[] { hide.ship };
        dock.fadeImg = Make("Fade", false, typeof(Image));
        var fade = dock.fadeImg.GetComponent<Image>();
        Play.Frames(2);
        Assert.False(GameManager.Instance.gamewin || dock.fadeImg.activeSelf);

        dock.player.transform.position = new Vector3(0, 0, 29);
        float timer = GameManager.Instance.timer;
        Play.Frames(1);
        Assert.True(GameManager.Instance.gamewin);
        // The win freezes both bodies, and the timer loses the one frame's 0.1 but gains the 5
        // bonus.
        Assert.True(dock.player.GetComponent<Rigidbody>().isKinematic && hide.ship.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(timer - 0.1f + 5f, GameManager.Instance.timer, 2);
        bool black = false;
        for (int n = 0; n < 80; n++)
        {
            Play.Frames(1);
            if (fade.color.a >= 1f) black = true;
            // The controls keep their full scale until the screen has gone black.
            if (!black) Assert.Equal(Vector3.one, hide.controls[0].transform.localScale);
        }
        Assert.True(black);
        Assert.False(dock.fadeImg.activeSelf);
        Assert.Equal(Vector3.zero, hide.controls[3].transform.localScale);
        // After the fade the ship buttons, camera, map and HUD are hidden, the ship icon shows on
        // the map, level-complete is in, and the countdown stays frozen.
        Assert.False(hide.topobtn.activeSelf || hide.shipbtn.activeSelf || hide.cam2.activeSelf || hide.map.activeSelf || HudShown);
        Assert.True(hide.arr[0].GetComponent<KGFMapIcon>().visible);
        Assert.Equal(0f, Dialog("LevelCompleteDialog").y);
        Assert.Equal(0f, Time.timeScale);
        timer = GameManager.Instance.timer;
        Play.Frames(5);
        Assert.Equal(timer, GameManager.Instance.timer);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void FourHitsEmptyTheDamageBarAndEndTheGame()
    {
        var game = Level(1);
        var dmg = Damager();
        var bar = dmg.bar.GetComponent<tk2dClippedSprite>();
        Play.Frames(1);
        float width = 1f;
        // Each contact tagged force, Head or down takes 0.25 off the bar's clip width: 1 goes to
        // 0.75, then 0.5, then 0.25, with no game over yet.
        foreach (var tag in new[] { "force", "Head", "down" })
        {
            dmg.SendMessage("OnCollisionEnter", Hit(tag));
            width -= 0.25f;
            Assert.Equal(width, bar.ClipRect.width);
        }
        Assert.True(HudShown && dmg.man.activeSelf);
        Assert.False(GameManager.Instance.gameover);

        // A fourth hit, through a trigger tagged up, empties the bar and ends the game.
        dmg.SendMessage("OnTriggerEnter", Trigger("Bump", "up"));
        Assert.Equal(0f, bar.ClipRect.width);
        Assert.True(GameManager.Instance.gameover);
        float seconds = GameManager.Instance.f_Seconds;
        // Hits after the end leave f_Seconds unchanged.
        dmg.SendMessage("OnCollisionEnter", Hit("force"));
        dmg.SendMessage("OnTriggerEnter", Trigger("Kerb", "Untagged"));
        Assert.Equal(seconds, GameManager.Instance.f_Seconds);
        Assert.False(dmg.man.activeSelf || dmg.bar1.activeSelf || HudShown);
        Assert.Equal(Vector3.zero, dmg.controls[3].transform.localScale);
        // The fire shows within 25 frames, and the game-over dialog takes 16 more to arrive.
        Play.Frames(25);
        Assert.True(dmg.fire.activeSelf);
        Assert.Equal(15f, Dialog("GameOverDialog").x);
        Play.Frames(16);
        Assert.Equal(0f, Dialog("GameOverDialog").x);
        Assert.False(game.controls[0].activeSelf);
        Assert.Equal(1, GameManager.Instance.popcheck);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Theory, InlineData(1), InlineData(6)]
    public void JumpLiftsTheBodyAndMovesTheLevelsLineBack(int level)
    {
        Level(level);
        var dmg = Damager();
        dmg.line1 = Make("Line1");
        dmg.line1.transform.localPosition = new Vector3(0, -9.26f, 0);
        // Level 6 moves line1; other levels move line.
        var moved = level == 6 ? dmg.line1 : dmg.line;
        var kept = level == 6 ? dmg.line : dmg.line1;
        Play.Frames(1);
        dmg.SendMessage("OnTriggerEnter", Trigger("Ramp", "jump"));
        // Six frames after the jump trigger the body is above y 1 and the moved line has risen:
        // level 6's from -9.26 to -7.5, and the others' from -9.33 to -7.56.
        Play.Frames(6);
        Assert.True(dmg.transform.position.y > 1f);
        Assert.Equal(level == 6 ? -7.5f : -7.56f, moved.transform.localPosition.y, 3);
        Assert.Equal(level == 6 ? -9.33f : -9.26f, kept.transform.localPosition.y, 3);
        // 25 frames later the moved line is back at its own start value, and the bar shows the
        // jump did no damage.
        Play.Frames(25);
        Assert.Equal(level == 6 ? -9.26f : -9.33f, moved.transform.localPosition.y, 3);
        Assert.Equal(1f, dmg.bar.GetComponent<tk2dClippedSprite>().ClipRect.width);
        Assert.Empty(Host.errors);
    }

    [Theory, InlineData("road"), InlineData("Projectile"), InlineData("Head")]
    public void CrashEndsTheRunOnce(string what)
    {
        var game = Level(1);
        // The three cases are a road or Projectile hit on an untagged crasher, or a Wall hit on a
        // crasher tagged Head.
        var crash = Crasher(what == "Head" ? "Head" : "Untagged");
        var sound = crash.timer.GetComponent<AudioSource>();
        crash.SendMessage("OnCollisionEnter", Hit(what == "Head" ? "Wall" : what));
        Play.Frames(5);
        Assert.True(GameManager.Instance.gameover);
        Assert.Equal(1, GameManager.Instance.popcheck);
        Assert.False(HudShown || game.controls[0].activeSelf);
        // Only the Head case keeps the timer sound playing, and only road zeroes controls[11].
        Assert.Equal(what == "Head", sound.isPlaying);
        Assert.Equal(what == "road" ? Vector3.zero : Vector3.one, crash.controls[11].transform.localScale);
        // Later hits while the dialog slides in do not start it again.
        crash.SendMessage("OnCollisionEnter", Hit("road"));
        crash.SendMessage("OnCollisionEnter", Hit("Projectile1"));
        Play.Frames(7);
        Assert.Equal(0f, Dialog("GameOverDialog").x);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Theory, InlineData(0), InlineData(1), InlineData(2)]
    public void NoGameOverDialogOnceWonPausedOrTimedOut(int state)
    {
        Level(1);
        // A win, a pause or an expired timer each stops a crash from setting gameover or raising
        // popcheck.
        if (state == 0) GameManager.Instance.gamewin = true;
        if (state == 1) GameManager.Instance.pause = true;
        if (state == 2)
        {
            GameManager.Instance.timer = 0.5f;
            Play.Frames(1);
            Assert.True(GameManager.Instance.time);
        }
        var crash = Crasher("Head");
        crash.SendMessage("OnCollisionEnter", Hit("Projectile"));
        Assert.Equal(0, GameManager.Instance.popcheck);
        Assert.False(GameManager.Instance.gameover);
        var dmg = Damager();
        Play.Frames(1);
        // Four force hits followed by a road hit do set gameover, yet the game-over dialog stays
        // parked.
        for (int n = 0; n < 4; n++) dmg.SendMessage("OnCollisionEnter", Hit("force"));
        crash.SendMessage("OnCollisionEnter", Hit("road"));
        Play.Frames(8);
        Assert.True(GameManager.Instance.gameover);
        Assert.Equal(15f, Dialog("GameOverDialog").x);
        Assert.Empty(Host.errors);
    }
}
