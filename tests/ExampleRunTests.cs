/*
 * Runs the example program from a fresh state and checks that it ends on scene 1, with level 2
 * current and unlocked, level 3 still locked, and the selection screen showing level 2 with its
 * play button.
 */
using UnityEngine;
using Xunit;

public class ExampleRunTests
{
    [Fact]
    public void RunParksLevelOneAndOpensLevelTwo()
    {
        Play.Fresh();

        Assert.Equal(0, Program.Main());

        Assert.Equal(1, Host.loadedScene);
        Assert.Equal(2, GameManager.Instance.i_CurrentLevel);
        Assert.False(PlayerPrefsX.GetBool("LEVEL_2_LOCKED"));
        Assert.True(PlayerPrefsX.GetBool("LEVEL_3_LOCKED"));
        var screen = GameObject.Find("LevelSelection").GetComponent<levelselection>();
        Assert.True(screen.levels[1].activeSelf);
        Assert.True(screen.play1.activeSelf);
    }
}
