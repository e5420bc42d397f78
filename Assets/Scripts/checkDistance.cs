/*
 * Each frame this measures how far the car picked by GameManager carsno is from this transform and
 * how far its yaw is from it. While the car is within 1.75 units and within 7 degrees of yaw, it
 * fills a tk2d clipped bar. When the bar's width reaches 1, it sets gamewin, freezes that car's
 * Rigidbody and calls hide. hide hides the HUD, pauses audio and schedules wait, which asks the
 * GamePlay object's GameController for the level-complete or time-over dialog. unhide brings the
 * HUD back and steps multi-stage levels to their next camera and point. The free methods add
 * seconds and show the result later. Progress and win state are shared through the
 * GameManager.Instance flags gamewin, gameover, time, pause and check1.
 */
using UnityEngine;


/// <summary>
/// Per-bay parking check: fills a bar while the chosen car sits near this transform and is aligned
/// with it, then completes the level.
/// </summary>
public class checkDistance : MonoBehaviour
{

    /// <summary>
    /// Progress bar root; Update reads its activeSelf to decide whether progress survives the
    /// frame.
    /// </summary>
    public GameObject bar;
    /// <summary>
    /// Must carry a tk2dClippedSprite; its ClipRect width is both the visible fill and the value
    /// the win test reads.
    /// </summary>
    public GameObject filling;
    /// <summary>
    /// Used only by unhide, to turn physics back on.
    /// </summary>
    public GameObject player;
    public GameObject map;
    public GameObject cambtn;
    public GameObject refers;

    /// <summary>
    /// unhide picks cameras by level index; on a win only element 0 is switched on.
    /// </summary>
    public GameObject[] camers;
    /// <summary>
    /// free, free1 and free2 use element 0, and unhide switches off elements 1, 5, 6 or 7 depending
    /// on the level.
    /// </summary>
    public GameObject[] anim;
    /// <summary>
    /// Indexed by carsno, so it needs at least four entries for carsno values 0 to 3.
    /// </summary>
    public GameObject[] players;
    public GameObject[] points;
    /// <summary>
    /// hide scales elements 0 to 7, so at least eight are needed; unhide restores only 0 to 3.
    /// </summary>
    public GameObject[] controls;
    /// <summary>
    /// Only element 0 is used, white for idle and green for aligned.
    /// </summary>
    public Material[] parkingmt;
    public Material[] arrowmt;
    /// <summary>
    /// Parking progress, starting at 0; the bar width shows it directly below 0.5 and shows half of
    /// it once the car is aligned.
    /// </summary>
    float increase;
    float increase2;

    public float speed = 1.25f;
    float xDist;
    /// <summary>
    /// Kept between frames, so a carsno outside 0 to 3 reuses the last measured value.
    /// </summary>
    float distance;


    bool check;
    bool check1;
    bool check2;
    bool check3;

    float y_euler;
    float X_euler;


    // Use this for initialization
    void Start()
    {

        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        // Overrides the Inspector value of speed on every start.
        speed = 0.5f;
        // The Material is referenced directly rather than through a renderer instance, so this
        // colour applies to every renderer that shares it.
        parkingmt[0].color = Color.white;

    }

