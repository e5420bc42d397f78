// Stand-in for the tk2d toolkit's clipped sprite: keeps the clip rectangle (0..1 of the sprite) that progress bars set.
using UnityEngine;

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}
