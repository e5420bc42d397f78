/*
 * Runs one play session of a level-based vehicle game scene. On load it resets the shared
 * GameManager state, switches on the props for the current level, hides every level root and
 * cutscene camera, and in game mode 1 starts the countdown. Update counts that timer down and
 * sends play to the time-over or level-complete dialog. Button handlers pause, resume, replay,
 * advance or leave by loading build scenes 0, 1 or 2. Dialogs slide in with iTween, and when a
 * slide finishes, ads or ads1 shows a single ad and freezes time. Almost all state sits on
 * GameManager.Instance; NextBtnActive raises i_CurrentLevel before reloading, and Start reads it
 * again to build the next level.
 */
using UnityEngine;
using System.Collections;

// Manages actions in a level like dialogs or spawning enemies , it is overall controller of the game
public class GameController : MonoBehaviour
{
    bool andHandBrake = false;
    float guiWidth;
    public GameObject cambtn;
    public GameObject map;
    public GameObject plane;
    bool ontime = true;
    bool isChecked = true;
    bool over = false;
    /// <summary>
    /// Latch for ShowLevelCompleteDialog, set at the end of its first call and never cleared in
    /// this class, so only a new controller from a scene reload starts with it false again.
    /// </summary>
    bool win = false;
    /// <summary>
    /// Static, so it keeps its value across scene loads; ReplayBtnUp clears it before reloading.
    /// </summary>
    public static bool levelcomplet = false;
    /// <summary>
    /// Gate used by OnStartLevel: while false, the next call arms the countdown with the level's
    /// full time and sets it true; checking and okbtn clear it to force a fresh countdown.
    /// </summary>
    bool start = false;
    public GameObject position,cam,cam1;

    /// <summary>
    /// Touch controls hidden by pause and end dialogs. When GameManager i is 1 only controls[0] is
    /// deactivated; when it is 2, controls[1] to controls[4] are shrunk to zero scale instead, so
    /// that case needs at least five elements.
    /// </summary>
    public GameObject[] controls;
    public GameObject[] mapicon;
    public GameObject[] levels;
    public GameObject panel;
    public GameObject storybg;
    public GameObject truck;
    public GameObject liftercontrol;
    /// <summary>
    /// Vehicles repositioned by resetcar, which reaches indices 0, 1, 2, 3 and 5, so the array
    /// needs six elements for every branch to work.
    /// </summary>
    public GameObject[] cars;
    public GameObject[] playericon;
    public GameObject[] livebar;
    /// <summary>
    /// Level props switched on by index in Start. Level 12 reaches things[46], so the array must
    /// hold at least 47 entries or that level throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] things;
    /// <summary>
    /// Static like levelcomplet, so ReplayBtnUp and NextBtnActive clear it before the next scene
    /// load.
    /// </summary>
    public static bool gameover = false;
    /// <summary>
    /// One-shot guard shared by ads and ads1, so only the first dialog to finish sliding in shows
    /// an ad and freezes time.
    /// </summary>
    public bool adscheck = false;
    public tk2dTextMesh text1,tex2,tex3;
    public GameObject tex,tex1,bar,ta;
    public GameObject bar1;
    public GameObject indicate;
    public GameObject indicat1;
	
