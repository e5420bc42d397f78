/*
 * Runs a carry-and-deliver mini game on the object that holds it. While that object overlaps a
 * trigger, a collider tagged Collect with a known name picks up one item, and a collider tagged
 * Drop with a known name delivers an item and counts the delivery in i. GameManager's level number
 * decides which names and which array slots apply: levels 4 to 9 use obj, obj1, stops and activ,
 * and levels 13 to 17 use obj11, obj12, stops1 and activ1. When i reaches a level's target, levels
 * 4 and 13 run fadeOut, lifterun and fadeIn to switch into the lift controls. The other levels
 * finish through wait, which opens the level-complete or time-over dialog. The done flag, set by
 * both paths, makes all later trigger calls return at once.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CnControls;
using UnityEngine.UI;

/// <summary>
/// Needs GameManager.Instance to exist. The inspector arrays must be filled up to the highest index
/// each handled level touches, such as stops[23] for level 9, stops1[16] for level 17 and
/// controls[13] for lifterun, or SetActive throws IndexOutOfRangeException.
/// </summary>
public class pickitem : MonoBehaviour
{
    /// <summary>
    /// Pickup objects placed in the scene for levels 4 to 9, in slots 0-4, 5-7, 8-13, 14-15, 16-18
    /// and 19-20 per level. Collecting an item hides its slot; for example level 5's Bc2 hides
    /// obj[6].
    /// </summary>
    public GameObject[] obj;
    /// <summary>
    /// Carried versions of the items for levels 4 to 9, shown from pickup until delivery. Some
    /// items share one slot; for example level 6's L2 to L5 all show obj1[9].
    /// </summary>
    public GameObject[] obj1;
    /// <summary>
    /// Objects shown while an item is carried and hidden again at its drop point. They are indexed
    /// per level: 0-4 for level 4, 8-10 for level 5, 11-16 for level 6, 17-18 for level 7, 19-21
    /// for level 8 and 22-23 for level 9. Slots 5-7 are switched by lifterun for level 4.
    /// </summary>
    public GameObject[] stops;
    /// <summary>
    /// Objects turned on when a delivery lands, one per drop point. The slots run from 0-4 for
    /// level 4 up to 19-20 for level 9.
    /// </summary>
    public GameObject[] activ;
    /// <summary>
    /// Control objects used by the win and lift code. Slot 4 is hidden on every completion; slots
    /// 0-3 are rescaled and slots 5-13 are shown by lifterun.
    /// </summary>
    public GameObject[] controls;
    /// <summary>
    /// Pickup objects for levels 13 to 17, the counterpart of obj: slots 0-4 for level 13, 5-7 for
    /// level 14, 8-9 for level 15, 10-11 for level 16 and 12-13 for level 17.
    /// </summary>
    public GameObject[] obj11; 
	/// <summary>
	/// Carried versions of the items for levels 13 to 17, the counterpart of obj1.
	/// </summary>
	public GameObject[] obj12; 
	/// <summary>
	/// Carry markers for levels 13 to 17: slots 0-4 for level 13, 8-10 for level 14, 11-12 for
	/// level 15, 13-14 for level 16 and 15-16 for level 17. Slots 5-7 are switched by lifterun for
	/// level 13.
	/// </summary>
	public GameObject[] stops1;
	/// <summary>
	/// Delivery objects for levels 13 to 17, the counterpart of activ. Level 16 uses slots 10-13:
	/// each of its drops shows one object and hides another.
	/// </summary>
	public GameObject[] activ1;
    /// <summary>
    /// True while an item is carried. Every Collect branch requires it to be false, so only one
    /// item is held at a time, and every Drop branch clears it.
    /// </summary>
    bool check;
    /// <summary>
    /// Overlay whose UI Image alpha fadeOut raises and fadeIn lowers. It must carry an Image
    /// component, because both coroutines call GetComponent&lt;Image&gt;() on it.
    /// </summary>
    public GameObject fadeImg;
    /// <summary>
    /// Alpha reached by fadeOut, which adds 0.5 per step. From the default of 0 it goes to 0.5 and
    /// then 1.0, so the fade-out takes two steps.
    /// </summary>
    public float tranparancy;
    /// <summary>
    /// Alpha used by fadeIn, which subtracts 0.5 per step. From 1 it goes to 0.5 and then 0, so the
    /// fade-in also takes two steps.
    /// </summary>
    public float tranparancy1 = 1;
    /// <summary>
    /// Number of deliveries made so far. It is never reset in this class, and each completion check
    /// compares it for exact equality with that level's target.
    /// </summary>
    int i;
    /// <summary>
    /// Set by fadeOut and wait once the level's target is reached, so the completion runs once.
    /// </summary>
    bool done;
    GameWin gamewin;
 
    void Start()
    {
    }

    void Update()
    {

    }
    /// <summary>
    /// Unity calls this on every physics step while another collider stays inside the trigger, so
    /// one overlap can run a branch many times. Collect branches act only while nothing is carried.
    /// Drop branches have no such test, so they run on every call made inside a matching drop zone.
    /// Names must match exactly, and the tag is compared as a string.
    /// </summary>
    public void OnTriggerStay(Collider col)
    {
        // Returning before the level branches also keeps i and the carried state from changing
        // after the level has finished.
        if (done)
        {
            return;
        }
        // Level 4: items I1-I5 go to drop points C1-C5, and slot k of obj, obj1, stops and activ
        // serves item k+1. For example, picking up I3 hides obj[2] and shows obj1[2] and stops[2].
        if (GameManager.Instance.i_CurrentLevel == 4)
        {
            if ((col.gameObject.name == "I1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[0].SetActive(false);
                obj1[0].SetActive(true);
                stops[0].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "I2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[1].SetActive(false);
                obj1[1].SetActive(true);
                stops[1].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "I3") && col.gameObject.tag == "Collect" && !check)
            {
                obj[2].SetActive(false);
                obj1[2].SetActive(true);
                stops[2].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "I4") && col.gameObject.tag == "Collect" && !check)
            {
                obj[3].SetActive(false);
                obj1[3].SetActive(true);
                stops[3].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "I5") && col.gameObject.tag == "Collect" && !check)
            {
                obj[4].SetActive(false);
                obj1[4].SetActive(true);
                stops[4].SetActive(true);
                check = true;
            }
            // A delivery is matched only by the drop point's name, not by which item is carried.
            // Entering C4 counts one delivery and clears check even if I2 was the item picked up.
            if ((col.gameObject.name == "C1") && col.gameObject.tag == "Drop")
            {
                // Each increment here moves level 4 toward its completion check below, which fires
                // at exactly 5.
                i++;
                stops[0].SetActive(false);
                obj1[0].SetActive(false);
                check = false;
                activ[0].SetActive(true);
            }
            else if ((col.gameObject.name == "C2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[1].SetActive(false);
                obj1[1].SetActive(false);
                check = false;
                activ[1].SetActive(true);
            }
            else if ((col.gameObject.name == "C3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[2].SetActive(false);
                obj1[2].SetActive(false);
                check = false;
                activ[2].SetActive(true);
            }
            else if ((col.gameObject.name == "C4") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[3].SetActive(false);
                obj1[3].SetActive(false);
                check = false;
                activ[3].SetActive(true);
            }
            else if ((col.gameObject.name == "C5") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[4].SetActive(false);
                obj1[4].SetActive(false);
                check = false;
                activ[4].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 13)
        {
            if ((col.gameObject.name == "A1") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[0].SetActive(false);
                obj12[0].SetActive(true);
                stops1[0].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "A2") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[1].SetActive(false);
                obj12[1].SetActive(true);
                stops1[1].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "A3") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[2].SetActive(false);
                obj12[2].SetActive(true);
                stops1[2].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "A4") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[3].SetActive(false);
                obj12[3].SetActive(true);
                stops1[3].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "A5") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[4].SetActive(false);
                obj12[4].SetActive(true);
                stops1[4].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "BB1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[0].SetActive(false);
                obj12[0].SetActive(false);
                check = false;
                activ1[0].SetActive(true);
            }
            else if ((col.gameObject.name == "BB2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[1].SetActive(false);
                obj12[1].SetActive(false);
                check = false;
                activ1[1].SetActive(true);
            }
            else if ((col.gameObject.name == "BB3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[2].SetActive(false);
                obj12[2].SetActive(false);
                check = false;
                activ1[2].SetActive(true);
            }
            else if ((col.gameObject.name == "BB4") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[3].SetActive(false);
                obj12[3].SetActive(false);
                check = false;
                activ1[3].SetActive(true);
            }
            else if ((col.gameObject.name == "BB5") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[4].SetActive(false);
                obj12[4].SetActive(false);
                check = false;
                activ1[4].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 5)
        {
            if ((col.gameObject.name == "Bc1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[5].SetActive(false);
                obj1[5].SetActive(true);
                stops[8].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "Bc2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[6].SetActive(false);
                obj1[6].SetActive(true);
                stops[9].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "Bc3") && col.gameObject.tag == "Collect" && !check)
            {
                obj[7].SetActive(false);
                obj1[7].SetActive(true);
                stops[10].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "B1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[8].SetActive(false);
                obj1[5].SetActive(false);
                check = false;
                activ[5].SetActive(true);
            }
            else if ((col.gameObject.name == "B2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[9].SetActive(false);
                obj1[6].SetActive(false);
                check = false;
                activ[6].SetActive(true);
            }
            else if ((col.gameObject.name == "B3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[10].SetActive(false);
                obj1[7].SetActive(false);
                check = false;
                activ[7].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 14)
        {
            if ((col.gameObject.name == "PP1") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[5].SetActive(false);
                obj12[5].SetActive(true);
                stops1[8].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "PP2") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[6].SetActive(false);
                obj12[5].SetActive(true);
                stops1[9].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "PP3") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[7].SetActive(false);
                obj12[6].SetActive(true);
                stops1[10].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "PD1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[8].SetActive(false);
                obj12[5].SetActive(false);
                check = false;
                activ1[5].SetActive(true);
            }
            else if ((col.gameObject.name == "PD2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[9].SetActive(false);
                obj12[5].SetActive(false);
                check = false;
                activ1[6].SetActive(true);
            }
            else if ((col.gameObject.name == "PD3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[10].SetActive(false);
                obj12[6].SetActive(false);
                check = false;
                activ1[7].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 6)
        {
            if ((col.gameObject.name == "L1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[8].SetActive(false);
                obj1[8].SetActive(true);
                stops[11].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "L2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[9].SetActive(false);
                obj1[9].SetActive(true);
                stops[12].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "L3") && col.gameObject.tag == "Collect" && !check)
            {
                obj[10].SetActive(false);
                obj1[9].SetActive(true);
                stops[13].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "L4") && col.gameObject.tag == "Collect" && !check)
            {
                obj[11].SetActive(false);
                obj1[9].SetActive(true);
                stops[14].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "L5") && col.gameObject.tag == "Collect" && !check)
            {
                obj[12].SetActive(false);
                obj1[9].SetActive(true);
                stops[15].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "L6") && col.gameObject.tag == "Collect" && !check)
            {
                obj[13].SetActive(false);
                obj1[10].SetActive(true);
                stops[16].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "Ld1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[11].SetActive(false);
                obj1[8].SetActive(false);
                check = false;
                activ[8].SetActive(true);
            }
            else if ((col.gameObject.name == "Ld2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[12].SetActive(false);
                obj1[9].SetActive(false);
                check = false;
                activ[9].SetActive(true);
            }
            else if ((col.gameObject.name == "Ld3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[13].SetActive(false);
                obj1[9].SetActive(false);
                check = false;
                activ[10].SetActive(true);
            }
            else if ((col.gameObject.name == "Ld4") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[14].SetActive(false);
                obj1[9].SetActive(false);
                check = false;
                activ[11].SetActive(true);
            }
            else if ((col.gameObject.name == "Ld5") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[15].SetActive(false);
                obj1[9].SetActive(false);
                check = false;
                activ[12].SetActive(true);
            }
            else if ((col.gameObject.name == "Ld6") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[16].SetActive(false);
                obj1[10].SetActive(false);
                check = false;
                activ[13].SetActive(true);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 7)
        {
            if ((col.gameObject.name == "P1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[14].SetActive(false);
                obj1[3].SetActive(true);
                stops[17].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "P2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[15].SetActive(false);
                obj1[11].SetActive(true);
                stops[18].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "Pd1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[17].SetActive(false);
                // A delivery at Pd1 also shows obj[15] again, which is the scene pickup that P2's
                // collect branch hides.
                obj[15].SetActive(true);
                obj1[3].SetActive(false);
                check = false;
                activ[14].SetActive(true);
            }
            else if ((col.gameObject.name == "Pd2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[18].SetActive(false);
                obj1[11].SetActive(false);
                check = false;
                activ[15].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 15)
        {
            if ((col.gameObject.name == "PN1") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[8].SetActive(false);
                obj12[7].SetActive(true);
                stops1[11].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "PN2") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[9].SetActive(false);
                obj12[7].SetActive(true);
                stops1[12].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "DN1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[11].SetActive(false);
                obj12[7].SetActive(false);
                check = false;
                activ1[8].SetActive(true);
            }
            else if ((col.gameObject.name == "DN2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[12].SetActive(false);
                obj12[7].SetActive(false);
                check = false;
                activ1[9].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 16)
        {
            if ((col.gameObject.name == "CHB1") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[10].SetActive(false);
                obj12[8].SetActive(true);
                stops1[13].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "CHB2") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[11].SetActive(false);
                obj12[8].SetActive(true);
                stops1[14].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "Chd1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[13].SetActive(false);
                obj12[8].SetActive(false);
                check = false;
                activ1[12].SetActive(false);
                activ1[10].SetActive(true);
            }
            else if ((col.gameObject.name == "Chd2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[14].SetActive(false);
                obj12[8].SetActive(false);
                check = false;
                activ1[13].SetActive(false);
                activ1[11].SetActive(true);
            }
            
        }
        else if (GameManager.Instance.i_CurrentLevel == 17)
        {
            if ((col.gameObject.name == "SS1") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[12].SetActive(false);
                obj12[9].SetActive(true);
                stops1[15].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "SS2") && col.gameObject.tag == "Collect" && !check)
            {
                obj11[13].SetActive(false);
                obj12[0].SetActive(true);
                stops1[16].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "ssd1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[15].SetActive(false);
                obj12[9].SetActive(false);
                check = false;
                activ1[14].SetActive(true);
            }
            else if ((col.gameObject.name == "ssd2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops1[16].SetActive(false);
                obj12[0].SetActive(false);
                check = false;
                activ1[15].SetActive(true);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 8)
        {
            if ((col.gameObject.name == "R1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[16].SetActive(false);
                obj1[4].SetActive(true);
                stops[19].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "R2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[17].SetActive(false);
                obj1[12].SetActive(true);
                stops[20].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "R3") && col.gameObject.tag == "Collect" && !check)
            {
                obj[18].SetActive(false);
                obj1[13].SetActive(true);
                stops[21].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "Rd1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[19].SetActive(false);
                obj1[4].SetActive(false);
                check = false;
                activ[16].SetActive(true);
            }
            else if ((col.gameObject.name == "Rd2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[20].SetActive(false);
                obj1[12].SetActive(false);
                check = false;
                activ[17].SetActive(true);
            }
            else if ((col.gameObject.name == "Rd3") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[21].SetActive(false);
                obj1[13].SetActive(false);
                check = false;
                activ[18].SetActive(true);
            }
        }
        else if (GameManager.Instance.i_CurrentLevel == 9)
        {
            if ((col.gameObject.name == "S1") && col.gameObject.tag == "Collect" && !check)
            {
                obj[19].SetActive(false);
                obj1[14].SetActive(true);
                stops[22].SetActive(true);
                check = true;
            }
            else if ((col.gameObject.name == "S2") && col.gameObject.tag == "Collect" && !check)
            {
                obj[20].SetActive(false);
                obj1[0].SetActive(true);
                stops[23].SetActive(true);
                check = true;
            }
            if ((col.gameObject.name == "Sd1") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[22].SetActive(false);
                obj1[14].SetActive(false);
                check = false;
                activ[19].SetActive(true);
            }
            else if ((col.gameObject.name == "Sd2") && col.gameObject.tag == "Drop")
            {
                i++;
                stops[23].SetActive(false);
                obj1[0].SetActive(false);
                check = false;
                activ[20].SetActive(true);
            }
        }

        // The completion checks run on every OnTriggerStay call until fadeOut or wait sets done.
        // Levels 4 and 13 need five deliveries and then fade into the lift sequence, but only while
        // the game is not over, the time is not up and the game is not paused.
        if ((i == 5) && GameManager.Instance.i_CurrentLevel == 4)
        {
            if (!GameManager.Instance.gameover && !GameManager.Instance.timeover && !GameManager.Instance.pause)
            {
                // Starting a coroutine runs fadeOut up to its first yield at once, so done is
                // already true when StartCoroutine returns. If gameover, timeover or pause is set,
                // no fade starts and done stays false, so the check repeats on later calls while
                // the contact lasts.
                StartCoroutine(fadeOut());
            }
        }
        if ((i == 5) && GameManager.Instance.i_CurrentLevel == 13)
        {
            if (!GameManager.Instance.gameover && !GameManager.Instance.timeover && !GameManager.Instance.pause)
            {
                StartCoroutine(fadeOut());
            }
        }
        // Level 5's target of 3 matches its three drop points. Unlike levels 4 and 13, this path
        // does not look at gameover, timeover or pause; wait makes that choice.
        if ((i == 3) && GameManager.Instance.i_CurrentLevel == 5)
        {

            
            // The win adds 5 seconds to the timer as bonus time and hides controls[4], once.
            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            // wait opens the dialog within this same call, so gamewin and the timer are already
            // updated when it does.
            wait();
        }
        // Level 14 also has three drop points, so its target is 3 and its win steps match level
        // 5's.
        if ((i == 3) && GameManager.Instance.i_CurrentLevel == 14)
        {

            
            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        // Levels 15, 16 and 17 each have two drop points, so their target is 2.
        if ((i == 2) && GameManager.Instance.i_CurrentLevel == 15)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        if ((i == 2) && GameManager.Instance.i_CurrentLevel == 16)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        if ((i == 2) && GameManager.Instance.i_CurrentLevel == 17)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        // Level 6 needs all six deliveries.
        if ((i == 6) && GameManager.Instance.i_CurrentLevel == 6)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        // Level 7 has two drop points.
        if ((i == 2) && GameManager.Instance.i_CurrentLevel == 7)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        // Level 8 has three drop points.
        if ((i == 3) && GameManager.Instance.i_CurrentLevel == 8)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
        // Level 9 has two drop points.
        if ((i == 2) && GameManager.Instance.i_CurrentLevel == 9)
        {


            GameManager.Instance.gamewin = true;
            GameManager.Instance.timer = GameManager.Instance.timer + 5f;
            controls[4].SetActive(false);
            wait();
        }
    }
    /// <summary>
    /// Raises the overlay's alpha by 0.5 every 0.1 seconds by starting a fresh copy of itself after
    /// each step instead of looping. With tranparancy starting at 0, it runs twice, at 0.5 and then
    /// 1.0. Once alpha reaches 1, it waits 0.2 seconds. It then switches levels 4 and 13 into the
    /// lift controls while the overlay is opaque, and hands off to fadeIn.
    /// </summary>
    public IEnumerator fadeOut()
    {
        done = true;
        // Game audio stays paused until fadeIn finishes for levels 4 and 13.
        AudioListener.pause = true;
        fadeImg.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        // Only the alpha of the Image's current color changes; its RGB values stay the same.
        Color colr = fadeImg.GetComponent<Image>().color;
        tranparancy = tranparancy + 0.5f;
        colr.a = tranparancy;
        fadeImg.GetComponent<Image>().color = colr;
        // The alpha read back from the Image decides between another step and the end of the
        // fade-out.
        if ((fadeImg.GetComponent<Image>().color.a < 1))
        {
            StartCoroutine(fadeOut());
        }
        else
        {
        yield return new WaitForSeconds(.2f);
            if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 13)
            {
                // Steering-wheel steering in the RCC settings is turned off before the lift
                // controls appear.
                RCC_Settings.instance.useSteeringWheelForSteering = false;
                // Setting GameManager's i to 1 makes lifterun show controls[5] instead of
                // controls[12].
                GameManager.Instance.i = 1;
                lifterun();
            }
            StartCoroutine(fadeIn());
            }
    }
    /// <summary>
    /// Lowers the overlay's alpha by 0.5 every 0.05 seconds, again by restarting itself; from
    /// tranparancy1 = 1 it takes two steps, to 0.5 and then 0. At the end it hides the overlay. For
    /// levels 4 and 13 it also restores the pause button, deactivates this object and resumes
    /// audio.
    /// </summary>
    IEnumerator fadeIn()
    {
        yield return new WaitForSeconds(.05f);
        Color colr = fadeImg.GetComponent<Image>().color;
        tranparancy1 = tranparancy1 - 0.5f;
        colr.a = tranparancy1;
        fadeImg.GetComponent<Image>().color = colr;
        if ((fadeImg.GetComponent<Image>().color.a > 0))
        {
            StartCoroutine(fadeIn());
        }
        else
        {
            // Both alphas are reset to their starting values of 0 and 1 only while GameManager's
            // FadeProcess is still false. Setting it to true stops the reset from repeating for as
            // long as it stays true.
            if (!GameManager.Instance.FadeProcess)
            {
                GameManager.Instance.FadeProcess = true;
                tranparancy = 0;
                tranparancy1 = 1;
            }
            fadeImg.SetActive(false);
            if (GameManager.Instance.i_CurrentLevel == 4 || GameManager.Instance.i_CurrentLevel == 13)
            {
                Debug.Log("bb");
                // GameObject.Find returns only an active object, so PauseBtn must be active here,
                // or GetComponent is called on null.
                GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
                // Deactivating this object ends its trigger calls. The next line still runs,
                // because the current coroutine step finishes before Unity stops the coroutine.
                gameObject.SetActive(false);
                AudioListener.pause = false;
            }
        }
    }
    /// <summary>
    /// Switches the controls into lift mode. It scales controls 0 and 1 to 1.25 and controls 2 and
    /// 3 to 1.5, hides controls[4], and shows controls 6-9 and 13. It also shows controls[5] when
    /// GameManager's i is 1, or controls[12] otherwise. For level 4 it shows controls[10], turns
    /// stops[5] off and turns stops[6] and [7] on; level 13 does the same with controls[11] and
    /// stops1.
    /// </summary>
    public void lifterun()
    {
        Debug.Log("mm");
        // Scales are set to fixed values, not multiplied, so repeated calls leave the same size.
        controls[0].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[1].transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
        controls[2].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        controls[3].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        controls[4].SetActive(false);
       if(GameManager.Instance.i == 1)
        {
            controls[5].SetActive(true);
        }
        else
        {
            controls[12].SetActive(true);
        }        
        controls[6].SetActive(true);
        controls[7].SetActive(true);
        controls[8].SetActive(true);
        controls[9].SetActive(true);
        controls[13].SetActive(true);
        if (GameManager.Instance.i_CurrentLevel == 4)
        {
            controls[10].SetActive(true);
            stops[5].SetActive(false);
            stops[6].SetActive(true);
            stops[7].SetActive(true);
        }
        else if (GameManager.Instance.i_CurrentLevel == 13)
        {
            controls[11].SetActive(true);
            stops1[5].SetActive(false);
            stops1[6].SetActive(true);
            stops1[7].SetActive(true);
        }
    }
    /// <summary>
    /// Ends a level that has no lift. It sets done, hides the timer and the pause button, and asks
    /// the GameController on GamePlay for a dialog. If gameover, time or pause is set, check1 == 1
    /// shows the time-over dialog, and any other check1 value becomes 2 before the level-complete
    /// dialog opens. Otherwise the level-complete dialog opens directly.
    /// </summary>
    public void wait()
    {
        done = true;
        // Each GameObject.Find needs an active object with exactly this name that carries the
        // requested component.
        GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
        if(GameManager.Instance.gameover||GameManager.Instance.time||GameManager.Instance.pause)
        {
            if (GameManager.Instance.check1 == 1)
            {
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowTimeOver();
            }
            else
            {
                GameManager.Instance.check1 = 2;
                GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
            }
            
        }
        else
        {
           
            GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
        }
    }
}
