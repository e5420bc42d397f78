/*
 * Register hands Host one builder per scene index, and Host runs that builder inside LoadScene.
 * Each builder creates objects with Make, which parents them, adds components and sets the active
 * state. It then fills the scripts' public fields with those objects directly, in place of links
 * stored in a scene file.
 */
using System;
using UnityEngine;

/// <summary>
/// The scenes the code loads, built as the scene files would hold them: only the objects the
/// scripts find by name or are wired to. 0 is the main menu, 1 the level selection, 2 gameplay.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.RegisterScene(0, () => { });
        Host.RegisterScene(1, LevelSelection);
        Host.RegisterScene(2, Gameplay);
    }

    /// <summary>An object with these components, under parent when one is given.</summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true, params Type[] components)
    {
        var go = new GameObject(name);
        // With false, the child keeps its local position, rotation and scale instead of being
        // adjusted to keep a world placement.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        foreach (var type in components) go.AddComponent(type);
        // Set last, after the components exist; Host wakes nothing during a build, and an object
        // left inactive gets no Awake until it is shown.
        go.SetActive(active);
        return go;
    }

    static GameObject[] Many(string name, int count, GameObject parent, bool active)
    {
        var list = new GameObject[count];
        // Numbered from 0: Many("Lock", 11, ...) gives Lock0 to Lock10.
        for (int n = 0; n < count; n++) list[n] = Make(name + n, parent, active);
        return list;
    }

    public static void LevelSelection()
    {
        var ui = Make("LevelSelection");
        var screen = ui.AddComponent<levelselection>();
        // Twelve level images with only the first shown, then one lock for each of the other
        // eleven.
        screen.levels = Many("LevelImage", 12, ui, false);
        screen.levels[0].SetActive(true);
        screen.locked = Many("Lock", 11, ui, true);
        screen.play1 = Make("Play", ui, true, typeof(tk2dButton));
        screen.next = Make("Next", ui, true, typeof(tk2dButton));
        screen.back = Make("Back", ui, true, typeof(tk2dButton));
        screen.bg = Make("Background", ui);
        screen.loading = Make("Loading", ui);
        screen.obj = Make("LoadingMarker", screen.loading);
        screen.filling = Make("LoadingBar", screen.loading, true, typeof(tk2dClippedSprite));
        // The loading bar starts empty: a clip width of 0 out of 1.
        screen.filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
        screen.loadingimage = Many("LoadingImage", 36, screen.loading, false);
    }

    public static void Gameplay()
    {
        var game = Make("GamePlay").AddComponent<GameController>();
        Make("M_Camera");
        // This is the only Camera here, so Camera.main returns it; Camera.main needs an enabled
        // Camera on an active object tagged MainCamera.
        Make("RCCMainCamera", null, true, typeof(Camera)).tag = "MainCamera";
        Make("tk2dCamera");
        for (int n = 1; n <= 7; n++) Make("CameraLevel" + n);
        var levels = new GameObject[17];
        // Level1 to Level17 go to indexes 0 to 16, so levels[0] is Level1.
        for (int n = 1; n <= 17; n++) levels[n - 1] = Make("Level" + n);
        Make("BusSpeed");
        Make("CurrentMission");
        Make("BgMission");

        Make("TimerBg", null, true, typeof(MeshRenderer));
        Make("TimerText", null, true, typeof(MeshRenderer));
        Make("PauseBtn", null, true, typeof(MeshRenderer), typeof(tk2dButton));
        // Dialogs wait off screen until a tween brings them to 0.
        Make("PauseDialog").transform.localPosition = new Vector3(15, 0, 0);
        Make("TimeOverDialog").transform.localPosition = new Vector3(15, 0, 0);
        Make("GameOverDialog").transform.localPosition = new Vector3(15, 0, 0);
        Make("LevelOverDialog").transform.localPosition = new Vector3(15, 0, 0);
        Make("LevelCompleteDialog").transform.localPosition = new Vector3(0, 10, 0);
        Make("GameCompleteDialog").transform.localPosition = new Vector3(0, 10, 0);

        // 47 objects, all hidden but things[0]; things[2] gets the pulsing scale script.
        game.things = Many("Thing", 47, null, false);
        game.things[0].SetActive(true);
        game.things[2].AddComponent<scale>();
        game.controls = Many("Controls", 5, null, true);
        // Host moves an object with a non-kinematic Rigidbody by its velocity each frame.
        game.position = Make("StartPoint", null, true, typeof(Rigidbody));
        game.cars = Many("Car", 6, null, true);
        game.mapicon = Many("MapIcon", 5, null, false);
        game.playericon = Many("PlayerIcon", 4, null, false);
        game.storybg = Make("StoryBackground");

        // Level 1: a parking bay that measures the player's car.
        var bay = Make("ParkingBay", levels[0]).AddComponent<checkDistance>();
        // Set as a world position; under Level1, the bay is live only while Level1 is active.
        bay.transform.position = new Vector3(10, 0, 20);
        bay.players = new GameObject[4];
        // Four cars, with only PlayerCar0 active; it is also bay.player, and Program drives it
        // into the bay.
        for (int n = 0; n < 4; n++) bay.players[n] = Make("PlayerCar" + n, null, n == 0, typeof(Rigidbody));
        bay.player = bay.players[0];
        bay.bar = Make("ParkingBar", null, false);
        bay.filling = Make("ParkingFill", bay.bar, true, typeof(tk2dClippedSprite));
        bay.parkingmt = new[] { new Material() };
        bay.camers = Many("ParkedCamera", 1, levels[0], false);
        bay.controls = Many("DriveControls", 8, null, true);
        bay.refers = Make("ResetButton");
        bay.cambtn = Make("CameraButton");
        bay.map = Make("Map");
    }
}
