using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>Test helpers: a fresh engine and game state, the example's scenes, and frames.</summary>
public static class Play
{
    /// <summary>A fresh engine with the example's scenes registered and a new GameManager.</summary>
    public static void Fresh()
    {
        Host.Reset();
        Scenes.Register();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        GameController.gameover = false;
        GameController.levelcomplet = false;
        Advertisement.isSupported = false;
        Advertisement.ready = false;
        Advertisement.result = ShowResult.Failed;
    }

    /// <summary>Loads the gameplay scene at this level and runs its first frame.</summary>
    public static GameController Level(int level)
    {
        Fresh();
        GameManager.Instance.i_CurrentLevel = level;
        Host.LoadScene(2);
        Frames(1);
        return GameObject.Find("GamePlay").GetComponent<GameController>();
    }

    public static void Frames(int count, float seconds = 0.1f)
    {
        for (int n = 0; n < count; n++) Host.Step(seconds);
    }
}
