// Stand-in for the tk2d toolkit's button: only its enabled switch is used (the host sends the button messages).
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}
