using UnityEngine;

/// <summary>
/// Game state shared by every script. A plain class whose single Instance is made on first use
/// and kept across scene loads, so the level number and flags set before a load are read after it.
/// </summary>
public class GameManager
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    // Level and mode; mode 1 is normal play, FreeLevelUp sets 2.
    public int i_CurrentLevel = 1;
    public int i_GameMode = 1;
    public int i;
    public int a;
    public int count;
    public int check1;
    public int arrowcount;
    public int indicate;
    public int dig;
    public int cars;
    public int carsno;
    public int bus_Number;
    public int popcheck;
    public int shoot;
    public int enemy;
    public int lives;
    public int playerhealth;
    public int barfilling;
    public int rings_collected;
    public int cashcount;
    public int cashamount;
    public int amountcount;
    public int totalcash;
    public int pincode;
    public int Gera;
    public int i_AcceleratorValue;

    // Countdown in seconds, bonus seconds and points.
    public float timer;
    public float f_Seconds;
    public float point;

    public bool gamewin;
    public bool gameover;
    public bool pause;
    /// <summary>Set when the countdown has run out.</summary>
    public bool time;
    public bool check;
    public bool up;
    public bool down;
    public bool falling;
    public bool blink;
    public bool shootcheck;
    public bool pointstop;
    public bool checkcount;
    public bool atmcardenter;
    public bool amountcompare;
    public bool pincodeaccept;
    public bool firsttimead;
    public bool firsttimetag;
    public bool FadeProcess;
    public bool b_IsTimeEnable;
    public bool b_IsDialogOpened;
    public bool b_IsGameOver;
    public bool b_GearBoxFlag1;
    public bool b_GearBoxFlag2;
    public bool b_HeadLightStatus;

    /// <summary>Time has run out: the same state as time, which the countdown sets.</summary>
    public bool timeover
    {
        get { return time; }
    }

    // Level roots, cameras and HUD objects cached by GameController.GetLevels.
    public GameObject go_Level1, go_Level2, go_Level3, go_Level4, go_Level5, go_Level6, go_Level7, go_Level8, go_Level9;
    public GameObject go_Level10, go_Level11, go_Level12, go_Level13, go_Level14, go_Level15, go_Level16, go_Level17;
    public GameObject go_Level1Camera, go_Level2Camera, go_Level3Camera, go_Level4Camera, go_Level5Camera, go_Level6Camera, go_Level7Camera;
    public GameObject go_MainCamera, go_Tk2DCamera, charCamera;
    public GameObject go_SpeedText, go_Mission, go_MissionImage, go_Timer;
}
