/*
 * Builds each scenery script on a fresh object, runs frames of a chosen length and compares the
 * resulting position or facing with fixed values. Add creates and places the object, Near compares
 * vectors within a tolerance, and Faces compares forward directions. Comparing directions lets
 * rotations that point the same way but have different Euler angles, such as 330 and -30, still
 * match. Play.Frames takes an optional frame length, so tests use 1 s or 0.25 s steps to reach the
 * checked time in few frames.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SceneryTests
{
    /// <summary>
    /// Also used with Transform, to make plain objects whose placement the scripts under test
    /// change.
    /// </summary>
    static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
    {
        var go = Scenes.Make(name, null, true, typeof(T));
        go.transform.localPosition = new Vector3(x, y, z);
        return go.GetComponent<T>();
    }

    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        // Compares the length of the difference vector, so the tolerance bounds the whole error
        // rather than each axis on its own.
        Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
    }

    /// <summary>
    /// Example: Euler(0, 180, 0) turns forward into (0, 0, -1), so any rotation facing that way
    /// passes.
    /// </summary>
    static void Faces(Vector3 euler, Transform t) { Near(Quaternion.Euler(euler) * Vector3.forward, t.forward); }

    [Fact]
    public void FinishMoveSwingsEveryTwoSeconds()
    {
        Play.Fresh();
        var t = Add<FinishMove>("finish").transform;
        foreach (float x in new[] { -3.5f, 0f, 3.5f, 0f, -3.5f })
        {
            // Frames are 0.25 s. From time zero it takes 9 frames (2.25 s) to first reach -3.5,
            // then 4 frames (1 s) per point through 0, 3.5, 0 and -3.5 again.
            Play.Frames(x == -3.5f && Time.time == 0 ? 9 : 4, 0.25f);
            Assert.Equal(x, t.localPosition.x, 2);
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LoopsRestartFromTheirStart()
    {
        Play.Fresh();
        var zee = Add<LoopRotateZee>("zee").transform;
        var roat = Add<looproat>("roat").transform;
        var roat1 = Add<looproat1>("roat1").transform;
        var moob = Add<moob>("moob").transform;
        var move = Add<move12>("move12").transform;
        // Twelve 1 s frames bring every loop to 12 s; the Euler(330, 0, 0) facing is matched by
        // direction, not by angle value.
        Play.Frames(12, 1f);
        Faces(new Vector3(55, 0, 0), zee);
        Faces(new Vector3(330, 0, 0), roat);
        Near(new Vector3(0, 3, 0), roat1.localPosition);
        Near(new Vector3(0, 2.75f, 0), moob.localPosition);
        Near(new Vector3(-0.25f, 0, 0), move.localPosition);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ContainerAndMoneyboxPingPongAndSway()
    {
        Play.Fresh();
        var box = Add<container>("container").transform;
        var money = Add<moneybox>("moneybox").transform;
        Play.Frames(16, 1f);
        Assert.Equal(3.65f, box.localPosition.y, 2);
        // After 16 s the moneybox height is compared with -0.505 times 5.2 over 10.1, about -0.26,
        // to two decimal places.
        Assert.Equal(-0.505f * 5.2f / 10.1f, money.localPosition.y, 2);
        // The sway is read from Time.time after the frames: the x and z tilts both equal the sine
        // of 7 times time for the container and of 5 times time for the moneybox.
        float s7 = Mathf.Sin(Time.time * 7), s5 = Mathf.Sin(Time.time * 5);
        Faces(new Vector3(s7, 0, s7), box);
        Faces(new Vector3(s5, 0, s5), money);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LooproRisesAfterTwoSecondsAndComesBack()
    {
        Play.Fresh();
        var t = Add<loopro>("loopro", 0, 9.12f).transform;
        // With 0.1 s frames the checks fall at 2 s (still 9.12), 4 s (12.75), 5 s (10.75), 7.5 s
        // (9.12) and 9 s (11.32), each to one decimal place.
        foreach (var (frames, y) in new[] { (20, 9.12f), (20, 12.75f), (10, 10.75f), (25, 9.12f), (15, 11.32f) })
        {
            Play.Frames(frames);
            Assert.Equal(y, t.localPosition.y, 1);
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void DogsMoveAtTheirSpeed()
    {
        Play.Fresh();
        // count is set before the dogs are made.
        GameManager.Instance.count = 2;
        var dog = Add<dogmove>("dog").transform;
        var dog1 = Add<Transform>("dog1");
        var down = Add<dogdown>("down", 0, 0.07f, -8);
        down.dog = dog.gameObject;
        down.dog1 = dog1.gameObject;
        // After one frame dog1 has been placed and turned. Five more 1 s frames carry down from z
        // -8 to about -15.5, and six after that to -23.
        Play.Frames(1);
        Near(new Vector3(2.63f, 1.62f, -3.67f), dog1.localPosition);
        Faces(new Vector3(-1.5f, 180, 0), dog1);
        Play.Frames(5, 1f);
        Near(new Vector3(0, 0.07f, -15.5f), down.transform.localPosition, 0.2f);
        Near(new Vector3(2.63f, 1.93f, -8f), dog.localPosition);
        Play.Frames(6, 1f);
        Near(new Vector3(0, 0.07f, -23f), down.transform.localPosition);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void MoveTooBuildsItsTweenFromItsFields()
    {
        Play.Fresh();
        var m = Add<moveTOO>("too");
        m.axis = "y"; m.value = 90; m.timeOrSpeed = "time"; m.ThatValueTime = 2; m.delay = 1;
        // With a 1 s delay and 0.5 s frames, the tween is still at zero after 1 s, reaches 45
        // degrees about y at 2.5 s and shows 22.5 at 4 s.
        Play.Frames(2, 0.5f);
        Faces(Vector3.zero, m.transform);
        Play.Frames(3, 0.5f);
        Faces(new Vector3(0, 45, 0), m.transform);
        Play.Frames(3, 0.5f);   // past 90 the loop starts over from 0
        Faces(new Vector3(0, 22.5f, 0), m.transform);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void GarbageLidsOpenOneAfterTheOther()
    {
        Play.Fresh();
        var lid1 = Add<Transform>("dhakan1");
        var lid2 = Add<Transform>("dhakan2");
        Add<animation_drop_garbage>("truck");
        // After one frame the lids face -90 and 90 about x. By 5.3 s the first has moved to -103
        // while the second is unchanged, and by 11.6 s the second has reached -161.
        Play.Frames(1);
        Faces(new Vector3(-90, 0, 0), lid1);
        Faces(new Vector3(90, 0, 0), lid2);
        Play.Frames(52);
        Faces(new Vector3(-103, 0, 0), lid1);
        Faces(new Vector3(90, 0, 0), lid2);
        Play.Frames(63);
        Faces(new Vector3(-161, 0, 0), lid2);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LightBlinksEverySecond()
    {
        Play.Fresh();
        var fx = Add<lightseffect>("lights");
        fx.lig = fx.gameObject.AddComponent<Light>();
        foreach (bool on in new[] { true, false, true, false })
        {
            // The first check comes after 5 frames (0.5 s) and later ones every 10 frames (1 s),
            // reading the light as on, off, on, off.
            Play.Frames(Time.time == 0 ? 5 : 10);
            Assert.Equal(on, fx.lig.enabled);
        }
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void CastersFallAndComeBackAtTheTop()
    {
        Play.Fresh();
        var square = Add<Transform>("square", 5, -29.5f);
        var line = Add<Transform>("line");
        var spawner = Add<SpawnCasters>("spawner");
        Play.Frames(1);
        // The spawned shapes sit in a private field read by reflection. Seven are expected, and
        // indexes 1 to 6 are clones of square placed within x -35 to 35 and y -35.9 to 34.1.
        var shapes = (GameObject[])typeof(SpawnCasters).GetField("casters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(spawner);
        Assert.Equal(7, shapes.Length);
        for (int n = 1; n < 7; n++)
        {
            Assert.Equal("square(Clone)", shapes[n].name);
            Assert.InRange(shapes[n].transform.position.x, -35f, 35f);
            Assert.InRange(shapes[n].transform.position.y, -35.9f, 34.1f);
        }
        // In the first 0.1 s frame the square falls 0.9, from -29.5 to -30.4, and the line from 0
        // to -0.9. One frame later the square is back at y 35 with x between 12 and 27 on either
        // side, and 33 frames after that the line sits at 40.
        Near(new Vector3(5, -30.4f, 0), square.position);
        Near(new Vector3(0, -0.9f, 0), line.position);
        Play.Frames(1);
        Assert.Equal(35f, square.position.y);
        Assert.InRange(Mathf.Abs(square.position.x), 12f, 27f);
        Play.Frames(33);
        Assert.Equal(40f, line.position.y);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ScrollAndRotateFollowTime()
    {
        Play.Fresh();
        var uv = Add<ScrollUV>("uv").gameObject.AddComponent<Renderer>();
        var scroll = Add<ScrollBehaviour>("scroll");
        var r = scroll.gameObject.AddComponent<Renderer>();
        r.materials = new[] { new Material(), new Material() };
        scroll.materialIndex = 1; scroll.textureName = "_Detail"; scroll.uvAnimationRate = new Vector2(0.5f, 0.25f);
        var spin = Add<RotateBehaviour>("spin");
        spin.RotationAmount = new Vector3(0, 90, 0);
        // Ten 0.1 s frames make 1 s, so each offset equals one second of its rate: (0.5, 0.5) for
        // ScrollUV and (0.5, 0.25) on the second material's _Detail texture. The spin reaches 90
        // degrees about y.
        Play.Frames(10);
        Near(new Vector3(0.5f, 0.5f, 0), uv.material.mainTextureOffset);
        Near(new Vector3(0.5f, 0.25f, 0), r.materials[1].GetTextureOffset("_Detail"));
        Faces(new Vector3(0, 90, 0), spin.transform);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LookAtsFaceTheirTargets()
    {
        Play.Fresh();
        var target = Add<Transform>("target", 10, 5, 0);
        var look = Add<LookAtBehaviour>("look");
        look.Target = target;
        var cam = Add<Camera>("camera", 0, 10, -10);
        cam.gameObject.tag = "MainCamera";
        var board = Add<LookAtCameraBehaviour>("board").transform;
        var slide = Add<lookat>("slide");
        slide.target = Add<Transform>("ahead", 0, 0, 10);
        slide.speed = 2;
        // The target at (10, 5, 0), seen from the origin, gives the direction checked for look.
        // The camera at (0, 10, -10) tagged MainCamera leaves board facing Euler(0, 180, 0). slide
        // moves to (0.2, 0, 0) and faces its target from there, along (-0.2, 0, 10).
        Play.Frames(1);
        Near(new Vector3(10, 5, 0).normalized, look.transform.forward);
        Faces(new Vector3(0, 180, 0), board);
        Near(new Vector3(0.2f, 0, 0), slide.transform.position);
        Near(new Vector3(-0.2f, 0, 10).normalized, slide.transform.forward);
        Assert.Empty(Host.errors);
    }
}