    // Update is called once per frame
    void Update()
    {

        // GameManager carsno selects which of players[0..3] is measured; any other value keeps
        // last frame's distance and angle.
        if (GameManager.Instance.carsno == 0)
        {
            // Vector3.Distance is full 3D, so height differences count toward the 5 and 1.75 unit
            // limits.
            distance = Vector3.Distance(players[0].transform.position, transform.position);
            // Raw eulerAngles difference; the ±7 check wraps it to -180..180.
            y_euler = players[0].transform.eulerAngles.y - transform.eulerAngles.y;
           
        }
        else if (GameManager.Instance.carsno == 1)
        {
            distance = Vector3.Distance(players[1].transform.position, transform.position);
            y_euler = players[1].transform.eulerAngles.y - transform.eulerAngles.y;
            
        }
        else if (GameManager.Instance.carsno == 2)
        {
            distance = Vector3.Distance(players[2].transform.position, transform.position);
            y_euler = players[2].transform.eulerAngles.y - transform.eulerAngles.y;
           
        }
        else if (GameManager.Instance.carsno == 3)
        {
            distance = Vector3.Distance(players[3].transform.position, transform.position);
            y_euler = players[3].transform.eulerAngles.y - transform.eulerAngles.y;
           
        }
        // Leaving the 5-unit radius resets progress.
        if (distance >= 5.0f)
        {
            // Clearing gamewin re-arms the win test for the next time the car enters the bay.
            GameManager.Instance.gamewin = false;
            bar.SetActive(false);
            parkingmt[0].color = Color.white;
            // Only increase is reset here; the bar width keeps its last value until the next fill
            // step overwrites it.
            increase = 0f;

        }
        
        else if (GameManager.Instance.i_CurrentLevel >= 1)
        {
        

            // Distance is never negative, so this means within 1.75 units; between 1.75 and 5
            // progress is kept but not advanced.
            if (distance >= -1.75f && distance <= 1.75f)
            {
               
                    // Turned on again every frame inside the radius, even after hide switched it
                    // off.
                    bar.SetActive(true);
                    // On aligned frames this adds a second increment while increase is below 0.5.
                    // At speed 0.5, the first 0.5 takes 0.5 s at the double rate, and the
                    // remaining 1.5 takes 3 s at the single rate.
                    if (increase < 0.5f)
                    {
                       
                        // The first 0.5 of progress fills at full rate even when misaligned.
                        filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, increase += Time.deltaTime * speed, 1);
                    }
                    // eulerAngles.y is within 0 to 360, so y_euler is within -360 to 360, and +540
                    // keeps the % operand positive. For example, a player at 2 and a bay at 357
                    // give -355, then 185 % 360 = 185, and 185 - 180 = 5, which counts as aligned.
                    // A difference of 350 gives 890 % 360 = 170, and 170 - 180 = -10, which does
                    // not.
                    if (Mathf.Abs((y_euler + 540f) % 360f - 180f) <= 7.0f)
                    {
                        bar.SetActive(true);
                        parkingmt[0].color = Color.green;

                        // Aligned within ±7 degrees, progress grows again and the width shows half
                        // of it; the width reaches 1 when increase reaches 2, which at speed 0.5
                        // takes about 4 s with both increments.
                        filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, (increase += Time.deltaTime * speed) / 2f, 1);

                    }
                    else
                    {
                        parkingmt[0].color = Color.white;
                       
                        // Clearing gamewin here lets a later realignment trigger the win sequence
                        // again.
                        GameManager.Instance.gamewin = false;
                        // With the bar off, the check below takes its else branch and zeroes
                        // increase. Any misaligned frame inside 1.75 units therefore restarts the
                        // fill from 0, including the step just made above.
                        bar.SetActive(false);
                    }
                    // At this point activeSelf is true only when the alignment test passed this
                    // frame.
                    if (bar.activeSelf)
                    {
                        // Checking the width instead of increase ties completion to what the bar
                        // shows.
                        // gamewin holds while the car stays parked, so the win runs once; leaving
                        // the bay clears it.
                        if (filling.GetComponent<tk2dClippedSprite>().ClipRect.width >= 1.0f && GameManager.Instance.gamewin == false)
                        {
                            // Element 0 is the camera shown for the win, and unhide later switches
                            // it off on levels 4 and 10.
                            camers[0].SetActive(true);
                            GameManager.Instance.gamewin = true;
                            parkingmt[0].color = Color.green;

                            // Freezes the driven car, carsno.
                            if (GameManager.Instance.carsno == 0)
                            {
                                // Kinematic bodies ignore forces and collisions, so the parked car
                                // stays where it stopped.
                                players[0].GetComponent<Rigidbody>().isKinematic = true;
                            }

                            else if (GameManager.Instance.carsno == 1)
                            {
                                players[1].GetComponent<Rigidbody>().isKinematic = true;
                            }

                            else if (GameManager.Instance.carsno == 2)
                            {
                                players[2].GetComponent<Rigidbody>().isKinematic = true;
                            }

                            else if (GameManager.Instance.carsno == 3)
                            {
                                players[3].GetComponent<Rigidbody>().isKinematic = true;
                            }

                            hide();
                        }


                    }
                    else
                    {
                        bar.SetActive(false);
                        increase = 0;
                        increase2 = 0;


                    }
               
            }

        }
        


    }
    /// <summary>
    /// Win sequence: hides controls and HUD, mutes audio, adds 5 to the timer, then shows the
    /// result after 0.5 s.
    /// </summary>
    public void hide()
    {
        // Hidden here, but Update turns it back on next frame if the car is still within 1.75
        // units.
        bar.SetActive(false);
        // Scaling to zero hides controls while keeping them active.
        controls[0].transform.localScale = Vector3.zero;
        controls[1].transform.localScale = Vector3.zero;
        controls[2].transform.localScale = Vector3.zero;
        controls[3].transform.localScale = Vector3.zero;
        controls[4].transform.localScale = Vector3.zero;
        controls[5].transform.localScale = Vector3.zero;
        controls[6].transform.localScale = Vector3.zero;
        controls[7].transform.localScale = Vector3.zero;
        // Pauses playback for all AudioSources globally, not just this object's.
        AudioListener.pause = true;
        refers.SetActive(false);
        cambtn.SetActive(false);
        // GameObject.Find returns only active objects, so these HUD objects must be active when
        // this runs.
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        // The bonus is added before the result is shown, so the dialog opened by wait sees the
        // larger timer.
        GameManager.Instance.timer = GameManager.Instance.timer + 5f;


        // Invoke finds the method by its string name, so renaming wait without changing this
        // string stops the dialog from appearing.
        Invoke("wait", 0.5f);
    }

    /// <summary>
    /// Levels 4, 5, 6 and 10 switch from one camera and point to the next and set count to 2.
    /// Levels 7 to 9 take two steps decided by count, and any other level only restores the HUD.
    /// </summary>
    public void unhide()
    {

        // Multi-stage levels: moves to the next camera and point and advances GameManager count;
        // levels 7-9 have a third stage.
        if (GameManager.Instance.i_CurrentLevel == 4)
        {
            GameManager.Instance.count = 2;
            camers[1].SetActive(true); points[1].SetActive(true); camers[0].SetActive(false);
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            GameManager.Instance.count = 2;
            camers[3].SetActive(true);points[3].SetActive(true); camers[2].SetActive(false);
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            anim[7].SetActive(false);
            GameManager.Instance.count = 2;
            camers[5].SetActive(true); points[5].SetActive(true); camers[4].SetActive(false);
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            // A count of 1 means the first stage is done; any other value, such as 2, moves to the
            // third stage and sets count to 3.
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.count = 2;
                camers[3].SetActive(true);points[3].SetActive(true); camers[2].SetActive(false);
            }
            else
            {
                GameManager.Instance.count = 3;
                camers[4].SetActive(true); points[4].SetActive(true); camers[3].SetActive(false);
            }
        }

        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.count = 2;
                camers[3].SetActive(true); points[3].SetActive(true); camers[2].SetActive(false);
                anim[5].SetActive(false);
            }
            else
            {
                GameManager.Instance.count = 3;
                camers[4].SetActive(true);
                points[4].SetActive(true); camers[3].SetActive(false);
                anim[6].SetActive(false);
            }
        }

        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if (GameManager.Instance.count == 1)
            {
                GameManager.Instance.count = 2;
                camers[3].SetActive(true); points[3].SetActive(true); camers[2].SetActive(false);
            }
            else
            {
                GameManager.Instance.count = 3;
                camers[4].SetActive(true);
                points[4].SetActive(true); camers[3].SetActive(false);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 10)
        {
            GameManager.Instance.count = 2;
            anim[1].SetActive(false);
            camers[1].SetActive(true); points[1].SetActive(true); camers[0].SetActive(false);
        }


        map.SetActive(true);
        // Only the first four controls regain their size; elements 4 to 7, zeroed in hide, stay
        // hidden.
        controls[0].transform.localScale = Vector3.one;
        controls[1].transform.localScale = Vector3.one;
        controls[2].transform.localScale = Vector3.one;
        controls[3].transform.localScale = Vector3.one;

        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
        // The refresh button is re-enabled here even though hide never disables it.
        GameObject.Find("refresh").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("refresh").GetComponent<tk2dButton>().enabled = true;
        // Re-enables physics on player only, not on the players entry frozen on the win.
        player.GetComponent<Rigidbody>().isKinematic = false;

    }

    /// <summary>
    /// Called through Invoke from hide and the free methods. If the game is not over, timed out or
    /// paused, it goes straight to the level-complete dialog.
    /// </summary>
    public void wait()
    {
        // If the game is over, timed out or paused, check1 == 1 means a time-over screen instead
        // of completion.
        if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true)
        {
            if (GameManager.Instance.check1 == 1)
            {
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                // Setting check1 to 2 before showing completion makes a later call with the same
                // flags take this branch again instead of time-over.
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }

        else
        {
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }

    }

    void showChart()
    {
        TsAdsManager.ShowChartboost();
        
    }
    /// <summary>
    /// Does nothing while the game is over, timed out or paused. Otherwise it sets gamewin and
    /// shows the level-complete dialog; wait2 behaves the same.
    /// </summary>
    public void wait1()
    {
        if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true)
        {
        }
        else
        {
            GameManager.Instance.gamewin = true;
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }

    public void wait2()
    {
        if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true)
        {
        }
        else
        {
            GameManager.Instance.gamewin = true;
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
    /// <summary>
    /// Shows anim[0] by activating it, while free1 and free2 play its Animation component instead.
    /// Each adds a different bonus and delay before wait runs.
    /// </summary>
    public void free()
    {
        anim[0].SetActive(true);
        // Adds bonus seconds and delays the result so the animation can play.
        GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 3f;
        // The 2.5 s delay leaves time for anim[0] to show before the dialog.
        Invoke("wait", 2.5f);
    }

    public void free1()
    {
        anim[0].GetComponent<Animation>().Play();
        GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 5f;
        // Uses a longer 3 s delay and a 5 s bonus; free2 uses 2.5 s and 4 s.
        Invoke("wait", 3f);
    }
    public void free2()
    {
        anim[0].GetComponent<Animation>().Play();
        GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 4f;
        Invoke("wait", 2.5f);
    }

    /// <summary>
    /// Works like wait but also sets gamewin on every completion path. On the time-over path it
    /// forces time to true.
    /// </summary>
    public void complete()
    {

        if (GameManager.Instance.gameover == true || GameManager.Instance.time == true || GameManager.Instance.pause == true)
        {
            if (GameManager.Instance.check1 == 1)
            {
                GameManager.Instance.time = true;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                GameManager.Instance.check1 = 2;
                GameManager.Instance.gamewin = true;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
        }
        else
        {
            GameManager.Instance.gamewin = true;
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
}
