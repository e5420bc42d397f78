// Stand-in for the tk2d toolkit's text mesh: a behaviour holding its text.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}
