using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The level-selection screen, the garage and the jet-ski records.</summary>
public class MenuTests
{
    /// <summary>Fresh game with levels from..12 locked, scene 1 loaded and started.</summary>
    static levelselection LevelScreen(int firstLocked)
    {
        Play.Fresh();
        // Levels below firstLocked get no key, and the assertions treat them as unlocked.
        for (int n = firstLocked; n <= 12; n++) PlayerPrefsX.SetBool("LEVEL_" + n + "_LOCKED", true);
        Host.LoadScene(1);
        Play.Frames(1);
        return GameObject.Find("LevelSelection").GetComponent<levelselection>();
    }

    /// <summary>
    /// Gives the index of the first active object, or -1 if none is active.
    /// </summary>
    static int Shown(GameObject[] list) { return Array.FindIndex(list, g => g.activeSelf); }

    static int CountShown(GameObject[] list) { return Array.FindAll(list, g => g.activeSelf).Length; }

    [Fact]
    public void StartShowsHighestUnlockedLevel()
    {
        var s = LevelScreen(6);   // keys of levels 2..5 missing: unlocked

        Assert.Equal(1, CountShown(s.levels));
        // levels[k] shows level k+1, so index 4 is level 5, and locked[n] marks level n+2, so
        // locked[4] is level 6.
        Assert.Equal(4, Shown(s.levels));
        for (int n = 0; n < 11; n++) Assert.Equal(n >= 4, s.locked[n].activeSelf);
        Assert.True(s.play1.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void NextAndBackStepWrapAndLeave()
    {
        // With only levels 1 and 2 open, the screen starts on index 1; stepping to locked level 3
        // hides play, and stepping back shows it again.
        var s = LevelScreen(3);
        Assert.Equal(1, Shown(s.levels));

        s.SendMessage("next1");
        Assert.Equal(2, Shown(s.levels));
        Assert.False(s.play1.activeSelf);
        s.SendMessage("back1");
        Assert.Equal(1, Shown(s.levels));
        Assert.True(s.play1.activeSelf);
        s.SendMessage("back1");
        Assert.Equal(0, Shown(s.levels));

        // Eleven steps from index 0 reach the last level; one more wraps to index 0 and shows only
        // that level with play.
        for (int n = 0; n < 11; n++) s.SendMessage("next1");
        Assert.Equal(11, Shown(s.levels));
        Assert.False(s.play1.activeSelf);
        s.SendMessage("next1");
        Assert.Equal(0, Shown(s.levels));
        Assert.Equal(1, CountShown(s.levels));
        Assert.True(s.play1.activeSelf);

        // back1 from index 0 leaves for scene 0.
        s.SendMessage("back1");
        Play.Frames(1);
        Assert.Equal(0, Host.loadedScene);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void PlayShowsLoadingAndLoadsTheShownLevel()
    {
        var s = LevelScreen(3);
        var bar = s.filling.GetComponent<tk2dClippedSprite>();
        var start = s.obj.transform.position;

        s.SendMessage("Play");
        Assert.True(s.loading.activeSelf);
        Assert.False(s.play1.activeSelf || s.next.activeSelf || s.back.activeSelf);
        // The current level changes only on the first frame, to the shown index plus one, 1 + 1 =
        // 2.
        Assert.Equal(1, GameManager.Instance.i_CurrentLevel);

        Play.Frames(1);   // 0.1 s: the load starts
        Assert.Equal(2, GameManager.Instance.i_CurrentLevel);
        Assert.Equal(1, CountShown(s.loadingimage));
        float[] widths = { 0.3f, 0.6f, 0.9f };
        // Each frame shows one more loading image, widens the bar to 0.3, 0.6 and then 0.9, and
        // moves obj along x by 6 times that width, while scene 1 stays loaded.
        for (int n = 0; n < 3; n++)
        {
            Play.Frames(1);
            Assert.Equal(n + 2, CountShown(s.loadingimage));
            Assert.Equal(widths[n], bar.ClipRect.width, 3);
            Assert.Equal(start.x + 6f * widths[n], s.obj.transform.position.x, 3);
            Assert.Equal(1, Host.loadedScene);
        }
        // The fifth frame fills the bar and loads scene 2 with GamePlay.
        Play.Frames(1);
        Assert.Equal(new Rect(0, 0, 1, 1), bar.ClipRect);
        Assert.Equal(2, Host.loadedScene);
        Assert.NotNull(GameObject.Find("GamePlay"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LoadingImagesComeOnePerFrameThroughAll()
    {
        var s = LevelScreen(3);

        // fadeIn on its own shows one image per frame, 12 after 12 frames and 36 after 36.
        s.SendMessage("fadeIn");
        Play.Frames(12);
        Assert.Equal(12, CountShown(s.loadingimage));
        Play.Frames(24);
        Assert.Equal(36, CountShown(s.loadingimage));
    }

    [Fact]
    public void SelectButtonsAndBackToMenu()
    {
        var s = LevelScreen(3);
        s.SendMessage("next1");
        Assert.False(s.play1.activeSelf);

        // Selecting locked level 5 keeps levelselect at 1, and levels[0] is then the one shown.
        s.select(5);   // locked: levelselect stays 1
        Assert.Equal(1, s.levelselect);
        Assert.Equal(0, Shown(s.levels));
        s.select(2);
        Assert.Equal(2, s.levelselect);
        Assert.True(s.play1.activeSelf);
        Assert.Equal(1, Shown(s.levels));
        Assert.Equal(1, CountShown(s.levels));

        var next = s.next.GetComponent<tk2dButton>();
        var back = s.back.GetComponent<tk2dButton>();
        // Each of the four messages switches both arrow buttons together.
        s.SendMessage("nextfalse");
        Assert.False(next.enabled || back.enabled);
        s.SendMessage("nexttrue");
        Assert.True(next.enabled && back.enabled);
        s.SendMessage("backfalse");
        Assert.False(next.enabled || back.enabled);
        s.SendMessage("backtrue");
        Assert.True(next.enabled && back.enabled);

        s.next.SetActive(false);
        s.back.SetActive(false);
        // stop1 brings back only next, stop2 only back, and stop both.
        s.SendMessage("stop1");
        Assert.True(s.next.activeSelf);
        Assert.False(s.back.activeSelf);
        s.SendMessage("stop2");
        Assert.True(s.back.activeSelf);
        s.next.SetActive(false);
        s.back.SetActive(false);
        s.SendMessage("stop");
        Assert.True(s.next.activeSelf && s.back.activeSelf);

        s.SendMessage("backlevl");
        Play.Frames(1);
        Assert.Equal(0, Host.loadedScene);

        // This screen shows level 3, but selecting 2 makes Play load level 2 instead.
        s = LevelScreen(4);   // shows level 3
        s.select(2);
        s.SendMessage("Play");
        Play.Frames(1);
        Assert.Equal(2, GameManager.Instance.i_CurrentLevel);
        Assert.Empty(Host.errors);
    }

    /// <summary>The garage's objects as its scene holds them: car 0 shown, select on.</summary>
    static carunlocking Garage()
    {
        var root = new GameObject("Garage");
        var g = root.AddComponent<carunlocking>();
        g.Carno = new GameObject[8];
        for (int n = 0; n < 8; n++)
        {
            // Cars 0 and 4 to 7 start active; cars 4 to 7 also carry the Image fills that Bars
            // reads.
            g.Carno[n] = Scenes.Make("Car" + n, root, n == 0 || n >= 4);
            if (n >= 4) g.Carno[n].AddComponent<Image>();
        }
        g.nex = Scenes.Make("Next", root);
        g.bac = Scenes.Make("Back", root, false);
        g.sel = Scenes.Make("Select", root);
        g.unloc = Scenes.Make("Unlock", root, false);
        g.pop1 = Scenes.Make("Pop1", root, false);
        g.pop2 = Scenes.Make("Pop2", root, false);
        g.pop3 = Scenes.Make("Pop3", root, false);
        g.connect = Scenes.Make("Connect", root, false);
        g.enough = Scenes.Make("Enough", root, false);
        g.watchvideo = Scenes.Make("WatchVideo", root, false);
        g.dollar = Scenes.Make("Dollars", root, true, typeof(Text)).GetComponent<Text>();
        Play.Frames(1);
        return g;
    }

    /// <summary>
    /// Fill amounts of Carno[4..7], in that order.
    /// </summary>
    static float[] Bars(carunlocking g)
    {
        var f = new float[4];
        for (int n = 0; n < 4; n++) f[n] = g.Carno[n + 4].GetComponent<Image>().fillAmount;
        return f;
    }

    [Fact]
    public void GarageStartShowsDollarsAndSeedsFirstCar()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("Dollars", 300);
        GameManager.Instance.carsno = 2;
        var g = Garage();
        Assert.Equal("300", g.dollar.text);
        // Start shows the Dollars value, sets carno to 1 when it has no value, and resets carsno
        // from 2 to 0.
        Assert.Equal(1, PlayerPrefs.GetInt("carno"));
        Assert.Equal(0, GameManager.Instance.carsno);

        // The dollar text is refreshed on later frames as well, not only at start.
        PlayerPrefs.SetInt("Dollars", 500);
        Play.Frames(1);
        Assert.Equal("500", g.dollar.text);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void NextAndBackBrowseTheCars()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("carno", 2);   // car 1 unlocked, 2 and 3 locked
        var g = Garage();

        // A car counts as unlocked while its index is below carno, so with carno 2 car 1 is open
        // and car 2 is not.
        g.next();
        Assert.Equal(1, GameManager.Instance.carsno);
        Assert.Equal(1, Shown(g.Carno));
        // Every step rewrites the four fills: car 1 gives 0.6, 0.7, 0.6, 0.5; car 2 gives 0.75,
        // 0.8, 0.7, 0.6; car 3 gives 0.9, 1.0, 0.95, 0.85; car 0 gives 0.5, 0.6, 0.6, 0.4.
        Assert.Equal(new[] { 0.6f, 0.7f, 0.6f, 0.5f }, Bars(g));
        Assert.True(g.sel.activeSelf && g.bac.activeSelf);
        Assert.False(g.unloc.activeSelf);

        g.next();
        Assert.Equal(2, GameManager.Instance.carsno);
        Assert.Equal(2, Shown(g.Carno));
        Assert.Equal(new[] { 0.75f, 0.8f, 0.7f, 0.6f }, Bars(g));
        Assert.False(g.sel.activeSelf);
        // A locked car hides select and shows unlock with its own popup; car 2 also offers the
        // video, and the last car hides next.
        Assert.True(g.unloc.activeSelf && g.pop2.activeSelf && g.watchvideo.activeSelf);

        g.next();
        Assert.Equal(3, GameManager.Instance.carsno);
        Assert.Equal(3, Shown(g.Carno));
        Assert.Equal(new[] { 0.9f, 1.0f, 0.95f, 0.85f }, Bars(g));
        Assert.False(g.nex.activeSelf || g.pop2.activeSelf);
        Assert.True(g.pop3.activeSelf);

        g.back();
        Assert.Equal(2, GameManager.Instance.carsno);
        Assert.True(g.nex.activeSelf && g.pop2.activeSelf);
        Assert.False(g.pop3.activeSelf);
        g.back();
        Assert.Equal(1, Shown(g.Carno));
        Assert.True(g.sel.activeSelf);
        Assert.False(g.unloc.activeSelf || g.pop2.activeSelf || g.watchvideo.activeSelf);
        g.back();
        Assert.Equal(0, GameManager.Instance.carsno);
        Assert.Equal(0, Shown(g.Carno));
        Assert.Equal(new[] { 0.5f, 0.6f, 0.6f, 0.4f }, Bars(g));
        Assert.False(g.bac.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void LockUnlocksByAdThenByDollars()
    {
        Play.Fresh();
        var g = Garage();
        g.next();
        Assert.True(g.pop1.activeSelf && g.unloc.activeSelf);

        g.Lock();   // no ad network
        Assert.True(g.connect.activeSelf);
        // With no ad ready, the connect message shows for 15 frames.
        Play.Frames(14);
        Assert.True(g.connect.activeSelf);
        Play.Frames(1);
        Assert.False(g.connect.activeSelf);

        Advertisement.ready = true;
        // With an ad ready, a skipped or failed ad unlocks nothing; only a finished one raises
        // carno from 1 to 2.
        foreach (var r in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Advertisement.result = r;
            g.Lock();
            Assert.Equal(1, PlayerPrefs.GetInt("carno"));
            Assert.False(g.sel.activeSelf);
        }
        Advertisement.result = ShowResult.Finished;
        g.Lock();
        Assert.Equal(2, PlayerPrefs.GetInt("carno"));
        Assert.True(g.sel.activeSelf);
        Assert.False(g.pop1.activeSelf || g.unloc.activeSelf);

        g.next();
        PlayerPrefs.SetInt("Dollars", 999);
        // Car 2 costs 1000: 999 shows the not-enough message for up to 16 frames and spends
        // nothing, while 2500 leaves 1500 and sets carno to 3.
        g.Lock();
        Assert.True(g.enough.activeSelf);
        Assert.Equal(999, PlayerPrefs.GetInt("Dollars"));
        Play.Frames(16);
        Assert.False(g.enough.activeSelf);

        PlayerPrefs.SetInt("Dollars", 2500);
        g.Lock();
        Assert.Equal(1500, PlayerPrefs.GetInt("Dollars"));
        Assert.Equal(3, PlayerPrefs.GetInt("carno"));
        Assert.True(g.sel.activeSelf);
        Assert.False(g.unloc.activeSelf || g.pop2.activeSelf);

        g.next();
        // Car 3 costs 2000: the remaining 1500 is not enough, and exactly 2000 leaves 0 and sets
        // carno to 4.
        g.Lock();
        Assert.True(g.enough.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("carno"));
        PlayerPrefs.SetInt("Dollars", 2000);
        g.Lock();
        Assert.Equal(0, PlayerPrefs.GetInt("Dollars"));
        Assert.Equal(4, PlayerPrefs.GetInt("carno"));
        Assert.True(g.sel.activeSelf);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AdForDollarsAndSceneButtons()
    {
        Play.Fresh();
        var g = Garage();
        // With no ad ready it asks to connect and pays nothing; a skipped ad pays nothing either,
        // and a finished one pays 200, shown on the next frame.
        g.adfordollars();
        Assert.True(g.connect.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Dollars"));

        Advertisement.ready = true;
        Advertisement.result = ShowResult.Skipped;
        g.adfordollars();
        Assert.Equal(0, PlayerPrefs.GetInt("Dollars"));
        Advertisement.result = ShowResult.Finished;
        g.adfordollars();
        Play.Frames(1);
        Assert.Equal("200", g.dollar.text);

        // mainsence loads scene 0, and select from a new garage loads scene 2.
        g.mainsence();
        Play.Frames(1);
        Assert.Equal(0, Host.loadedScene);
        Garage().selet();
        Play.Frames(1);
        Assert.Equal(2, Host.loadedScene);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void JetSkiRecordsLockAndUnlock()
    {
        Play.Fresh();
        var p = new GameObject("Prefs").AddComponent<prefs1>();
        // After setFIRST only jet-ski 1 is open, and check_world2 reports world 2 as still locked.
        p.setFIRST();
        Assert.False(p.check_jetski_locked(1));
        for (int n = 2; n <= 5; n++) Assert.True(p.check_jetski_locked(n));
        Assert.True(p.check_world2());

        // Unlocking jet-ski 3 leaves jet-ski 4 locked, and unlocking world 2 turns check_world2
        // false.
        p.unlock_jetski(3);
        p.unlock_WORLD2();
        Assert.False(p.check_jetski_locked(3));
        Assert.True(p.check_jetski_locked(4));
        Assert.False(p.check_world2());
    }
}
