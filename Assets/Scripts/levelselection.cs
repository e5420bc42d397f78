/*
 * Runs a twelve-level selection screen: Start reads per-level lock flags from PlayerPrefsX to show
 * the highest unlocked level's card and hide its padlocks, then next1, back1 and select move the
 * shown card while keeping `level` and the cursor `i` in step. Play hides the navigation buttons,
 * shows the loading panel, starts the fadeIn image chain and, a tenth of a second later, wait
 * stores `level` in GameManager and starts loading scene 2 asynchronously. Once that load exists,
 * Update draws its progress on a clipped sprite and slides `obj`. The enable and disable helpers
 * toggle the arrow buttons' tk2dButton components and visibility by cursor position.
 */
using UnityEngine;
using System.Collections;
public class levelselection : MonoBehaviour
{
    /// <summary>
    /// next and back are the arrow buttons; their scale is set instantly by the tweens in next1 and
    /// back1, and their tk2dButton components are switched off and on by nextfalse, backfalse,
    /// nexttrue and backtrue.
    /// </summary>
    public GameObject next;
    public GameObject back;
    /// <summary>
    /// The play button. next1 hides it when the card it moves to is locked, while back1, select and
    /// the wrap to level 1 show it again.
    /// </summary>
    public GameObject play1;
    /// <summary>
    /// Moved right along x from `posit` as the scene loads, reaching 6 units to the right at full
    /// progress.
    /// </summary>
    public GameObject obj;
        /// <summary>
        /// One card per level, indexed by level number minus one. The navigation code hides the
        /// current card and shows one other, so a single card is active at a time, and it reads
        /// indices 0 through 11.
        /// </summary>
        public GameObject[] levels;
    public GameObject[] leveimg;
    /// <summary>
    /// Cursor read by next1, back1, nexttrue and backtrue. It equals the level number for levels 1
    /// to 11 and is 0 for level 12, so stepping forward from 0 wraps to level 1.
    /// </summary>
    private int i = 1;
    /// <summary>
    /// Level number whose card is shown, so `levels[level - 1]` is the active card; wait copies it
    /// into GameManager.Instance.i_CurrentLevel.
    /// </summary>
    private int level = 1;
    /// <summary>
    /// The last pick accepted by select. It starts at 1 and is never changed by a locked pick.
    /// </summary>
    public int levelselect = 1;
    private int a;
    /// <summary>
    /// Padlock overlays, where locked[k] covers level k + 2. Level 1 has no entry, and Start reads
    /// indices 0 through 10.
    /// </summary>
    public GameObject[] locked;
    public GameObject loading;
    public GameObject bg;
    public GameObject sele;
    /// <summary>
    /// Its tk2dClippedSprite clip rectangle is widened by Update to show loading progress.
    /// </summary>
    public GameObject filling;
    /// <summary>
    /// Null until wait assigns it, which is why Update reads it only after `isok` is set.
    /// </summary>
    public AsyncOperation bar;
    /// <summary>
    /// Set only by wait, after `bar` exists. It tells Update to start drawing progress.
    /// </summary>
    private bool isok;
    /// <summary>
    /// Starting position of `obj`, taken once in Start so every progress offset is measured from a
    /// fixed origin instead of accumulating.
    /// </summary>
    private Vector3 posit;
    /// <summary>
    /// Images switched on in order by fadeIn; entries 0 through 35 are read.
    /// </summary>
    public GameObject[] loadingimage;
    /// <summary>
    /// One-based number of the next loadingimage entry that fadeIn shows. It runs 1 to 36 and then
    /// goes back to 1.
    /// </summary>
    private int load =1;
    /// <summary>
    /// The lock checks below run from level 2 to level 12 and each is independent, so the last
    /// unlocked level in that order wins. For example, if only LEVEL_2 and LEVEL_3 read false,
    /// locked[0] and locked[1] are hidden, levels[2] is shown, and i and level are both 3. If every
    /// flag reads true, i and level stay 1 and levels[0] keeps whatever active state the scene gave
    /// it.
    /// </summary>
    void Start() {
        posit = obj.transform.position;
        load = 1;
        // The loading panel stays hidden until Play turns it on.
        loading.SetActive(false);
        isok = false;

        // Clears any global AudioListener pause, so sound plays on this screen even if a pause was
        // left set before it loaded.
        AudioListener.pause = false;
        // Each unlocked block hides the cards below it and shows its own. A later unlocked block
        // therefore hides whatever an earlier block showed, which leaves only one card active.
        if (!PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
        {
            locked [0].SetActive (false);
            i = 2;
            level = 2;
            levels [0].SetActive (false);
            levels [1].SetActive (true);
        }
        if (!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
        {
            locked [1].SetActive (false);
            i = 3;
            level = 3;
            levels [0].SetActive (false);
            levels [1].SetActive (false);
            levels [2].SetActive (true);
        }
        if (!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
        {
            i = 4;
            locked [2].SetActive (false);
            levels [0].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [3].SetActive (true);
            level = 4;
        }
        if (!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
        {
            i = 5;
            locked [3].SetActive (false);
            levels [0].SetActive (false);
            levels [3].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [4].SetActive (true);
            level = 5;
        }
        if (!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
        {
            locked [4].SetActive (false);
            levels [4].SetActive (false);
            levels [3].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [0].SetActive (false);
            levels [5].SetActive (true);
            i = 6;
            level = 6;
        }
        if (!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
        {
            locked [5].SetActive (false);
            level = 7;
            i = 7;
            levels [5].SetActive (false);
            levels [4].SetActive (false);
            levels [3].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [0].SetActive (false);
            levels [6].SetActive (true);
        }
        if (!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
        {
            locked [6].SetActive (false);
            level = 8;
            i = 8;
            levels [6].SetActive (false);
            levels [5].SetActive (false);
            levels [4].SetActive (false);
            levels [3].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [0].SetActive (false);
            levels [7].SetActive (true);
        }
        if (!PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
        {
            locked [7].SetActive (false);
            level = 9;
            i = 9;
            levels[7].SetActive (false);
            levels[6].SetActive (false);
            levels [5].SetActive (false);
            levels [4].SetActive (false);
            levels [3].SetActive (false);
            levels [2].SetActive (false);
            levels [1].SetActive (false);
            levels [0].SetActive (false);
            levels [8].SetActive (true);
                            
        }
        if (!PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
        {
            locked[8].SetActive(false);
            level = 10;
            i = 10;
            levels[8].SetActive(false);
            levels[7].SetActive(false);
            levels[6].SetActive(false);
            levels[5].SetActive(false);
            levels[4].SetActive(false);
            levels[3].SetActive(false);
            levels[2].SetActive(false);
            levels[1].SetActive(false);
            levels[0].SetActive(false);
            levels[9].SetActive(true);

        }
        if (!PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
        {
            locked[9].SetActive(false);
            level = 11;
            i = 11;
            levels [9].SetActive (false);
            levels[8].SetActive(false);
            levels[7].SetActive(false);
            levels[6].SetActive(false);
            levels[5].SetActive(false);
            levels[4].SetActive(false);
            levels[3].SetActive(false);
            levels[2].SetActive(false);
            levels[1].SetActive(false);
            levels[0].SetActive(false);
            levels[10].SetActive(true);
        }
        if (!PlayerPrefsX.GetBool("LEVEL_12_LOCKED"))
        {
            locked[10].SetActive(false);
            level = 12;
            // Level 12 puts the cursor at 0 instead of 12, which matches the convention next1 and
            // back1 use for the last card.
            i = 0;
            levels[10].SetActive(false);
            levels[9].SetActive(false);
            levels[8].SetActive(false);
            levels[7].SetActive(false);
            levels[6].SetActive(false);
            levels[5].SetActive(false);
            levels[4].SetActive(false);
            levels[3].SetActive(false);
            levels[2].SetActive(false);
            levels[1].SetActive(false);
            levels[0].SetActive(false);
            levels[11].SetActive(true);
        }

    }
    /// <summary>
    /// Nothing is drawn until wait sets `isok`. After that, each frame maps the load's progress
    /// onto the clip width and onto the x offset of `obj`.
    /// </summary>
    void Update() {
        // Landscape-left orientation is assigned again on every frame, not only once.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (isok == true)
        {
            // When the load is done, the clip is forced to full width. `obj` keeps the last
            // position set while loading.
            if(bar.isDone){
            filling.GetComponent<tk2dClippedSprite>().ClipRect = new UnityEngine.Rect(0.0f, 0.0f,1f, 1f);
            }
            else
            {
                // The clip width equals progress. For example, at 0.5 the left half of the sprite
                // shows and `obj` sits 3 units (6 × 0.5) right of `posit`.
                filling.GetComponent<tk2dClippedSprite>().ClipRect = new UnityEngine.Rect(0.0f, 0.0f, bar.progress, 1f);
                obj.transform.position = new Vector3(posit.x+(6f * bar.progress),posit.y,posit.z);
            }
        }
    }
    /// <summary>
    /// Scales the background up and resets play1's scale, then loads build scene 0 straight away.
    /// </summary>
    public void backlevl()
    {
        iTween.ScaleTo(bg, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.25f, "islocal", true));
        iTween.ScaleTo(play1, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
        Application.LoadLevel(0);
    }
    public void starting()
    {
        
    }
    /// <summary>
    /// Shows the loadingimage entries one per pass. Each pass yields once, activates entry load −
    /// 1, advances `load` and starts a fresh copy of itself instead of looping. The chain has no
    /// exit branch, so it keeps running until this object is destroyed when the scene changes.
    /// </summary>
    IEnumerator fadeIn()
    {

        // The zero-second wait makes every pass yield once before it acts, so the 36 images are
        // switched on over successive passes and not all in one call.
        yield return new WaitForSeconds(0f);
        if (load == 1)
        {
            Debug.Log("njdnfj");
            loadingimage[0].SetActive(true);
            load = 2;
            StartCoroutine(fadeIn());

        }
        else if (load == 2)
        {
            loadingimage[1].SetActive(true);
            load = 3;
            StartCoroutine(fadeIn());

        }
        else if (load == 3)
        {
            loadingimage[2].SetActive(true);
            load = 4;
            StartCoroutine(fadeIn());

        }
        else if (load == 4)
        {
            loadingimage[3].SetActive(true);
            load = 5;
            StartCoroutine(fadeIn());

        }
        else if (load == 5)
        {
            loadingimage[4].SetActive(true);
            load = 6;
            StartCoroutine(fadeIn());

        }
        else if (load == 6)
        {
            loadingimage[5].SetActive(true);
            load = 7;
            StartCoroutine(fadeIn());

        }
        else if (load == 7)
        {
            loadingimage[6].SetActive(true);
            load = 8;
            StartCoroutine(fadeIn());

        }
        else if (load == 8)
        {
            loadingimage[7].SetActive(true);
            load = 9;
            StartCoroutine(fadeIn());

        }
        else if (load == 9)
        {
            loadingimage[8].SetActive(true);
            load = 10;
            StartCoroutine(fadeIn());

        }
        else if (load == 10)
        {
            loadingimage[9].SetActive(true);
            load = 11;
            StartCoroutine(fadeIn());

        }
        else if (load == 11)
        {
            loadingimage[10].SetActive(true);
            load = 12;
            StartCoroutine(fadeIn());

        }
        else if (load == 12)
        {
            loadingimage[11].SetActive(true);
            load = 13;
            StartCoroutine(fadeIn());

        }

        else if (load == 13)
        {
            loadingimage[12].SetActive(true);
            load = 14;
            StartCoroutine(fadeIn());

        }
        else if (load == 14)
        {
            loadingimage[13].SetActive(true);
            load = 15;
            StartCoroutine(fadeIn());

        }
        else if (load == 15)
        {
            loadingimage[14].SetActive(true);
            load = 16;
            StartCoroutine(fadeIn());

        }
        else if (load == 16)
        {
            loadingimage[15].SetActive(true);
            load = 17;
            StartCoroutine(fadeIn());

        }
        else if (load == 17)
        {
            loadingimage[16].SetActive(true);
            load = 18;
            StartCoroutine(fadeIn());

        }
        else if (load == 18)
        {
            loadingimage[17].SetActive(true);
            load = 19;
            StartCoroutine(fadeIn());

        }
        else if (load == 19)
        {
            loadingimage[18].SetActive(true);
            load = 20;
            StartCoroutine(fadeIn());

        }
        else if (load == 20)
        {
            loadingimage[19].SetActive(true);
            load = 21;
            StartCoroutine(fadeIn());

        }
        else if (load == 21)
        {
            loadingimage[20].SetActive(true);
            load = 22;
            StartCoroutine(fadeIn());

        }
        else if (load == 22)
        {
            loadingimage[21].SetActive(true);
            load = 23;
            StartCoroutine(fadeIn());

        }
        else if (load == 23)
        {
            loadingimage[22].SetActive(true);
            load = 24;
            StartCoroutine(fadeIn());

        }
        else if (load == 24)
        {
            loadingimage[23].SetActive(true);
            load = 25;
            StartCoroutine(fadeIn());

        }
        else if (load == 25)
        {
            loadingimage[24].SetActive(true);
            load = 26;
            StartCoroutine(fadeIn());

        }
        else if (load == 26)
        {
            loadingimage[25].SetActive(true);
            load = 27;
            StartCoroutine(fadeIn());

        }
        else if (load == 27)
        {
            loadingimage[26].SetActive(true);
            load = 28;
            StartCoroutine(fadeIn());

        }
        else if (load == 28)
        {
            loadingimage[27].SetActive(true);
            load = 29;
            StartCoroutine(fadeIn());

        }
        else if (load == 29)
        {
            loadingimage[28].SetActive(true);
            load = 30;
            StartCoroutine(fadeIn());

        }
        else if (load == 30)
        {
            loadingimage[29].SetActive(true);
            load = 31;
            StartCoroutine(fadeIn());

        }
        else if (load == 31)
        {
            loadingimage[30].SetActive(true);
            load = 32;
            StartCoroutine(fadeIn());
        }


        else if (load == 32)
        {
            loadingimage[31].SetActive(true);
            load = 33;
            StartCoroutine(fadeIn());

        }
        else if (load == 33)
        {
            loadingimage[32].SetActive(true);
            load = 34;
            StartCoroutine(fadeIn());

        }
        else if (load == 34)
        {
            loadingimage[33].SetActive(true);
            load = 35;
            StartCoroutine(fadeIn());

        }
        else if (load == 35)
        {
            loadingimage[34].SetActive(true);
            load = 36;
            StartCoroutine(fadeIn());

        }
        else if (load == 36)
        {
            loadingimage[35].SetActive(true);
            // After entry 35 the counter returns to 1, so later passes re-activate images that are
            // already active.
            load = 1;
            StartCoroutine(fadeIn());

        }
    }


    /// <summary>
    /// Hides the navigation buttons and shows the loading panel with its image chain. It then
    /// delays the actual scene load through Invoke so wait runs 0.1 s later.
    /// </summary>
    public void Play()
    {
        iTween.ScaleTo(play1, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
        iTween.ScaleTo(next, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
        iTween.ScaleTo(back, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0f, "islocal", true));
        // This logs the stored level before wait overwrites it, so it prints the previous value,
        // not the level being launched.
        Debug.Log(GameManager.Instance.i_CurrentLevel);
        loading.SetActive(true);
        StartCoroutine(fadeIn());
        play1.SetActive(false);
        next.SetActive(false);
        back.SetActive(false);
        // The name passed to Invoke must match the wait method below exactly, because it is looked
        // up by string.
        Invoke("wait", 0.1f);


    }
    /// <summary>
    /// Direct pick by level number. Only an unlocked pNum changes levelselect, so a locked pick
    /// leaves the previous selection in place.
    /// </summary>
    public void select(int pNum)
    {
        // The key is built from the number. For example, select(7) reads "LEVEL_7_LOCKED".
        if (PlayerPrefsX.GetBool("LEVEL_" + pNum + "_LOCKED"))
        {

        }
        else {
            levelselect = pNum;
        }

        // play1 is shown whether or not this pick was accepted.
        play1.SetActive(true);
        // The branches swap the shown card, levels[level-1], for levels[levelselect-1].
        if (levelselect == 1)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            // If levelselect already equals level, the same card is hidden and then shown again.
            // The net effect is no change.
            levels[level - 1].SetActive(false);
            levels[0].SetActive(true);
        }
        else if (levelselect == 2)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[1].SetActive(true);
        }
        else if (levelselect == 3)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[2].SetActive(true);
        }
        else if (levelselect == 4)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[3].SetActive(true);
        }
        else if (levelselect == 5)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[4].SetActive(true);
        }
        else if (levelselect == 6)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[5].SetActive(true);
        }
        else if (levelselect == 7)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[6].SetActive(true);
        }
        else if (levelselect == 8)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[7].SetActive(true);
        }
        else if (levelselect == 9)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[8].SetActive(true);
        }
        else if (levelselect == 10)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[9].SetActive(true);
        }
        else if (levelselect == 11)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[10].SetActive(true);

        }
        else if (levelselect == 12)
        {
            iTween.ScaleTo(next, iTween.Hash("x", 1.15f, "y", 1.15f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
            levels[level - 1].SetActive(false);
            levels[11].SetActive(true);
            // On the last level the forward arrow is hidden and its scale reset to 1, so it does
            // not stay enlarged when shown again.
            next.SetActive(false);
            iTween.ScaleTo(next, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
        }
        // The picked level is the one shown and the one wait hands to the game scene; i is 0 for
        // level 12, as next1 and back1 expect.
        level = levelselect;
        // For example, a pick of 7 gives i = 7, while a pick of 12 gives i = 0.
        i = levelselect % 12;


    }
    /// <summary>
    /// Invoked by Play. It passes `level` to GameManager, starts the async load of build scene 2,
    /// and only then sets `isok`, so Update never reads a null `bar`. The interstitial call runs
    /// after the load has started.
    /// </summary>
    void wait()
    {
        GameManager.Instance.i_CurrentLevel = level;
        bar = Application.LoadLevelAsync(2);
        isok=true;

        TsAdsManager.ShowAdmobInterstitial();
    }
   
    /// <summary>
    /// Steps forward one card, hiding levels[i - 1] and showing the next. For example, with i = 4
    /// (level 4 shown), it hides levels[3], shows levels[4], and sets i and level to 5. Reaching a
    /// locked level only hides play1; moving on to an unlocked one does not show it again. The one
    /// exception is the wrap from level 12 to level 1.
    /// </summary>
    public void next1()
    {
        iTween.ScaleTo(next, iTween.Hash("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
        iTween.ScaleTo(back, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
        // Wrapping to level 1 re-enables play1, since level 1 is never locked.
        if (i == 0)
        {
            levels[11].SetActive(false);
            levels[0].SetActive(true);
            play1.SetActive(true);

            i = 1;
            level = 1;




        }
        else if (i == 1)
        {
            // The cursor and level move together, so the card shown is always levels[level - 1].
            level = 2;
            i = 2;
            levels[0].SetActive(false);
            levels[1].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
            {
                play1.SetActive(false);
            }
            a++;

        }
        else if (i == 2)
        {
            i = 3;
            level = 3;
            levels[1].SetActive(false);
            levels[2].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
            {
                play1.SetActive(false);
            }
            a++;
        }
        else if (i == 3)
        {


            i = 4;
            level = 4;
            levels[2].SetActive(false);
            levels[3].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
            {

                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 4)
        {
            level = 5;
            i = 5;
            levels[3].SetActive(false);
            levels[4].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
            {
                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 5)
        {

            level = 6;
            i = 6;
            levels[4].SetActive(false);
            levels[5].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
            {
                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 6)
        {

            level = 7;
            i = 7;
            levels[5].SetActive(false);
            levels[6].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
            {

                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 7)
        {
            level = 8;
            i = 8;
            levels[6].SetActive(false);
            levels[7].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
            {
                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 8)
        {

            level = 9;
            i = 9;
            levels[7].SetActive(false);
            levels[8].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
            {

                play1.SetActive(false);
            }

            a++;
        }
        else if (i == 9)
        {
            level = 10;
            i = 10;
            levels[8].SetActive(false);
            levels[9].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
            {
                play1.SetActive(false);
            }

            a++;

        }
        else if (i == 10)
        {

            level = 11;
            i = 11;
            levels[9].SetActive(false);
            levels[10].SetActive(true);
            if (PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
            {
                play1.SetActive(false);
            }
            a++;

        }
        else if (i == 11)
        {
            // Stepping from level 11 to level 12 sets the cursor to 0, so the next call takes the
            // wrap branch above.
            level = 12;
            i = 0;
            levels[10].SetActive(false);
            levels[11].SetActive(true);

            if (PlayerPrefsX.GetBool("LEVEL_12_LOCKED"))
            {

                play1.SetActive(false);


            }
            a++;

        }
    }

    /// <summary>
    /// Reactivates both arrow buttons.
    /// </summary>
    public void stop()
    {
        next.SetActive(true);
        back.SetActive(true);
    }
    /// <summary>
    /// Reactivates only the forward arrow.
    /// </summary>
    public void stop1()
    {
        next.SetActive(true);
    }
    /// <summary>
    /// Reactivates only the back arrow.
    /// </summary>
    public void stop2()
    {
        back.SetActive(true);
    }
    /// <summary>
    /// Steps back one card and shows play1 again when the card reached is unlocked. For example,
    /// with i = 6 it hides levels[5], shows levels[4], and sets i and level to 5. From level 1 (i =
    /// 1) it leaves the screen by loading build scene 0 instead of wrapping to level 12.
    /// </summary>
    public void back1()
    {
        iTween.ScaleTo(next, iTween.Hash("x", 1f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));
        iTween.ScaleTo(back, iTween.Hash("x", 1.05f, "y", 1.05f, "easeType", iTween.EaseType.linear, "time", 0f, "islocal", true));

        // These two branches set only `level`, with no card swap. The navigation shown here never
        // sets i to 13 or 14.
        if (i == 14)
        {

            level = 14;
        }
        else if (i == 13)
        {
            level = 13;

        }
        else if (level == 12 && i == 0)
        {
            level = 11;
            i = 11;
            levels[11].SetActive(false);
            levels[10].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_11_LOCKED"))
            {
                play1.SetActive(true);
            }
        }
        else if (i == 11)
        {
            level = 10;
            i = 10;
            levels[10].SetActive(false);
            levels[9].SetActive(true);

            if (!PlayerPrefsX.GetBool("LEVEL_10_LOCKED"))
            {
                play1.SetActive(true);
            }
        }
        else if (i == 10)
        {
            level = 9;
            i = 9;
            levels[9].SetActive(false);
            levels[8].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_9_LOCKED"))
            {
                play1.SetActive(true);
            }


        }
        else if (i == 9)
        {
            i = 8;
            level = 8;
            levels[8].SetActive(false);
            levels[7].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_8_LOCKED"))
            {
                play1.SetActive(true);
            }


        }
        else if (i == 8)
        {
            i = 7;
            level = 7;
            levels[7].SetActive(false);
            levels[6].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_7_LOCKED"))
            {
                play1.SetActive(true);
            }


        }
        else if (i == 7)
        {
            i = 6;
            level = 6;
            levels[6].SetActive(false);
            levels[5].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_6_LOCKED"))
            {

                play1.SetActive(true);

            }


        }
        else if (i == 6)
        {
            i = 5;
            level = 5;
            levels[5].SetActive(false);
            levels[4].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_5_LOCKED"))
            {
                play1.SetActive(true);
            }


        }
        else if (i == 5)
        {
            i = 4;
            level = 4;
            levels[4].SetActive(false);
            levels[3].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_4_LOCKED"))
            {

                play1.SetActive(true);


            }


        }
        else if (i == 4)
        {
            i = 3;
            level = 3;
            levels[3].SetActive(false);
            levels[2].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_3_LOCKED"))
            {

                play1.SetActive(true);
            }


        }
        else if (i == 3)
        {
            i = 2;
            level = 2;
            levels[2].SetActive(false);
            levels[1].SetActive(true);
            if (!PlayerPrefsX.GetBool("LEVEL_2_LOCKED"))
            {

                play1.SetActive(true);

            }


        }
        else if (i == 2)
        {
            i = 1;
            level = 1;
            levels[1].SetActive(false);
            levels[0].SetActive(true);

            // Going back to level 1 checks its flag before showing play1 again. Start and next1
            // never read this flag.
            if (!PlayerPrefsX.GetBool("LEVEL_1_LOCKED"))
            {

                play1.SetActive(true);


            }


        }
        else if (i == 1)
        {
            // Backing past the first card loads build scene 0, the same scene backlevl loads.
            Application.LoadLevel(0);

        }

    }

    /// <summary>
    /// Turns off both arrows' tk2dButton components so clicks are ignored while the buttons stay
    /// visible. backfalse does the same thing.
    /// </summary>
    public void nextfalse()
    {
        back.GetComponent<tk2dButton>().enabled = false;
        next.GetComponent<tk2dButton>().enabled = false;
    }
    /// <summary>
    /// Identical in effect to nextfalse: both arrow buttons stop responding.
    /// </summary>
    public void backfalse()
    {
        next.GetComponent<tk2dButton>().enabled = false;
        back.GetComponent<tk2dButton>().enabled = false;
    }
    /// <summary>
    /// Turns both arrows' input back on, then adjusts visibility by cursor. At i = 3 the forward
    /// arrow is hidden, and at i = 1 the back arrow is shown.
    /// </summary>
    public void nexttrue()
    {
        next.GetComponent<tk2dButton>().enabled = true;
        back.GetComponent<tk2dButton>().enabled = true;
        if (i == 3)
        {
            next.SetActive(false);
        }
        if (i == 1)
        {
            back.SetActive(true);
        }
    }
    /// <summary>
    /// Shows the forward arrow at i = 2. At i = 0 (level 12) it hides the back arrow and activates
    /// bg. It re-enables both arrows' input last, whatever the branch.
    /// </summary>
    public void backtrue()
    {
        if (i == 2)
        {
            next.SetActive(true);

        }

        if (i == 0)
        {
            back.SetActive(false);
            bg.SetActive(true);


        }
        next.GetComponent<tk2dButton>().enabled = true;
        back.GetComponent<tk2dButton>().enabled = true;
    }
}
