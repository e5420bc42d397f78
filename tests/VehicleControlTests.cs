/*
 * Play-mode tests for switching between vehicles and control sets, the button and mouse turrets,
 * and the bike. Each test wires public fields by hand with the O and Row helpers, calls button
 * methods or sends trigger messages, and advances time with Play.Frames at 0.1 s per frame. The
 * checks read active flags, scales, Rigidbody and camera state, and shared values on
 * GameManager.Instance such as i, arrowcount, timer and shoot. Tests that load a level also find
 * objects such as TimerText and PauseBtn from that scene by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.GamePlay;
using Xunit;

/// <summary>Vehicle switching, the turrets and the bike.</summary>
public class VehicleControlTests
{
    /// <summary>
    /// Makes a root object, active by default, with any listed component types.
    /// </summary>
    static GameObject O(string name, bool active = true, params Type[] c) { return Scenes.Make(name, null, active, c); }

    /// <summary>
    /// Makes count root objects named name0 to name(count-1), each active and carrying the same
    /// components.
    /// </summary>
    static GameObject[] Row(string name, int count, params Type[] c)
    {
        var list = new GameObject[count];
        for (int n = 0; n < count; n++) list[n] = O(name + n, true, c);
        return list;
    }

    /// <summary>
    /// Finds a scene object by name and reads whether its MeshRenderer is enabled. It needs the
    /// object to exist, so it is only used after Play.Level.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<MeshRenderer>().enabled; }
    static bool Icon(GameObject go) { return go.GetComponent<KGFMapIcon>().visible; }
    static bool PauseBtn() { return GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled; }

    [Fact]
    public void HideControlsAndFireCutsceneHandOverToBoat()
    {
        Play.Level(2);
        var h = GameObject.Find("GamePlay").AddComponent<controlshide>();
        h.controls = Row("TruckControl", 4);
        h.toopcontrols = O("ToopControls"); h.shipbtn = O("ShipBtn"); h.topobtn = O("ToopBtn");
        h.ship = O("Ship", true, typeof(Rigidbody)); h.map = O("MiniMap", true, typeof(KGFMapSystem));
        h.ani = O("Cutscene", false); h.came = O("ShipCamera"); h.boatship = O("Boat", false);
        h.cam1 = O("Cam1", false); h.cam2 = O("Cam2");
        h.ships = new[] { O("ShipModel") }; h.fies = new[] { O("Fire0", false), O("Fire1", false) };
        h.arr = Row("Arrow", 6, typeof(KGFMapIcon)); h.playerarr = Row("PlayerArrow", 1, typeof(KGFMapIcon));
        h.fadeImg = O("Fade", false, typeof(Image));
        Play.Frames(1);

        // The truck control buttons and the timer text must be hidden, and the arrow and player
        // map icons must be made invisible.
        h.toopcontrol();
        Assert.False(h.toopcontrols.activeSelf || h.shipbtn.activeSelf || Shown("TimerText"));
        Assert.False(Icon(h.arr[0]) || Icon(h.playerarr[0]));
        // Ship controls must hide the timer background, pause button, map, second camera and
        // turret button. They must also re-show the first arrow icon, freeze the ship's Rigidbody,
        // and shrink the fourth truck control to zero scale.
        h.shipcontrols();
        Assert.False(Shown("TimerBg") || Shown("PauseBtn") || PauseBtn() || h.map.activeSelf || h.cam2.activeSelf || h.topobtn.activeSelf);
        Assert.True(Icon(h.arr[0]) && h.ship.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(Vector3.zero, h.controls[3].transform.localScale);

        h.fire();
        Play.Frames(1);
        Assert.True(h.fies[1].activeSelf);
        // At 0.1 s per frame, 12 frames after fire is 1.2 s. By then the ship model must be
        // hidden, the fade image shown and audio paused.
        Play.Frames(11); // 1 s later the screen starts fading out
        Assert.True(!h.ships[0].activeSelf && h.fadeImg.activeSelf && AudioListener.pause);
        // Thirty-one frames after fire, the fade must be fully opaque and the ship camera on.
        Play.Frames(19); // black, and 1 s later camera and ship swapped
        Assert.True(h.fadeImg.GetComponent<Image>().color.a >= 1 && h.came.activeSelf);
        // Forty-two frames after fire, the ship camera and the ship must both be off again.
        Play.Frames(11);
        Assert.False(h.came.activeSelf || h.ship.activeSelf);
        // Fifty-two frames after fire, the fade image must be gone and the cutscene playing.
        Play.Frames(10); // faded in: the cutscene plays 4 s
        Assert.True(!h.fadeImg.activeSelf && h.ani.activeSelf);
        // Thirty-five frames, 3.5 s, into the cutscene the boat must not have appeared yet. At 40
        // frames, 4 s, the cutscene must end and the boat must be shown.
        Play.Frames(35);
        Assert.False(h.boatship.activeSelf);
        Play.Frames(5);
        // The end of the cutscene must also show the second and third arrows, unpause audio, point
        // the minimap at the boat and set i to 1.
        Assert.True(!h.ani.activeSelf && h.boatship.activeSelf && h.arr[1].activeSelf && h.arr[2].activeSelf);
        Assert.False(AudioListener.pause);
        Assert.Same(h.boatship, h.map.GetComponent<KGFMapSystem>().target);
        Assert.Equal(1, GameManager.Instance.i);
        Assert.True(Shown("TimerText") && PauseBtn() && h.map.activeSelf && h.cam1.activeSelf && !h.cam2.activeSelf);
        // The fourth truck control is restored to scale 2, not 1.
        Assert.Equal(new Vector3(2, 2, 2), h.controls[3].transform.localScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ToopAndShipSwapTruckAndTurret()
    {
        Play.Fresh();
        var s = O("Switcher").AddComponent<controlshift>();
        s.truck = O("Truck", true, typeof(Rigidbody)); s.boat = O("Boat", true, typeof(BarrelEffect));
        s.cam = O("Cam"); s.cam1 = O("Cam1", false); s.camer = O("Camer"); s.boatsaver = O("BoatSaver");
        s.top1 = O("Top1"); s.too2 = O("Turret"); s.canopoint = O("CanonPoint");
        s.canopoint.transform.position = new Vector3(5, 2, 7);
        s.toopcontrol = O("ToopControl", false); s.shipbtn = O("ShipBtn", false); s.toopbtn = O("ToopBtn");
        s.truckcontrol = Row("TruckControl", 4, typeof(Slider));
        Play.Frames(1);

        // toop1 must set i to 2 and the fourth slider to 0.35, and snap the turret to the cannon
        // point. It must also disable the boat's BarrelEffect, freeze the truck, show the turret
        // controls and switch cameras.
        s.toop1();
        Assert.True(GameManager.Instance.i == 2 && s.truckcontrol[3].GetComponent<Slider>().value == 0.35f);
        Assert.Equal(new Vector3(5, 2, 7), s.too2.transform.position);
        Assert.False(s.boat.GetComponent<BarrelEffect>().enabled || s.cam.activeSelf || s.toopbtn.activeSelf);
        Assert.True(s.truck.GetComponent<Rigidbody>().isKinematic && s.toopcontrol.activeSelf && s.cam1.activeSelf);
        Assert.True(s.truckcontrol[0].transform.localScale == Vector3.zero);

        s.ship1();
        // ship1 must set i back to 1, put the turret at a fixed local position, and undo every
        // toggle that toop1 made.
        Assert.True(GameManager.Instance.i == 1 && s.too2.transform.localPosition == new Vector3(-1881, 6.37f, 474));
        Assert.True(s.boat.GetComponent<BarrelEffect>().enabled && s.cam.activeSelf && s.camer.activeSelf && s.toopbtn.activeSelf);
        Assert.False(s.toopcontrol.activeSelf || s.cam1.activeSelf || s.shipbtn.activeSelf);
        Assert.Equal(new Vector3(2, 2, 2), s.truckcontrol[3].transform.localScale);
        Assert.False(s.truck.GetComponent<Rigidbody>().isKinematic);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AtmAndCartTriggersSwapControlSets()
    {
        Play.Level(5);
        var player = O("Player");
        var sw = player.AddComponent<controlswitch>();
        sw.controls = Row("Control", 12);
        sw.cam = O("Cam");
        var atm = O("Atm", true, typeof(BoxCollider)); atm.tag = "AtmOn";
        var cart = O("Cart", true, typeof(BoxCollider)); cart.tag = "cartOn";
        // Controls 6 and 8 start hidden and control 5 starts at zero scale. This lets the cart
        // trigger be seen showing 6 and restoring 5 to scale one.
        sw.controls[6].SetActive(false); sw.controls[8].SetActive(false);
        sw.controls[5].transform.localScale = Vector3.zero;
        Play.Frames(1);

        player.SendMessage("OnTriggerEnter", atm.GetComponent<BoxCollider>());
        // The timer is read straight after the ATM trigger and must not change over the next 5
        // frames.
        float timer = GameManager.Instance.timer;
        Play.Frames(5);
        Assert.Equal(timer, GameManager.Instance.timer);
        // The ATM trigger must hide the ATM object, the camera, and controls 0 and 11, and show
        // control 8.
        Assert.False(atm.activeSelf || sw.cam.activeSelf || sw.controls[0].activeSelf || sw.controls[11].activeSelf || !sw.controls[8].activeSelf);

        player.SendMessage("OnTriggerEnter", cart.GetComponent<BoxCollider>());
        Assert.True(!cart.activeSelf && sw.controls[6].activeSelf && sw.controls[5].transform.localScale == Vector3.one);
        // The cart trigger must also set both i and arrowcount to 2.
        Assert.True(GameManager.Instance.i == 2 && GameManager.Instance.arrowcount == 2);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void SteeringWheelAndArrowButtonsSwap()
    {
        Play.Fresh();
        var c = O("Steering").AddComponent<controlsawitch>();
        c.controls = Row("Control", 5);
        // street must turn on steering-wheel steering in the shared RCC settings, swap controls 0
        // and 1, shrink control 2 and set i to 2. leftr must reverse this, shrink control 4 and
        // set i to 1.
        c.street();
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering && c.controls[1].activeSelf && !c.controls[0].activeSelf);
        Assert.True(c.controls[2].transform.localScale == Vector3.zero && GameManager.Instance.i == 2);
        c.leftr();
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering || c.controls[1].activeSelf || !c.controls[0].activeSelf);
        Assert.True(c.controls[4].transform.localScale == Vector3.zero && GameManager.Instance.i == 1);
    }

    [Fact]
    public void ButtonTurretTurnsShootsAndZooms()
    {
        Play.Fresh();
        var cam = O("Camera", true, typeof(Camera)); cam.tag = "MainCamera";
        var t = O("Turret").AddComponent<ShootFromMouse>();
        var w = (t.weapon = O("Weapon", true, typeof(AudioSource))).transform;
        (t.spawnProjectilePosition = O("Muzzle").transform).position = new Vector3(0, 1, 2);
        t.projectile = O("Shell", true, typeof(Rigidbody));
        t.projectileVelocity = 1000; t.projectileLife = 2;
        t.weaponLight = O("Flash", true, typeof(Animation)); t.smokeParticles = O("Smoke"); t.fireparticeld = O("Fire");
        GameManager.Instance.shoot = 15;
        Play.Frames(1);

        // Twenty frames of up must leave the pitch at -17 degrees, which localEulerAngles reports
        // as 343.
        t.up(); Play.Frames(20);
        Assert.Equal(343f, w.localEulerAngles.x, 0.1f);
        // Five frames is 0.5 s, so at 10 degrees a second the pitch moves 5 degrees from -17 to
        // -12, reported as 348.
        t.down(); Play.Frames(5); // back toward 0 at 10 degrees a second
        Assert.Equal(348f, w.localEulerAngles.x, 0.1f);
        // One second of right must give a yaw of 20. After stop, 1 s later, it must still be 20.
        t.right(); Play.Frames(10);
        Assert.Equal(20f, w.localEulerAngles.y, 0.1f);
        t.stop(); Play.Frames(10);
        Assert.Equal(20f, w.localEulerAngles.y, 0.1f);

        // The shell must spawn at the muzzle position (0,1,2). Its velocity must be the weapon's
        // local forward times 20.
        t.shoot();
        var shell = GameObject.Find("Shell(Clone)");
        Assert.Equal(new Vector3(0, 1, 2), shell.transform.position);
        Vector3 v = w.localRotation * Vector3.forward * 20f;
        Assert.Equal(v, shell.GetComponent<Rigidbody>().velocity);
        Assert.True(t.weaponLight.GetComponent<Animation>().isPlaying && t.weapon.GetComponent<AudioSource>().isPlaying);
        // Each shoot call is expected to lower GameManager.shoot by 1, from 15 to 14 here.
        Assert.True(GameObject.Find("Smoke(Clone)") && GameObject.Find("Fire(Clone)") && GameManager.Instance.shoot == 14);
        // Twenty-one frames is 2.1 s, past the 2 s projectile life, so the shell must be
        // destroyed.
        Play.Frames(21);
        Assert.Null(GameObject.Find("Shell(Clone)"));
        t.shootcount();
        // shootcount must take shoot from 14 to 12 and clear shootcheck.
        Assert.True(GameManager.Instance.shoot == 12 && !GameManager.Instance.shootcheck);

        // Forty frames, 4 s, is expected to be long enough for the field of view to settle at 40
        // when zooming in and 60 when zooming out.
        t.camerzoomin(); Play.Frames(40);
        Assert.Equal(40f, Camera.main.fieldOfView, 0.1f);
        t.camerzoomout(); Play.Frames(40);
        Assert.Equal(60f, Camera.main.fieldOfView, 0.1f);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MouseTurretAimsFiresZoomsAndGunParticlesSwitch()
    {
        Play.Fresh();
        var cam = O("Camera", true, typeof(Camera)); cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 10, 0);
        // With the camera pointing straight down, the right edge of the screen maps to +x and the
        // top edge to +z. The asserts check that the gun faces the mouse point on the ground.
        cam.transform.rotation = Quaternion.Euler(90, 0, 0); // looking down, screen top = +z
        var m = O("MouseTurret", true, typeof(AudioSource)).AddComponent<ShootFromMouse1>();
        m.weapon = O("Gun"); m.spawnProjectilePosition = m.weapon.transform;
        m.projectile = O("Bullet", true, typeof(Rigidbody)); m.projectileLife = 1; m.smokeParticles = O("Puff");
        var fx = O("GunFx", true, typeof(ParticleSystem), typeof(GunParticles));
        var ps = fx.GetComponent<ParticleSystem>();

        // Mouse (1280,360) is the middle of the right edge and must aim the gun along +x. Mouse
        // (640,720) is the middle of the top edge and must aim it along +z.
        Input.mousePosition = new Vector3(1280, 360, 0); Play.Frames(1);
        Assert.True(m.weapon.transform.forward.x > 0.9f);
        Input.mousePosition = new Vector3(640, 720, 0); Play.Frames(1);
        Assert.True(m.weapon.transform.forward.z > 0.9f);

        // Holding Mouse0 for one frame must fire exactly one bullet and play exactly one one-shot
        // sound.
        Input.SetKey(KeyCode.Mouse0, true); Play.Frames(1); Input.SetKey(KeyCode.Mouse0, false);
        Assert.True(GameObject.Find("Bullet(Clone)") && m.GetComponent<AudioSource>().oneShots == 1);
        // Forty frames is 4 s, past the 1 s bullet life. Without Mouse1 held, the field of view
        // must rest at 90.
        Play.Frames(40);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Assert.Equal(90f, Camera.main.fieldOfView, 0.1f);
        // Holding Mouse1 for 40 frames must bring the field of view to 55.
        Input.SetKey(KeyCode.Mouse1, true); Play.Frames(40);
        Assert.Equal(55f, Camera.main.fieldOfView, 0.1f);

        // ChangeState true must start the particle system, and false must stop it.
        fx.SendMessage("ChangeState", true);
        Assert.True(ps.isPlaying);
        fx.SendMessage("ChangeState", false);
        Assert.False(ps.isPlaying);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void BikeButtonsRampInputsAndPedalFollowsSpeed()
    {
        Play.Fresh();
        var bike = O("Bike", true, typeof(BikeControl), typeof(bicycle_p_control));
        var pedal = bike.GetComponent<bicycle_p_control>().pedal = O("Pedal");
        var ctl = bike.GetComponent<BikeControl>();
        var b = new System.Collections.Generic.Dictionary<string, Controller_bike_zee>();
        foreach (var n in new[] { "Gas", "Brake", "Shift", "Left", "Right" })
            (b[n] = O(n, true, typeof(Controller_bike_zee)).GetComponent<Controller_bike_zee>()).PLAYER = bike;
        // Two frames are given before the pedal's LoopRotate_X component is fetched, because the
        // test expects it to be present on the pedal by then.
        Play.Frames(2);
        var spin = pedal.GetComponent<LoopRotate_X>();

        b["Gas"].OnPointerDown(null); b["Shift"].OnPointerDown(null); b["Left"].OnPointerDown(null);
        // Inputs ramp at sensitivity 5 per second, so one 0.1 s frame gives 0.5. Acceleration
        // therefore becomes 0.5 and steering becomes -0.5, with left being negative.
        Play.Frames(1); // 0.1 s at sensitivity 5
        Assert.True(Math.Abs(ctl.accelFwd - 0.5f) < 0.001f && Math.Abs(ctl.steerAmount + 0.5f) < 0.001f && ctl.shift);
        b["Left"].OnPointerUp(null); b["Shift"].OnPointerUp(null);
        Play.Frames(20);
        // After 2 s of gas only, acceleration must be full, steering must return to 0 and shift
        // must be off. The pedal spin speed must equal the bike speed, and the pedal must keep
        // turning on the next frame.
        Assert.True(ctl.accelFwd == 1 && ctl.steerAmount == 0 && !ctl.shift && ctl.speed > 10f && spin.speed == ctl.speed);
        var turn = pedal.transform.localRotation;
        Play.Frames(1);
        Assert.NotEqual(turn.eulerAngles, pedal.transform.localRotation.eulerAngles);

        b["Gas"].OnPointerUp(null); b["Brake"].OnPointerDown(null);
        Play.Frames(1);
        // Releasing gas must drop forward acceleration to 0 at once, while braking ramps the
        // reverse input to -0.5 in one frame.
        Assert.True(ctl.accelFwd == 0 && Math.Abs(ctl.accelBack + 0.5f) < 0.001f);
        Play.Frames(10);
        // After a further second of braking the pedal spin speed must be 0. The pedal must then
        // stay still over the next 10 frames.
        Assert.Equal(0f, spin.speed);
        turn = pedal.transform.localRotation;
        Play.Frames(10);
        Assert.Equal(turn.eulerAngles, pedal.transform.localRotation.eulerAngles);
        Assert.Empty(Host.errors);
    }
}
