/*
 * Starting level 3 must build only that level's object out of Level1..Level17, enable props 1, 3,
 * 4 and 5 but not 2, place the start marker, and set a countdown near 220 with no errors.
 */
using UnityEngine;
using Xunit;

public class GameControllerStartTests
{
    [Fact]
    public void StartBuildsLevelThree()
    {
        var game = Play.Level(3);

        for (int n = 1; n <= 17; n++)
            Assert.Equal(n == 3, GameObject.Find("Level" + n) != null);
        foreach (int n in new[] { 1, 3, 4, 5 }) Assert.True(game.things[n].activeSelf);
        Assert.False(game.things[2].activeSelf);
        Assert.Equal(new Vector3(-350.7f, 0.052f, -60.3f), game.position.transform.localPosition);
        Assert.Equal(220f, GameManager.Instance.timer, 0.5f);
        Assert.Empty(Host.errors);
    }
}
