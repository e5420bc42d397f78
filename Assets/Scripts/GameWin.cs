using UnityEngine;

/// <summary>
/// On the lifter: load.Unhide calls unhide1 each time a load is placed. The third placed load
/// wins the lift stage.
/// </summary>
public class GameWin : MonoBehaviour
{
    int placed;

    public void unhide1()
    {
        placed++;
        if (placed == 3)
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
    }
}
