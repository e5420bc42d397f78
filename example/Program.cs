/*
 * Main registers the scene builders, seeds saved progress and loads the level-selection scene
 * directly. It then alternates button messages with fixed frames and prints each state it reads
 * through Say. Every wait is a loop bounded by a frame count, so a load or level end that never
 * comes still lets the run finish. The exit code is 0 when Host.errors holds no script exception
 * and 1 otherwise.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays the game as a player would, from the level-selection screen through parking
/// in level 1 to the level-selection screen again with level 2 open. The host's part only: it
/// loads scenes, steps frames, presses buttons with SendMessage and drives the car into the bay.
/// </summary>
public static class Program
{
    /// <summary>
    /// One step is 0.1 s scaled by Time.timeScale, so 200 steps are at most 20 s of play.
    /// </summary>
    const float Frame = 0.1f;

    static void Say(string text) { Console.WriteLine("> " + text); }

    /// <summary>
    /// Gives the first active object, or null when every one is hidden; callers read .name on the
    /// result directly.
    /// </summary>
    static GameObject Shown(GameObject[] list)
    {
        foreach (var go in list) if (go.activeSelf) return go;
        return null;
    }

    static void Run(int frames)
    {
        for (int n = 0; n < frames; n++) Host.Step(Frame);
    }

    public static int Main()
    {
        // Must come before LoadScene: an unregistered index builds nothing, and the lookups below
        // would find no objects.
        Scenes.Register();
        // A fresh game: levels 2 to 12 locked, as the main menu would leave them.
        for (int level = 2; level <= 12; level++) PlayerPrefsX.SetBool("LEVEL_" + level + "_LOCKED", true);

        Host.LoadScene(1);
        // LoadScene awakes the scene at once, but Start runs only inside a Step.
        Run(1);
        var screen = GameObject.Find("LevelSelection").GetComponent<levelselection>();
        Say("Level selection shows " + Shown(screen.levels).name + ", play " + (screen.play1.activeSelf ? "shown" : "hidden"));
        screen.SendMessage("next1");
        Say("Next: " + Shown(screen.levels).name + ", play " + (screen.play1.activeSelf ? "shown" : "hidden") + " (locked)");
        screen.SendMessage("back1");
        Say("Back: " + Shown(screen.levels).name + ", play " + (screen.play1.activeSelf ? "shown" : "hidden"));
        screen.SendMessage("Play");
        Run(1);
        var bar = screen.filling.GetComponent<tk2dClippedSprite>();
        Say("Play: loading panel " + (screen.loading.activeSelf ? "shown" : "hidden") + ", bar width " + bar.ClipRect.width.ToString("F2"));
        for (int n = 0; n < 20 && Host.loadedScene == 1; n++)
        {
            Run(1);
            Say("Loading: bar width " + bar.ClipRect.width.ToString("F2") + ", images shown " + Array.FindAll(screen.loadingimage, g => g.activeSelf).Length);
        }

        // The new scene was loaded at the end of the last Step; this Step runs its Start methods.
        Run(1);
        var level1 = GameManager.Instance.go_Level1;
        Say("Scene " + Host.loadedScene + ": level " + GameManager.Instance.i_CurrentLevel + ", Level1 " + (level1.activeSelf ? "active" : "inactive") + ", countdown " + GameManager.Instance.timer.ToString("F0"));

        var bay = GameObject.Find("ParkingBay").GetComponent<checkDistance>();
        var car = bay.players[0];
        // The offset is 0.5 on x and z, so the distance printed is the square root of 0.5, about
        // 0.71.
        car.transform.position = bay.transform.position + new Vector3(0.5f, 0, 0.5f);
        car.transform.rotation = bay.transform.rotation;
        Say("The car is driven into the bay, " + Vector3.Distance(car.transform.position, bay.transform.position).ToString("F2") + " from its centre, aligned with it");
        var fill = bay.filling.GetComponent<tk2dClippedSprite>();
        var dialog = GameObject.Find("LevelCompleteDialog");
        // Ends once Time.timeScale reaches 0, or after 200 frames.
        for (int n = 0; n < 200 && Time.timeScale > 0; n++)
        {
            Run(1);
            // Prints every fifth frame (n = 4, 9, 14 ...); the width is capped at 1 for printing.
            if (n % 5 == 4) Say("Parking: bar width " + Math.Min(1f, fill.ClipRect.width).ToString("F2") + ", countdown " + GameManager.Instance.timer.ToString("F1") + ", dialog y " + dialog.transform.localPosition.y.ToString("F2"));
        }
        Say("Level complete: dialog y " + dialog.transform.localPosition.y.ToString("F2") + ", time scale " + Time.timeScale + ", LEVEL_2_LOCKED " + PlayerPrefsX.GetBool("LEVEL_2_LOCKED"));

        GameObject.Find("GamePlay").SendMessage("NextLevelBtnUp");
        for (int n = 0; n < 10 && Host.loadedScene == 2; n++) Run(1);
        Run(1);
        screen = GameObject.Find("LevelSelection").GetComponent<levelselection>();
        Say("Next level " + GameManager.Instance.i_CurrentLevel + ": scene " + Host.loadedScene + " shows " + Shown(screen.levels).name + ", play " + (screen.play1.activeSelf ? "shown" : "hidden"));
        return Host.errors.Count == 0 ? 0 : 1;
    }
}