    /// <summary>
    /// Resets game state, activates the objects of the current level, gets levels from scene and checks type of game
    /// </summary>
    void Start()
    {
        // Each load of this scene puts the shared counters, cash, pin, shooting and health values
        // back to their start numbers, so values left by an earlier attempt do not carry into this
        // one; lives start at 3, shoot at 15, and count and barfilling at 1.
        GameManager.Instance.point = 0f;
        GameManager.Instance.pointstop = false;
        GameManager.Instance.arrowcount = 0;
        GameManager.Instance.checkcount = false;
        GameManager.Instance.cashcount = 0;
        GameManager.Instance.cashamount = 0;
        GameManager.Instance.Gera = 0;
        GameManager.Instance.atmcardenter = false;
        GameManager.Instance.amountcompare = false;
        GameManager.Instance.amountcount = 0;
        GameManager.Instance.totalcash = 0;
        GameManager.Instance.pincodeaccept = false;
        GameManager.Instance.pincode = 0;
        GameManager.Instance.firsttimead = true;
        GameManager.Instance.playerhealth = 1;
        GameManager.Instance.shootcheck = false;
        GameManager.Instance.shoot = 15;
        GameManager.Instance.enemy = 0;
        GameManager.Instance.down = false;
        GameManager.Instance.blink = false;
        // AudioListener.pause is a global setting that PauseBtnUp or EnableTimeScale may have left
        // true before the reload, so sound is switched back on here.
        UnityEngine.AudioListener.pause = false;
        GameManager.Instance.firsttimetag = true;
        GameManager.Instance.up = false;
        GameManager.Instance.down = false;
        GameManager.Instance.falling = false;
        GameManager.Instance.barfilling = 1;
        GameManager.Instance.rings_collected = 0;
        GameManager.Instance.popcheck = 0;
        GameManager.Instance.cars = 0;
        GameManager.Instance.count = 1;
        GameManager.Instance.lives = 3;
        GameManager.Instance.check1 = 0;
		adscheck = false;
        GameManager.Instance.enemy = 0;
        GameManager.Instance.i = 1;
        GameManager.Instance.indicate = 1;        
        GameManager.Instance.dig = 0;
        // The level number is read repeatedly below; it must be set before this scene loads, since
        // nothing in Start assigns it.
        Debug.Log(GameManager.Instance.i_CurrentLevel);
    // Levels 1 to 4, and any number below 1, hide things[0] and show things[11] before their own
    // props are added.
    if (GameManager.Instance.i_CurrentLevel <= 4)
    {
        things[0].SetActive(false);
        things[11].SetActive(true);
    }
        // One branch adds props for each of levels 1 to 12, and some also move the position object
        // to a fixed local spot. Levels above 12 add no props here.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            things[1].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 2)
        {
            // Level 2 also turns the position object to -90 degrees about y, the only branch here
            // that sets a rotation.
            position.transform.localPosition = new Vector3(-346.045f, .052f, -52.84f);
            position.transform.localRotation = Quaternion.Euler(0, -90, 0);
            things[2].SetActive(true);
            things[3].SetActive(true);

        }
        else if (GameManager.Instance.i_CurrentLevel == 3)
        {
            position.transform.localPosition = new Vector3(-350.7f, .052f, -60.3f);
            things[1].SetActive(true);
            things[4].SetActive(true);
            things[5].SetActive(true);
            things[3].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            things[1].SetActive(true);
            things[2].SetActive(true);
            // Level 4 shows things[2] as level 2 does, but with its scale component disabled, so
            // that behaviour does not run in this level.
            things[2].GetComponent<scale>().enabled=false;
            things[4].SetActive(true);
            things[6].SetActive(true);
            things[7].SetActive(true);
            things[8].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            position.transform.localPosition = new Vector3(-350.7f, .052f, -60.3f);
            things[9].SetActive(true);
            things[10].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            things[4].SetActive(true);
            things[12].SetActive(true);
            things[13].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            position.transform.localPosition = new Vector3(-361.27f, .052f, -70.3f);
            things[1].SetActive(true);
            things[14].SetActive(true);
            things[15].SetActive(true);
            things[16].SetActive(true);

        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            position.transform.localPosition = new Vector3(-361.27f, .052f, -70.3f);
            things[9].SetActive(true);
            things[12].SetActive(true);
            things[17].SetActive(true);
            things[18].SetActive(true);
            things[19].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            
            things[8].SetActive(true);
            things[20].SetActive(true);
            things[21].SetActive(true);
            things[22].SetActive(true);
            things[23].SetActive(true);
            things[24].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            position.transform.localPosition = new Vector3(-361.27f, .052f, -70.3f);
            things[25].SetActive(true);
            things[26].SetActive(true);
            things[27].SetActive(true);
            things[28].SetActive(true);
            things[29].SetActive(true);
            things[30].SetActive(true);
            things[31].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 11)
        {
            things[32].SetActive(true);
            things[33].SetActive(true);
            things[34].SetActive(true);
            things[35].SetActive(true);
            things[36].SetActive(true);
            things[37].SetActive(true);
            things[38].SetActive(true);
            things[39].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 12)
        {
            position.transform.localPosition = new Vector3(-361.27f, .052f, -70.3f);
            things[40].SetActive(true);
            things[41].SetActive(true);
            things[42].SetActive(true);
            things[43].SetActive(true);
            things[44].SetActive(true);
            things[45].SetActive(true);
            things[46].SetActive(true);
            things[2].SetActive(true);
            things[31].SetActive(true);
        }


        // Dialog, gear-box, headlight, accelerator and game-over flags are cleared after the props
        // are switched on and before the level roots are looked up.
        GameManager.Instance.b_IsDialogOpened = false;
        GameManager.Instance.b_GearBoxFlag1 = false;
        GameManager.Instance.b_GearBoxFlag2 = false;
        GameManager.Instance.b_HeadLightStatus = false;
        GameManager.Instance.i_AcceleratorValue = 0;
        GameManager.Instance.b_IsDialogOpened = false;
        GameManager.Instance.b_IsGameOver = false;
        // GetLevels must run first because GameObject.Find only returns active objects, so the
        // roots and cameras have to be found before SetLevels switches them off. In the reverse
        // order the lookups would return null and SetLevels would throw.
        GetLevels();
        SetLevels();

        // Clearing start here makes the first OnStartLevel call of this scene arm the countdown.
        start = false;

        // Physics now steps every 0.03 seconds of game time, which is about 33 fixed updates per
        // second.
        Time.fixedDeltaTime = 0.03f;

        // The division is done in integers before the value becomes a float: a 1280-pixel-wide
        // screen gives 640 - 200 = 440, and so does a 1281-pixel one.
        guiWidth = Screen.width / 2 - 200;

        // Only game mode 1 starts the countdown and shows the level root at once. Other modes
        // leave the timer disarmed and every root hidden until another call activates them.
        if (GameManager.Instance.i_GameMode == 1)
        {
            OnStartLevel();
        }
     // The banner is hidden for play; NextBtnActive and MenuBtnUp make it visible again when
     // leaving the scene.
     TsAdsManager.HideAdmob();
     TsAdsManager.InitializeAdmobInterstitial();
    }
    /// <summary>
    /// In game mode 1 this restarts the level: clearing start makes OnStartLevel reset the timer to
    /// the level's full time, and the position object's Rigidbody goes back under physics. In other
    /// modes it only deactivates the TimerBg object that GetLevels stored.
    /// </summary>
    public void checking()
    {
        if (GameManager.Instance.i_GameMode == 1)
        {
            start = false;
            position.GetComponent<Rigidbody>().isKinematic=false;
            OnStartLevel();
        }
        else
        {
            GameManager.Instance.go_Timer.SetActive(false);
        }
    }
    public void indicat ()
    {
        indicate.SetActive(false);
    }
    /// <summary>
    /// Gets levels, cameras and HUD objects from the scene . levels are kept in a scene as gameobjects
    /// </summary>
    public void GetLevels()
    {
        // Each lookup uses the exact scene name and returns null if the object is missing or
        // inactive at that moment; SetLevels and later SetActive calls would then throw
        // NullReferenceException. There are seven cutscene cameras for seventeen level roots, so
        // several levels share cameras in ShowAnimation.
        GameManager.Instance.charCamera = GameObject.Find("M_Camera");

        GameManager.Instance.go_Level1 = GameObject.Find("Level1");
        GameManager.Instance.go_Level2 = GameObject.Find("Level2");
        GameManager.Instance.go_Level3 = GameObject.Find("Level3");
        GameManager.Instance.go_Level4 = GameObject.Find("Level4");
        GameManager.Instance.go_Level5 = GameObject.Find("Level5");
        GameManager.Instance.go_Level6 = GameObject.Find("Level6");
        GameManager.Instance.go_Level7 = GameObject.Find("Level7");
        GameManager.Instance.go_Level8 = GameObject.Find("Level8");
        GameManager.Instance.go_Level9 = GameObject.Find("Level9");
        GameManager.Instance.go_Level10 = GameObject.Find("Level10");
        GameManager.Instance.go_Level11 = GameObject.Find("Level11");
        GameManager.Instance.go_Level12 = GameObject.Find("Level12");
        GameManager.Instance.go_Level13 = GameObject.Find("Level13");
        GameManager.Instance.go_Level14 = GameObject.Find("Level14");
        GameManager.Instance.go_Level15 = GameObject.Find("Level15");
        GameManager.Instance.go_Level16 = GameObject.Find("Level16");
        GameManager.Instance.go_Level17 = GameObject.Find("Level17");

        GameManager.Instance.go_SpeedText = GameObject.Find("BusSpeed");
        GameManager.Instance.go_Mission = GameObject.Find("CurrentMission");
        GameManager.Instance.go_MissionImage = GameObject.Find("BgMission");
        GameManager.Instance.go_MainCamera = GameObject.Find("RCCMainCamera");
        GameManager.Instance.go_Level1Camera = GameObject.Find("CameraLevel1");
        GameManager.Instance.go_Level2Camera = GameObject.Find("CameraLevel2");
        GameManager.Instance.go_Level3Camera = GameObject.Find("CameraLevel3");
        GameManager.Instance.go_Level4Camera = GameObject.Find("CameraLevel4");
        GameManager.Instance.go_Level5Camera = GameObject.Find("CameraLevel5");
        GameManager.Instance.go_Level6Camera = GameObject.Find("CameraLevel6");
        GameManager.Instance.go_Level7Camera = GameObject.Find("CameraLevel7");
        GameManager.Instance.go_Tk2DCamera = GameObject.Find("tk2dCamera");

        // TimerBg is stored so checking can switch the timer off in non-story modes; the dialog
        // methods look it up by name again instead.
        GameManager.Instance.go_Timer =GameObject.Find("TimerBg");

    }



