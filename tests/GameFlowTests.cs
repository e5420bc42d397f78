/*
 * Drives GameController on the "GamePlay" object through the level flow by sending its button
 * handlers and stepping frames. It then reads the shared GameManager singleton, Time.timeScale,
 * dialog local positions, and Host's loaded scene and error list. A dialog counts as shown when
 * its offset axis reaches 0; before that it rests at x 15 or y 10. TsAdsManager.calls is reset
 * before the step under test, so a dialog can be held to exactly one ad request. Every test begins
 * from Play.Level, directly or through Win.
 */
using UnityEngine;
using Xunit;

public class GameFlowTests
{
    static GameManager Gm { get { return GameManager.Instance; } }
    /// <summary>
    /// Looks up GamePlay on every call, so the message still reaches the controller after a reload
    /// has put a new one there.
    /// </summary>
    static void Send(string handler) { GameObject.Find("GamePlay").SendMessage(handler); }
    static Vector3 At(string name) { return GameObject.Find(name).transform.localPosition; }
    /// <summary>
    /// Visibility here is the MeshRenderer's enabled flag, not whether the object is active.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<MeshRenderer>().enabled; }

    [Fact]
    public void FreeModeWaitsUntilOkAndChecking()
    {
        var game = Play.Level(1);
        // The level-complete dialog has 25 frames to slide in and freeze time before free mode is
        // chosen from it.
        game.ShowLevelCompleteDialog();
        Play.Frames(25);
        Assert.Equal(0f, Time.timeScale);
        Send("FreeLevelUp");
        Play.Frames(2);
        // The controller is fetched again so that the calls below reach whichever one GamePlay
        // holds after the switch.
        game = GameObject.Find("GamePlay").GetComponent<GameController>();

        // Mode 2 (free mode) builds none of Level1..Level17 and no level camera, yet it restores
        // normal time.
        Assert.Equal(2, Gm.i_GameMode);
        Assert.Equal(1f, Time.timeScale);
        for (int n = 1; n <= 17; n++) Assert.Null(GameObject.Find("Level" + n));
        Assert.Null(GameObject.Find("CameraLevel1"));
        Assert.True(game.things[1].activeSelf);
        // In free mode okbtn shows the first player and map icons and the story background, and it
        // still builds no level.
        game.okbtn();
        Assert.True(game.playericon[0].activeSelf && game.mapicon[0].activeSelf);
        Assert.True(game.storybg.activeSelf);
        Assert.Null(GameObject.Find("Level1"));
        // In free mode checking removes the timer background and stops the countdown: 300 frames
        // of 1 leave the timer unchanged, and time-over never slides in.
        game.checking();
        Assert.Null(GameObject.Find("TimerBg"));
        float timer = Gm.timer;
        Play.Frames(300, 1f);
        Assert.Equal(timer, Gm.timer);
        Assert.Equal(15f, At("TimeOverDialog").x);
        Assert.Empty(Host.errors);

        // Forcing mode 1 by hand makes okbtn hide the story, build Level1 and refill the timer
        // from 5 to level 1's 200.
        Gm.i_GameMode = 1;
        Gm.timer = 5f;
        game.okbtn();
        Assert.False(game.storybg.activeSelf);
        Assert.NotNull(GameObject.Find("Level1"));
        Assert.Equal(200f, Gm.timer);
        Gm.timer = 5f;
        // In mode 1 checking both refills the timer to 200 and switches the marker's physics back
        // on.
        game.position.GetComponent<Rigidbody>().isKinematic = true;
        game.checking();
        Assert.False(game.position.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(200f, Gm.timer);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void CountdownRunsOutIntoTimeOverOnce()
    {
        var game = Play.Level(1);
        // After 19 steps of 10 the timer reads 9.9, so the 20th step is the one that ends the
        // countdown; the ad counter is cleared first so that only the time-over ad is counted.
        Play.Frames(19, 10f);
        Assert.Equal(9.9f, Gm.timer, 3);
        Assert.Equal(15f, At("TimeOverDialog").x);
        TsAdsManager.calls = 0;

        // Running out sets Gm.time and at once disables the pause button, hides the controls and
        // the HUD, while time keeps running until the dialog has slid in 12 frames later; then it
        // freezes and makes one ad call.
        Play.Frames(1, 10f);
        Assert.True(Gm.time);
        Assert.False(GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled);
        Assert.False(game.controls[0].activeSelf);
        Assert.False(Shown("TimerText") || Shown("TimerBg") || Shown("PauseBtn"));
        Assert.Equal(1f, Time.timeScale);
        Play.Frames(12);
        Assert.Equal(0f, At("TimeOverDialog").x);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, TsAdsManager.calls);

        // Once the time is over, a pause press is ignored: with time running again by hand, the
        // pause dialog stays parked and no second ad is made.
        Time.timeScale = 1f;
        Send("PauseBtnUp");
        Play.Frames(12);
        Assert.False(Gm.b_IsTimeEnable || Gm.pause);
        Assert.Equal(15f, At("PauseDialog").x);
        Assert.Equal(1, TsAdsManager.calls);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PauseFreezesAndResumeRestores()
    {
        var game = Play.Level(1);
        // A pause press slides the pause dialog in within one frame, freezes time and hides the
        // controls and the HUD; ten more frames leave the timer untouched.
        Send("PauseBtnUp");
        Play.Frames(1);
        Assert.Equal(0f, At("PauseDialog").x);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(game.controls[0].activeSelf);
        Assert.False(Shown("TimerText") || Shown("TimerBg") || Shown("PauseBtn"));
        float timer = Gm.timer;
        Play.Frames(10);
        Assert.Equal(timer, Gm.timer);

        // Resume reverses every one of these, and the countdown moves on from where it stopped.
        Send("ResumeBtnUp");
        Play.Frames(5);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(15f, At("PauseDialog").x);
        Assert.True(game.controls[0].activeSelf);
        Assert.True(Shown("TimerText") && Shown("TimerBg") && Shown("PauseBtn"));
        Assert.True(GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled);
        Assert.True(Gm.timer < timer);

        // With Gm.i at 2, pause and resume also scale controls[3] to zero and back to one, with no
        // frames in between.
        Gm.i = 2;
        Send("PauseBtnUp");
        Assert.Equal(Vector3.zero, game.controls[3].transform.localScale);
        Send("ResumeBtnUp");
        Assert.Equal(Vector3.one, game.controls[3].transform.localScale);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Builds a won level: the next level's key is set to locked so its unlock can be seen, the
    /// level camera replaces the tk2d camera, gamewin is set with check1 at 2, and 15 frames let
    /// the dialog arrive.
    /// </summary>
    static void Win(int level)
    {
        Play.Level(level);
        PlayerPrefs.SetInt("LEVEL_" + (level + 1) + "_LOCKED", 1);
        Gm.go_Tk2DCamera.SetActive(false);
        Gm.go_Level1Camera.SetActive(true);
        Gm.gamewin = true;
        Gm.check1 = 2;
        TsAdsManager.calls = 0;
        Play.Frames(15);
    }

    [Fact]
    public void LevelCompleteShowsOnceAndUnlocksNext()
    {
        Win(1);
        // A level-1 win shows level-complete, not game-complete, unlocks level 2, swaps the
        // cameras back, freezes time and makes one ad call.
        Assert.Equal(0f, At("LevelCompleteDialog").y);
        Assert.Equal(10f, At("GameCompleteDialog").y);
        Assert.False(PlayerPrefsX.GetBool("LEVEL_2_LOCKED"));
        Assert.Null(GameObject.Find("CameraLevel1"));
        Assert.NotNull(GameObject.Find("tk2dCamera"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, TsAdsManager.calls);

        // The dialog is pushed back and time restarted, yet it does not return and no extra ad is
        // made, so a win triggers its dialog once.
        GameObject.Find("LevelCompleteDialog").transform.localPosition = new Vector3(0, 10, 0);
        Time.timeScale = 1f;
        Play.Frames(15);
        Assert.Equal(10f, At("LevelCompleteDialog").y);
        Assert.Equal(1, TsAdsManager.calls);

        // A win whose timer of 0.5 would expire in the same 15 frames still shows level-complete,
        // and time-over stays parked.
        Play.Level(1);
        Gm.gamewin = true;
        Gm.check1 = 2;
        Gm.timer = 0.5f;
        Play.Frames(15);
        Assert.Equal(15f, At("TimeOverDialog").x);
        Assert.Equal(0f, At("LevelCompleteDialog").y);

        // Level 12 shows game-complete instead, and LEVEL_13_LOCKED stays set: the last level
        // unlocks nothing further.
        Win(12);
        Assert.Equal(0f, At("GameCompleteDialog").y);
        Assert.Equal(10f, At("LevelCompleteDialog").y);
        Assert.True(PlayerPrefsX.GetBool("LEVEL_13_LOCKED"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void DialogButtonsReplayNextAndMenu()
    {
        Play.Level(3);
        // Replay starts from a finished, frozen state with all four end flags set, and must clear
        // them, reload scene 2, rebuild Level3 with its full timer and restart time.
        GameController.gameover = GameController.levelcomplet = true;
        Gm.time = Gm.gamewin = true;
        Gm.check1 = 1;
        Time.timeScale = 0f;
        Send("ReplayBtnUp");
        Play.Frames(2);
        Assert.Equal(2, Host.loadedScene);
        Assert.NotNull(GameObject.Find("Level3"));
        Assert.Equal(220f, Gm.timer, 0.5f);
        Assert.False(GameController.gameover || GameController.levelcomplet || Gm.time || Gm.gamewin);
        Assert.Equal(1f, Time.timeScale);

        TsAdsManager.calls = 0;
        // rateus makes exactly one ad call.
        Send("rateus");
        Assert.Equal(1, TsAdsManager.calls);

        Gm.gamewin = true;
        Gm.check1 = 2;
        Play.Frames(15);
        // Next after a level-3 win goes to scene 1 with level 4 current, both flags cleared and
        // time running.
        Send("NextLevelBtnUp");
        Play.Frames(5);
        Assert.Equal(1, Host.loadedScene);
        Assert.Equal(4, Gm.i_CurrentLevel);
        Assert.False(Gm.gamewin || Gm.b_IsTimeEnable);
        Assert.Equal(1f, Time.timeScale);

        Host.LoadScene(2);
        Play.Frames(1);
        Time.timeScale = 0f;
        TsAdsManager.calls = 0;
        // Menu from frozen gameplay loads scene 0, makes two ad calls and restores time.
        Send("MenuBtnUp");
        Play.Frames(1);
        Assert.Equal(0, Host.loadedScene);
        Assert.Equal(2, TsAdsManager.calls);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void GameOverDialogsShareOneAdAndBlockPause()
    {
        var game = Play.Level(1);
        TsAdsManager.calls = 0;
        Gm.gameover = true;
        // ShowGameOverDialog hides the controls and the HUD at once; over 15 frames the dialog
        // slides in, time freezes and one ad is made.
        game.ShowGameOverDialog();
        Assert.False(game.controls[0].activeSelf);
        Assert.False(Shown("TimerText") || Shown("TimerBg") || Shown("PauseBtn"));
        Play.Frames(15);
        Assert.Equal(0f, At("GameOverDialog").x);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, TsAdsManager.calls);

        Time.timeScale = 1f;
        // After game over a pause press sets nothing and leaves the pause dialog parked.
        Send("PauseBtnUp");
        Play.Frames(2);
        Assert.False(Gm.pause);
        Assert.Equal(15f, At("PauseDialog").x);

        // The later level-over dialog slides in too, but leaves time running and makes no ad call,
        // so the ad from game over is not repeated.
        game.ShowLevelOverDialog();
        Play.Frames(15);
        Assert.Equal(0f, At("LevelOverDialog").x);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, TsAdsManager.calls);
        Assert.Empty(Host.errors);
    }

    static Animation Cutscene()
    {
        // Gives ShowAnimation an active object of that name with an Animation to play.
        return Scenes.Make("Ice cream Cycle With Baby", null, true, typeof(Animation)).GetComponent<Animation>();
    }

    [Fact]
    public void CutsceneEndsInLevelComplete()
    {
        var game = Play.Level(1);
        var anim = Cutscene();
        Gm.go_Tk2DCamera.SetActive(false);
        // On level 1 the cutscene plays under CameraLevel1 with no RCC camera; the tk2d camera is
        // still off after 38 frames, and by 58 it is back, the level camera is gone and
        // level-complete is shown.
        game.ShowAnimation();
        Assert.True(anim.isPlaying);
        Assert.NotNull(GameObject.Find("CameraLevel1"));
        Assert.Null(GameObject.Find("RCCMainCamera"));
        Play.Frames(38);
        Assert.Null(GameObject.Find("tk2dCamera"));
        Play.Frames(20);
        Assert.NotNull(GameObject.Find("tk2dCamera"));
        Assert.Null(GameObject.Find("CameraLevel1"));
        Assert.Equal(0f, At("LevelCompleteDialog").y);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LevelEightCutsceneReturnsToTheTruck()
    {
        // Level 8 chains cutscenes through Gm.i: the first two end back at the truck, under
        // CameraLevel6 and then CameraLevel4, and only the third shows level-complete.
        var game = Play.Level(8);
        Cutscene();
        var canvas = Scenes.Make("RCCCanvas", null, true, typeof(Canvas)).GetComponent<Canvas>();
        canvas.enabled = false;
        var truck = Scenes.Make("Model_Truck", null, true, typeof(ArrowLookAt), typeof(Rigidbody));
        truck.GetComponent<ArrowLookAt>().enabled = false;
        truck.GetComponent<Rigidbody>().isKinematic = true;
        Gm.b_IsTimeEnable = false;
        game.ShowAnimation();
        Assert.NotNull(GameObject.Find("CameraLevel6"));
        Play.Frames(45);

        Assert.Null(GameObject.Find("CameraLevel6"));
        Assert.NotNull(GameObject.Find("RCCMainCamera"));
        Assert.Null(GameObject.Find("Level8"));
        Assert.Equal(2, Gm.i);
        // Returning to the truck re-enables the RCC canvas, the countdown, the arrow and the
        // truck's physics, and it removes the Level8 object.
        Assert.True(canvas.enabled && Gm.b_IsTimeEnable && truck.GetComponent<ArrowLookAt>().enabled);
        Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(10f, At("LevelCompleteDialog").y);

        game.ShowAnimation();
        Assert.NotNull(GameObject.Find("CameraLevel4"));
        Play.Frames(45);
        Assert.Null(GameObject.Find("CameraLevel4"));
        Assert.NotNull(GameObject.Find("RCCMainCamera"));
        Assert.Equal(3, Gm.i);
        Assert.Equal(10f, At("LevelCompleteDialog").y);
        game.ShowAnimation();
        Play.Frames(55);
        Assert.Equal(0f, At("LevelCompleteDialog").y);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void InLevelHelpers()
    {
        var game = Play.Level(1);
        float timer = Gm.timer;
        // timeing adds exactly 10 to the countdown.
        game.timeing();
        Assert.Equal(timer + 10f, Gm.timer);

        var car = game.cars[0].transform;
        car.position = new Vector3(1, 0, 1);
        car.localEulerAngles = new Vector3(30, 90, 20);
        // On level 1 resetcar lifts the car by 2, moves it 5 along z and clears the x and z tilt
        // but keeps the yaw, so (1,0,1) becomes (1,2,6).
        game.resetcar();
        Assert.Equal(new Vector3(1, 2, 6), car.position);
        Assert.Equal(new Vector3(0, 90, 0), car.localEulerAngles);

        game.indicate = Scenes.Make("Indicator");
        game.indicat();
        Assert.False(game.indicate.activeSelf);

        // times1 and times11 pause and resume both time and audio.
        game.times1();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        game.times11();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        game.hideControls();

        var heli = Scenes.Make("HelicopterOH58(Clone)", null, true, typeof(Rigidbody));
        heli.GetComponent<Rigidbody>().isKinematic = true;
        // camercc builds Level4, moves the marker to its start and switches the helicopter's
        // physics back on.
        game.camercc();
        Assert.NotNull(GameObject.Find("Level4"));
        Assert.Equal(new Vector3(325.1f, -61.8f, 936.3f), game.position.transform.localPosition);
        Assert.False(heli.GetComponent<Rigidbody>().isKinematic);

        // ShowNewLevelInstructions replaces Level1 with Level2 and makes level 2 current.
        game.ShowNewLevelInstructions();
        Assert.Null(GameObject.Find("Level1"));
        Assert.NotNull(GameObject.Find("Level2"));
        Assert.Equal(2, Gm.i_CurrentLevel);

        // camer shows level-complete only after a delay: still parked at 14 frames, shown by 39.
        game.camer();
        Play.Frames(14);
        Assert.Equal(10f, At("LevelCompleteDialog").y);
        Play.Frames(25);
        Assert.Equal(0f, At("LevelCompleteDialog").y);
        Assert.Empty(Host.errors);

        game = Play.Level(5);
        car = game.cars[3].transform;
        car.position = new Vector3(1, 0, 1);
        // Level 5's fourth car is reset with an offset of 1 along z instead, so (1,0,1) becomes
        // (1,2,2).
        game.resetcar();
        Assert.Equal(new Vector3(1, 2, 2), car.position);
    }
}