    /// <summary>
    /// Disables all levels and level cameras after getting them
    /// </summary>
    public void SetLevels()
    {
        // All seventeen roots start hidden; OnStartLevel later switches on only the root for
        // i_CurrentLevel.
        GameManager.Instance.go_Level1.SetActive(false);
        GameManager.Instance.go_Level2.SetActive(false);
        GameManager.Instance.go_Level3.SetActive(false);
        GameManager.Instance.go_Level4.SetActive(false);
        GameManager.Instance.go_Level5.SetActive(false);
        GameManager.Instance.go_Level6.SetActive(false);
        GameManager.Instance.go_Level7.SetActive(false);
        GameManager.Instance.go_Level8.SetActive(false);
        GameManager.Instance.go_Level9.SetActive(false);
        GameManager.Instance.go_Level10.SetActive(false);
        GameManager.Instance.go_Level11.SetActive(false);
        GameManager.Instance.go_Level12.SetActive(false);
        GameManager.Instance.go_Level13.SetActive(false);
        GameManager.Instance.go_Level14.SetActive(false);
        GameManager.Instance.go_Level15.SetActive(false);
        GameManager.Instance.go_Level16.SetActive(false);
        GameManager.Instance.go_Level17.SetActive(false);

        // Cutscene cameras stay off until ShowAnimation turns one on in place of the main camera.
        GameManager.Instance.go_Level1Camera.SetActive(false);
        GameManager.Instance.go_Level2Camera.SetActive(false);
        GameManager.Instance.go_Level3Camera.SetActive(false);
        GameManager.Instance.go_Level4Camera.SetActive(false);
        GameManager.Instance.go_Level5Camera.SetActive(false);
        GameManager.Instance.go_Level6Camera.SetActive(false);
        GameManager.Instance.go_Level7Camera.SetActive(false);
    }

    /// <summary>
    /// Checks for level completion and time over every frame
    /// </summary>
    void Update()
    {
        // Setting landscape-left on every frame keeps the screen in that single orientation for
        // the whole scene.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // Completion is polled: once GameManager has gamewin set and check1 at 2 while not paused,
        // the complete dialog is requested on every frame. The win latch in the GamePlay object's
        // controller lets only the first request show anything.
        if (GameManager.Instance.pause == false)
        {
            if (GameManager.Instance.gamewin == true)
            {
                if (GameManager.Instance.check1 == 2)
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                }
            }
        }
       
        // The countdown runs in scaled time while it is armed, so a paused game stops it.
        if (GameManager.Instance.b_IsTimeEnable == true) GameManager.Instance.timer -= Time.deltaTime;
        // Trace: with timer at 1.01 and a frame of 0.02 seconds, it drops to 0.99 and this block
        // runs. The block clears b_IsTimeEnable at its end, so each armed countdown is handled
        // once even though timer stays below 1.
        if (GameManager.Instance.timer < 1)
        {
            if (GameManager.Instance.b_IsTimeEnable == true)
            {
                // While play is still running, the time-over dialog comes from the controller on
                // the GamePlay object.
                if (GameManager.Instance.pause == false && GameManager.Instance.gamewin == false && GameManager.Instance.gameover == false)
                {
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
                   
                }

                // If the game had already been won, lost or paused, a level with check1 at 2 gets
                // the complete dialog, and an unpaused loss sets check1 to 1 and shows time over.
                // While paused nothing is shown here, but the countdown is still disarmed below.
                if (GameManager.Instance.gamewin == true || GameManager.Instance.pause == true || GameManager.Instance.gameover == true)
                {
                    if (GameManager.Instance.check1 == 2)
                    {
                        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    }
                    else
                    {
                        if (GameManager.Instance.pause == false)
                        {
                            GameManager.Instance.check1 = 1;
                            GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
                        }
                    }
                }
                else
                {
                    // When nothing had ended or paused the game, the time flag is set and the
                    // pause button's tk2dButton is disabled so pausing cannot start over the
                    // dialog; this instance then calls ShowTimeOver too. Because adscheck is
                    // shared, only the first finished slide shows an ad.
                    GameManager.Instance.time = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    ShowTimeOver();
                }
                // Disarming the countdown is what stops this block from repeating; OnStartLevel
                // arms it again.
                GameManager.Instance.blink = false;
                GameManager.Instance.b_IsTimeEnable = false;
            }
        }


    }

    void camController()
    {
      
    }
    /// <summary>
    /// Only levels 4 and 5 do anything here, and that is logging; the other listed levels match
    /// empty branches.
    /// </summary>
    void controlSetting()
    {

        if (GameManager.Instance.i_CurrentLevel == 3)
        {

        }
        else if (GameManager.Instance.i_CurrentLevel == 4)
        {
            Debug.Log("move to car >>");
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            Debug.Log("Camera Disable");
        }
        else if (GameManager.Instance.i_CurrentLevel == 6 ||
            GameManager.Instance.i_CurrentLevel == 7 ||
            GameManager.Instance.i_CurrentLevel == 8 ||
            GameManager.Instance.i_CurrentLevel == 9 ||
            GameManager.Instance.i_CurrentLevel == 10
            )
        {

        }
    }

    /// <summary>
    /// Pause game
    /// </summary>
    void PauseBtnUp()
    {
        // After a game over or a time over the pause button has no effect, so a pause cannot cover
        // an end dialog.
        if (GameManager.Instance.gameover == true || GameManager.Instance.timeover == true)
        {
        }
        else
        {
            // The pause flag stops Update's completion and time-over branches from acting, and
            // audio pauses at once. Time.timeScale is frozen only later, when the dialog slide
            // completes and calls EnableTimeScale.
            GameManager.Instance.pause = true;
            AudioListener.pause = true;
            // i decides how controls are hidden: at 1 controls[0] is deactivated, at 2 controls[1]
            // to controls[4] are shrunk to zero scale, and any other value leaves the controls
            // visible.
            if (GameManager.Instance.i == 1)
            {
                controls[0].SetActive(false);
            }
            else if (GameManager.Instance.i == 2)
            {
                controls[1].transform.localScale = Vector3.zero;
                controls[2].transform.localScale = Vector3.zero;
                controls[3].transform.localScale = Vector3.zero;
                controls[4].transform.localScale = Vector3.zero;
            }

            GameManager.Instance.b_IsDialogOpened = true;
            // These objects are found by name on each call, so the timer text, its background and
            // the pause button must be active. Disabling the button's tk2dButton stops a second
            // press from pausing again.
            GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
            // Each bus_Number branch starts the same zero-time slide of PauseDialog to local x 0.
            // The unconditional call after them starts the slide whatever the bus number, and its
            // completion calls EnableTimeScale.
            if (GameManager.Instance.bus_Number == 1)
            {
                iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCubic, "time", 0f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));

            }
            else if (GameManager.Instance.bus_Number == 2)
            {
                iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCubic, "time", 0f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));

            }
            else if (GameManager.Instance.bus_Number == 3)
            {
                iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));

            }
            else if (GameManager.Instance.bus_Number == 4)
            {
                iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));

            }
            iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", gameObject));
        }
    }
    /// <summary>
    /// A time scale of 0 stops physics, scaled deltaTime (and so the countdown in Update),
    /// WaitForSeconds coroutines and Invoke delays until something sets it back to 1.
    /// </summary>
    void EnableTimeScale()
    {
        AudioListener.pause = true;
        Time.timeScale = 0;
    }
    /// <summary>
    /// Undoes EnableTimeScale, so audio and game time both run again.
    /// </summary>
    void DisableTimeScale()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Public copy of EnableTimeScale for callers outside this class.
    /// </summary>
    public void times1()
    {
        AudioListener.pause = true;
        Time.timeScale = 0;
    }

    /// <summary>
    /// Public copy of DisableTimeScale for callers outside this class, with a log line added.
    /// </summary>
    public void times11()
    {
        AudioListener.pause = false;
        Time.timeScale = 1;
        Debug.Log("okkk");
    }
 public void hideControls()
    {
        StartCoroutine(hideWheel());
    }
    IEnumerator hideWheel()
    {
        yield return new WaitForSeconds(0.2f);
    }
    /// <summary>
    /// Resumes game
    /// </summary>
    void ResumeBtnUp()
    {

        // i is read again here, so it must still hold the value it had when PauseBtnUp ran;
        // otherwise a different control set is restored from the one that was hidden.
        GameManager.Instance.pause = false;
        AudioListener.pause = false;
        if (GameManager.Instance.i == 1)
        {
            controls[0].SetActive(true);
        }
        else if (GameManager.Instance.i == 2)
        {
            controls[1].transform.localScale = Vector3.one;
            controls[2].transform.localScale = Vector3.one;
            controls[3].transform.localScale = Vector3.one;
            controls[4].transform.localScale = Vector3.one;
        }

        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        GameManager.Instance.b_IsDialogOpened = false;
        // The slide back to local x 15 takes 0.2 seconds. DisableTimeScale runs last in this
        // method, so the time scale is 1 again before the next frame and the tween can advance.
        if (GameManager.Instance.bus_Number == 1)
        {
            iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true));
        }
        else if (GameManager.Instance.bus_Number == 2)
        {
            iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true));
        }
        else if (GameManager.Instance.bus_Number == 3)
        {
            iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true));
        }
        else if (GameManager.Instance.bus_Number == 4)
        {
            iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true));
        }
        iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true));
        DisableTimeScale();
    }

    /// <summary>
    /// Next level Dialog
    /// </summary>
    void NextLevelBtnUp()
    {
        // The 0.2-second slide can only advance because the time scale, frozen by ads1 when the
        // dialog arrived, is set back to 1 on the next line of this same call. When the slide
        // completes it runs NextBtnActive.
        iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("y", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.2f, "isLocal", true, "oncomplete", "NextBtnActive", "oncompletetarget", gameObject));
        Time.timeScale = 1f;
    }
    void wait()
    {
        if (GameManager.Instance.i == 5)
        {
        }
        else if (GameManager.Instance.i == 6)
        {
        }
        else if (GameManager.Instance.i == 7)
        {
        }

    }
    /// <summary>
    /// Replay that level
    /// </summary>
    // game restarts
    void ReplayBtnUp()
    {

        // gameover and levelcomplet are static and would survive the reload, so they are cleared
        // here. Instance fields such as win and adscheck start fresh on the new controller once
        // build index 2 loads.
        AudioListener.pause = false;
        GameManager.Instance.i = 1;
        GameManager.Instance.gameover = false;
        GameManager.Instance.gamewin = false;
        GameManager.Instance.pause = false;
        GameManager.Instance.time = false;
        GameManager.Instance.a = 1;
        GameManager.Instance.b_IsTimeEnable = false;
        GameManager.Instance.check1 = 0;
        GameManager.Instance.FadeProcess = false;
        gameover = false;
        levelcomplet = false;
        // The time scale is global and Start does not reset it, so it must be 1 before the scene
        // loads.
        Time.timeScale = 1f;
        Application.LoadLevel(2);

    }

    /// <summary>
    /// Go to next level by incrementing level number
    /// </summary>
    void NextBtnActive()
    {

        gameover = false;
        AudioListener.pause = false;
        GameManager.Instance.i = 1;
        GameManager.Instance.a = 1;
        GameManager.Instance.gameover = false;
        GameManager.Instance.gamewin = false;
        GameManager.Instance.pause = false;
        GameManager.Instance.time = false;
        GameManager.Instance.FadeProcess = false;
        GameManager.Instance.b_IsTimeEnable = false;
        Time.timeScale = 1f;
        // Raising the number before the reload makes Start in the new scene build the next level's
        // props, timer and root; for example, finishing level 3 reloads with i_CurrentLevel at 4.
        // This loads build index 1, while replay loads index 2.
        GameManager.Instance.i_CurrentLevel++;
        TsAdsManager.VisibleAdmob();
        Application.LoadLevel(1);

    }

    /// <summary>
    /// Goes to main Menu
    /// </summary>
    void MenuBtnUp()
    {
        
        // Clears the same shared flags as replay and restores time and audio, then shows the
        // banner and an interstitial before loading build index 0.
        AudioListener.pause = false;
        GameManager.Instance.i = 1;
        GameManager.Instance.gameover = false;
        GameManager.Instance.gamewin = false;
        GameManager.Instance.pause = false;
        GameManager.Instance.time = false;
        GameManager.Instance.FadeProcess = false;
        GameManager.Instance.b_IsDialogOpened = false;
        GameManager.Instance.a = 1;
        Time.timeScale = 1f;
        GameManager.Instance.b_IsTimeEnable = false;
        TsAdsManager.VisibleAdmob();
        TsAdsManager.ShowAdmobInterstitial();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Gets current level and shows animation for it
    /// </summary>
    public void ShowAnimation()
    {
        
            // Each case swaps the main camera for a cutscene camera, plays the Animation on a
            // named scene object and starts DialogTimer, which decides what comes next. Level 7
            // borrows the level 2 camera; levels 9 and 10 use the level 6 and level 5 cameras with
            // the Milk Animation object. Levels 11 and above match no case.
            switch (GameManager.Instance.i_CurrentLevel)
            {
                case 1:
                    Debug.Log("666");
                    Time.timeScale = 1f;
                    GameManager.Instance.go_Level1Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 2:
                    Time.timeScale = 1f;
                    GameManager.Instance.go_Level2Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 3:
                    Time.timeScale = 1f;
                    GameManager.Instance.go_Level3Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 4:
                    Debug.Log("ssss");
                    GameManager.Instance.go_Level4Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 5:
                    Debug.Log("************************************");
                    GameManager.Instance.go_Level5Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                
                case 7:
                    GameManager.Instance.go_Level2Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    Time.timeScale = 1f;
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                 
                    case 6:
                    Debug.Log("awa");
                    GameManager.Instance.go_Level6Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    Time.timeScale = 1f;
                    GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 8:
                    // Level 8 picks the level 6, 4 or 3 camera for i of 1, 2 or 3. For any other i
                    // no camera or animation changes, but DialogTimer still starts.
                    if (GameManager.Instance.i == 1)
                    {
                        GameManager.Instance.go_Level6Camera.SetActive(true);
                        GameManager.Instance.go_MainCamera.SetActive(false);
                        Time.timeScale = 1f;
                        GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();

                    }
                    else if (GameManager.Instance.i == 2)
                    {
                        GameManager.Instance.go_Level4Camera.SetActive(true);
                        GameManager.Instance.go_MainCamera.SetActive(false);
                        Time.timeScale = 1f;
                        GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();

                    }
                    else if (GameManager.Instance.i == 3)
                    {
                        GameManager.Instance.go_Level3Camera.SetActive(true);
                        GameManager.Instance.go_MainCamera.SetActive(false);
                        Time.timeScale = 1f;
                        GameObject.Find("Ice cream Cycle With Baby").GetComponent<Animation>().Play();

                    }
                    StartCoroutine(DialogTimer());
                    break;

                case 9:
                    GameManager.Instance.go_Level6Camera.SetActive(true);
                    GameManager.Instance.go_MainCamera.SetActive(false);
                    Time.timeScale = 1f;
                    GameObject.Find("Milk Animation").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
                case 10:
                    GameManager.Instance.go_Level5Camera.SetActive(true);
                GameManager.Instance.go_MainCamera.SetActive(false);
                    Time.timeScale = 1f;
                    GameObject.Find("Milk Animation").GetComponent<Animation>().Play();
                    StartCoroutine(DialogTimer());
                    break;
         }
        
    }

    IEnumerator Second_Animation()
    {
        yield return new WaitForSeconds(1f);
      
    }
    public IEnumerator DialogTimer()
    {
        // WaitForSeconds counts scaled time, so a time scale of 0 holds the cutscene. After the
        // wait most levels restore time, show the tk2d camera and request the complete dialog,
        // while levels 8, 9 and 10 may hand control back to the player instead.
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 2:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 3:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 4:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 5:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 6:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 7:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
            case 8:
                yield return new WaitForSeconds(4f);
                Time.timeScale = 1f;
                // First stage of level 8: the cutscene camera gives way to the main camera, and
                // the level 8 root is turned off. The truck gets its physics and ArrowLookAt
                // back, the countdown is re-armed, and i becomes 2.
                if (GameManager.Instance.i == 1)
                {
                    GameManager.Instance.go_Level6Camera.SetActive(false);
                    GameManager.Instance.go_MainCamera.SetActive(true);
                    GameManager.Instance.go_Level8.SetActive(false);
                    GameManager.Instance.i = 2;
                    GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = true;
                    GameManager.Instance.b_IsTimeEnable = true;
                    GameObject.Find("Model_Truck").GetComponent<ArrowLookAt>().enabled = true;
                    GameObject.Find("Model_Truck").GetComponent<Rigidbody>().isKinematic = false;
                    GameManager.Instance.go_Tk2DCamera.SetActive(true);

                }
                else if (GameManager.Instance.i == 2)
                {
                    // With i at 2, ShowAnimation had used the level 4 camera, so that camera is
                    // switched off here. i moves to 3, and the canvas, countdown, truck arrow and
                    // truck physics are restored as after the first stage; the level 8 root is
                    // left as it is.
                    GameManager.Instance.go_Level4Camera.SetActive(false);
                    GameManager.Instance.go_MainCamera.SetActive(true);
                    GameManager.Instance.i = 3;
                    GameObject.Find("RCCCanvas").GetComponent<Canvas>().enabled = true;
                    GameManager.Instance.b_IsTimeEnable = true;
                    GameObject.Find("Model_Truck").GetComponent<ArrowLookAt>().enabled = true;
                    GameObject.Find("Model_Truck").GetComponent<Rigidbody>().isKinematic = false;
                    GameManager.Instance.go_Tk2DCamera.SetActive(true);
                }
                else if (GameManager.Instance.i == 3)
                {
                    // With i at 3 the level ends and the complete dialog is requested.
                    GameManager.Instance.go_Tk2DCamera.SetActive(true);
                    ShowLevelCompleteDialog();
                }
                break;
            case 9:
                // Levels 9 and 10 wait 6.5 seconds and then always return to the main camera;
                // level 9 also puts the flatbed under physics. The complete dialog follows only if
                // GameManager.check is already true; otherwise play continues.
                yield return new WaitForSeconds(6.5f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Level6Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                if (GameManager.Instance.check)
                {
                    Debug.Log("gggg");
                    ShowLevelCompleteDialog();
                }
                break;
            case 10:
                yield return new WaitForSeconds(6.5f);
                Time.timeScale = 1f;
                GameManager.Instance.go_Level5Camera.SetActive(false);
                GameManager.Instance.go_MainCamera.SetActive(true);
                if (GameManager.Instance.check)
                {
                    Debug.Log("gggg");
                    ShowLevelCompleteDialog();
                }
                break;
            case 1:
                // Level 1 does not set the time scale after waiting; ShowAnimation set it to 1
                // before starting this coroutine.
                yield return new WaitForSeconds(4f);
                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                ShowLevelCompleteDialog();
                break;
        }

    }

    /// <summary>
    /// Game Over Dialog
    /// </summary>
    public void ShowGameOverDialog()
    {
        // Hides the same controls and HUD as pausing, then slides GameOverDialog to local x 0 over
        // one second, and ads runs when the slide completes. No pause flag is set, so the time
        // scale stays 1 during the slide.
        if (GameManager.Instance.i == 1)
        {
            controls[0].SetActive(false);
        }
        else if (GameManager.Instance.i == 2)
        {
            controls[1].transform.localScale = Vector3.zero;
            controls[2].transform.localScale = Vector3.zero;
            controls[3].transform.localScale = Vector3.zero;
            controls[4].transform.localScale = Vector3.zero;
        }
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("GameOverDialog"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutQuad, "time", 1f, "isLocal", true,"oncomplete","ads","oncompletetarget",gameObject));


    }
    /// <summary>
    /// Same steps as ShowGameOverDialog, but for LevelOverDialog.
    /// </summary>
    public void ShowLevelOverDialog()
    {
        if (GameManager.Instance.i == 1)
        {
            controls[0].SetActive(false);
        }
        else if (GameManager.Instance.i == 2)
        {
            controls[1].transform.localScale = Vector3.zero;
            controls[2].transform.localScale = Vector3.zero;
            controls[3].transform.localScale = Vector3.zero;
            controls[4].transform.localScale = Vector3.zero;
        }
       Debug.Log("1");
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("LevelOverDialog"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutQuad, "time", 1f, "isLocal", true, "oncomplete", "ads", "oncompletetarget", gameObject));


    }
    /// <summary>
    /// Same hiding steps for TimeOverDialog. Update can reach this both through the GamePlay
    /// object's controller and directly on this instance.
    /// </summary>
    public void ShowTimeOver()
    {
        if (GameManager.Instance.i == 1)
        {
            controls[0].SetActive(false);
        }
        else if (GameManager.Instance.i == 2)
        {
            controls[1].transform.localScale = Vector3.zero;
            controls[2].transform.localScale = Vector3.zero;
            controls[3].transform.localScale = Vector3.zero;
            controls[4].transform.localScale = Vector3.zero;
        }
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("TimeOverDialog"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutQuad, "time", 1f, "isLocal", true, "oncomplete", "ads", "oncompletetarget", gameObject));


    }

    /// <summary>
    /// Dialog when Player completes level
    /// </summary>
    public void ShowLevelCompleteDialog()
    {
        // win latches after the first call whatever happens inside: even when b_IsGameOver blocks
        // the dialog, later calls still do nothing. Update requests this on every frame after a
        // win, so the latch keeps the dialog, unlock and ad from repeating.
        if (win == false)
        {
            if (GameManager.Instance.b_IsGameOver == false)
            {
                if (GameManager.Instance.i == 1)
                {
                }
                else if (GameManager.Instance.i == 2)
                {
                }
                else if (GameManager.Instance.i == 3)
                {
                }


                // Levels 6 and 7 turn off their cutscene cameras (level 7 reuses level 2's); levels 8
                // and 9 turn off go_Level7Camera. Levels 10 and up change no camera here.
                switch (GameManager.Instance.i_CurrentLevel)
                {
                    case 1:
                        GameManager.Instance.go_Level1Camera.SetActive(false);
                        break;
                    case 2:
                        GameManager.Instance.go_Level2Camera.SetActive(false);
                        break;
                    case 3:
                        GameManager.Instance.go_Level3Camera.SetActive(false);
                        break;
                    case 4:
                        GameManager.Instance.go_Level4Camera.SetActive(false);
                        break;
                    case 5:
                        GameManager.Instance.go_Level5Camera.SetActive(false);
                        break;
                    case 6:
                        GameManager.Instance.go_Level6Camera.SetActive(false);
                        break;

                    case 7:
                       GameManager.Instance.go_Level2Camera.SetActive(false);
                        break;
                    case 8:
                        GameManager.Instance.go_Level7Camera.SetActive(false);
                        break;
                    case 9:
                        GameManager.Instance.go_Level7Camera.SetActive(false);
                        break;

                }

                GameManager.Instance.go_Tk2DCamera.SetActive(true);
                // Level 12 gets GameCompleteDialog and unlocks nothing. Every other level slides
                // in LevelCompleteDialog and at once stores the next level as unlocked; for
                // example, level 3 writes false under LEVEL_4_LOCKED before the player presses
                // next.
                if (GameManager.Instance.i_CurrentLevel == 12)
                {
                    iTween.MoveTo(GameObject.Find("GameCompleteDialog"), iTween.Hash("y", 0f, "easeType", iTween.EaseType.easeInCubic, "time", 1f, "isLocal", true, "oncomplete","ads1","oncompletetarget",gameObject));
                }
                else
                {
                    iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("y", 0f, "easeType", iTween.EaseType.easeInCubic, "time", 1f, "isLocal", true,"oncomplete","ads1","oncompletetarget",gameObject));
                    PlayerPrefsX.SetBool("LEVEL_" + (GameManager.Instance.i_CurrentLevel + 1) + "_LOCKED", false);
                    Debug.Log(GameManager.Instance.i_CurrentLevel);
                }
            }

        }
        win = true;
    }

    /// <summary>
    /// Selects Free levels
    /// </summary>
    void FreeLevelUp()
    {
        // With i_GameMode at 2, Start in the reloaded scene skips OnStartLevel, so the countdown
        // stays off and no level root is switched on there.
        GameManager.Instance.i_GameMode = 2;
        Time.timeScale = 1f;
        GameManager.Instance.b_IsTimeEnable = false;
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Invoke counts scaled time, so the 1.5-second delay before waitg, and with it the complete
    /// dialog, does not run out while the time scale is 0.
    /// </summary>
    public void camer()
    {
        Invoke("waitg", 1.5f);
    }
    /// <summary>
    /// Same delayed path to the complete dialog as camer.
    /// </summary>
    public void camer11()
    {
        Invoke("waitg", 1.5f);
    }
    /// <summary>
    /// Switches on the level 4 root, moves the position object to a fixed local spot and puts the
    /// helicopter clone under physics. If no active HelicopterOH58(Clone) exists, Find returns null
    /// and the GetComponent call throws NullReferenceException.
    /// </summary>
    public void camercc()
    {
        GameManager.Instance.go_Level4.SetActive(true);
        position.transform.localPosition = new Vector3(325.1f, -61.8f, 936.3f);
        GameObject.Find("HelicopterOH58(Clone)").GetComponent<Rigidbody>().isKinematic = false;
    }
    public void waitg()
    {
        ShowLevelCompleteDialog();
    }
    /// <summary>
    /// The first dialog to finish sliding in shows the Unity ad and sets the shared flag. After
    /// that, neither ads nor ads1 shows another ad or freezes time until the scene reloads.
    /// </summary>
    public void ads()
    {
        if (adscheck == false)
        {
            adscheck = true;
            Debug.Log("ok");
            TsAdsManager.ShowUnityAd();
            // Time is frozen only after the dialog tween ends and the ad call is made.
            // NextLevelBtnUp, ReplayBtnUp, MenuBtnUp, NextBtnActive and FreeLevelUp set timeScale back to 1.
            EnableTimeScale();
        }
    }
    /// <summary>
    /// Same one-shot path as ads, but it shows a Chartboost ad; the complete dialogs call it when
    /// their slide ends.
    /// </summary>
    public void ads1()
    {
        if (adscheck == false)
        {
            adscheck = true;
            Debug.Log("ok1");
            TsAdsManager.ShowChartboost();
            EnableTimeScale();
        }
    }
    /// <summary>
    /// Switches from the current level's objects to the next level's and increments the level number
    /// </summary>
    public void ShowNewLevelInstructions()
    {
        // Swaps roots in place without reloading: at level 5, Level5 is hidden, Level6 is shown
        // and i_CurrentLevel becomes 6. Level 10 only hides its own root, and levels above 10
        // change no root but still raise the number. It neither resets the timer nor calls
        // OnStartLevel.
        switch (GameManager.Instance.i_CurrentLevel)
        {
            case 1:
                GameManager.Instance.go_Level1.SetActive(false);
                GameManager.Instance.go_Level2.SetActive(true);
                break;
            case 2:
                GameManager.Instance.go_Level2.SetActive(false);
                GameManager.Instance.go_Level3.SetActive(true);
                break;
            case 3:
                GameManager.Instance.go_Level3.SetActive(false);
                GameManager.Instance.go_Level4.SetActive(true);
                break;
            case 4:
                GameManager.Instance.go_Level4.SetActive(false);
                GameManager.Instance.go_Level5.SetActive(true);
                break;
            case 5:
                GameManager.Instance.go_Level5.SetActive(false);
                GameManager.Instance.go_Level6.SetActive(true);
                break;
            case 6:
                GameManager.Instance.go_Level6.SetActive(false);
                GameManager.Instance.go_Level7.SetActive(true);
                break;
            case 7:
                GameManager.Instance.go_Level7.SetActive(false);
                GameManager.Instance.go_Level8.SetActive(true);
                break;
            case 8:
                GameManager.Instance.go_Level8.SetActive(false);
                GameManager.Instance.go_Level9.SetActive(true);
                break;
            case 9:
                GameManager.Instance.go_Level9.SetActive(false);
                GameManager.Instance.go_Level10.SetActive(true);
                break;
            case 10:
                GameManager.Instance.go_Level10.SetActive(false);
                
                break;
        }

        GameManager.Instance.i_CurrentLevel++;
    }

    IEnumerator tweenDelay()
    {
        yield return new WaitForSeconds(3f);
    }
    /// <summary>
    /// After seeing instruction , game starts
    /// </summary>
    public void okbtn()
    {
        // Shows the player and map icons for the level. Levels 2 and 11 share playericon[1] with
        // mapicon[1]; levels 3 and 12 use playericon[1] with mapicon[2]; level 14 pairs mapicon[4]
        // with playericon[3]; levels 4, 6 to 9, 13 and above 14 show none.
        if (GameManager.Instance.i_CurrentLevel == 1)
        {
            playericon[0].SetActive(true);
            mapicon[0].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 2|| GameManager.Instance.i_CurrentLevel==11)
        {
            playericon[1].SetActive(true);
            mapicon[1].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12)
        {
            playericon[1].SetActive(true);
            mapicon[2].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 4 )
        {
        }
        else if (GameManager.Instance.i_CurrentLevel == 5 )
        {
            mapicon[3].SetActive(true);
            playericon[3].SetActive(true);
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 6 || GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 8 || GameManager.Instance.i_CurrentLevel == 9)
        {
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            playericon[0].SetActive(true);
            mapicon[0].SetActive(true);
        }
        else if(GameManager.Instance.i_CurrentLevel == 14)
        {
            mapicon[4].SetActive(true);
            playericon[3].SetActive(true);
        }
       
        // In story mode the level starts with a full timer: start is cleared so OnStartLevel
        // re-arms the countdown, and the story background is hidden first.
        if (GameManager.Instance.i_GameMode == 1)
        {
            start = false;
            storybg.SetActive(false);
            OnStartLevel();
        }
    }

    /// <summary>
    /// Sets states of Game and starts level by setting the timer and enabling the level
    /// </summary>
    public void OnStartLevel()
    {

       
        // Only the first call after start is cleared sets the timer, so a repeated call keeps the
        // remaining time. Level numbers outside 1 to 17 still arm the countdown, using whatever
        // value timer already held.
        if (start == false)
        {
            GameManager.Instance.b_IsTimeEnable = true;
            AudioListener.pause = false;
            // Times are in seconds of scaled time; level 1 gets 200, so at a steady 60 frames a
            // second Update drops it below 1 after about 199 seconds.
            switch (GameManager.Instance.i_CurrentLevel)
            {
                case 1:
                    GameManager.Instance.timer = 200f;
                    break;
                case 2:
                    GameManager.Instance.timer = 250f;
                    break;
                case 3:
                    GameManager.Instance.timer = 220f;
                    break;
                case 4:
                    GameManager.Instance.timer = 230f;
                    break;
                case 5:
                    GameManager.Instance.timer = 170f;
                    break;
                case 6:
                    GameManager.Instance.timer = 150f;
                    break;
                case 7:
                    GameManager.Instance.timer = 170f;
                    break;
                case 8:
                    GameManager.Instance.timer = 175f;
                    break;
                case 9:
                    GameManager.Instance.timer = 250f;
                    break;
                case 10:
                    GameManager.Instance.timer = 260f;
                    break;
                case 11:
                    GameManager.Instance.timer = 270f;
                    break;
                case 12:
                    GameManager.Instance.timer = 250f;
                    break;
                case 13:
                    GameManager.Instance.timer = 320f;
                    break;
                case 14:
                    GameManager.Instance.timer = 130f;
                    break;
                case 15:
                    GameManager.Instance.timer = 50f;
                    break;
                case 16:
                    GameManager.Instance.timer = 55f;
                    break;
                case 17:
                    GameManager.Instance.timer = 60f;
                    break;
            }

            GameManager.Instance.b_IsDialogOpened = false;
            andHandBrake = false;
            start = true;
        }

        // The root for the current level is switched on at each call, even when the gate above
        // skipped the timer; levels outside 1 to 17 activate no root.
        switch (GameManager.Instance.i_CurrentLevel)
        {
                      
            
            case 1:
                print("1" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level1.SetActive(true);
                break;
            case 2:
                print("2" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level2.SetActive(true);
                break;
            case 3:
                print("3" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level3.SetActive(true);
                break;
            case 4:
                print("4" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level4.SetActive(true);
                break;
            case 5:
                print("5" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level5.SetActive(true);
                break;
            case 6:
                print("6" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level6.SetActive(true);
                break;
            case 7:
                print("7" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level7.SetActive(true);
                break;
            case 8:
                print("8" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level8.SetActive(true);
                break;
            case 9:
                print("8" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level9.SetActive(true);
                break;
            case 10:
                print("10" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level10.SetActive(true);
                break;
            case 11:
                print("11" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level11.SetActive(true);
                break;
            case 12:
                print("12" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level12.SetActive(true);
                break;
            case 13:
                print("13" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level13.SetActive(true);
                break;
            case 14:
                print("14" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level14.SetActive(true);
                break;
            case 15:
                print("15" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level15.SetActive(true);
                break;
            case 16:
                print("14" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level16.SetActive(true);
                break;
            case 17:
                print("15" + GameManager.Instance.i_CurrentLevel);
                GameManager.Instance.go_Level17.SetActive(true);
                break;
        }

    }
    void rateus ()
    {
        TsAdsManager.RateUs();
    }
    public void timeing ( )
    {
        // Adds ten seconds, so 35.2 becomes 45.2. b_IsTimeEnable is not re-armed, so once time has
        // run out the extra seconds change nothing.
        GameManager.Instance.timer = GameManager.Instance.timer + 10f;
      
    }
    public void resetcar()
    {
        // Puts the level's car back upright: it is lifted 2 units and moved along world z rather
        // than along its own facing, then its x and z rotation are zeroed while its heading is
        // kept. Example: a car at (10, 0.5, 20) with local angles (0, 90, 30) ends at (10, 2.5,
        // 25) with (0, 90, 0).
        if(GameManager.Instance.i_CurrentLevel == 1 || GameManager.Instance.i_CurrentLevel == 10)
        {
            if (GameManager.Instance.i == 1 || GameManager.Instance.i == 2)
            {
                cars[0].transform.position = new Vector3(cars[0].transform.position.x, cars[0].transform.position.y + 2.0f, cars[0].transform.position.z + 5.0f);
                cars[0].transform.localEulerAngles = new Vector3(0, cars[0].transform.localEulerAngles.y, 0);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 11)
        {
            if (GameManager.Instance.i == 1 || GameManager.Instance.i == 2)
            {
                cars[1].transform.position = new Vector3(cars[1].transform.position.x, cars[1].transform.position.y + 2.0f, cars[1].transform.position.z + 5.0f);
                cars[1].transform.localEulerAngles = new Vector3(0, cars[1].transform.localEulerAngles.y, 0);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12)
        {
            // Levels 3 and 12 choose by count rather than i: count 1, as Start sets it, resets
            // cars[1], and any other value resets cars[2].
            if (GameManager.Instance.count == 1)
            {
                cars[1].transform.position = new Vector3(cars[1].transform.position.x, cars[1].transform.position.y + 2.0f, cars[1].transform.position.z + 5.0f);
                cars[1].transform.localEulerAngles = new Vector3(0, cars[1].transform.localEulerAngles.y, 0);
            }
            else
            {
                cars[2].transform.position = new Vector3(cars[2].transform.position.x, cars[2].transform.position.y + 2.0f, cars[2].transform.position.z + 5.0f);
                cars[2].transform.localEulerAngles = new Vector3(0, cars[2].transform.localEulerAngles.y, 0);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 13)
        {
            // Levels 4 and 13 reset cars[5], and only when i is 1.
            if (GameManager.Instance.i == 1)
            {
                cars[5].transform.position = new Vector3(cars[5].transform.position.x, cars[5].transform.position.y + 2.0f, cars[5].transform.position.z + 5.0f);
                cars[5].transform.localEulerAngles = new Vector3(0, cars[5].transform.localEulerAngles.y, 0);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 5 || GameManager.Instance.i_CurrentLevel == 14)
        {
            // Levels 5 and 14 reset cars[3] when i is 1, with a 1-unit z step instead of 5. Level
            // numbers above 14 or below 1 leave every car where it is.
            if (GameManager.Instance.i == 1)
            {
                cars[3].transform.position = new Vector3(cars[3].transform.position.x, cars[3].transform.position.y + 2.0f, cars[3].transform.position.z + 1.0f);
                cars[3].transform.localEulerAngles = new Vector3(0, cars[3].transform.localEulerAngles.y, 0);
            }
        }
    }
    }
