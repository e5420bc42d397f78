/*
 * Plays a two-step lid animation on the objects named dhakan1 and dhakan2. Start snaps both lids
 * to fixed angles, then each iTween rotation's oncomplete callback on this object starts the next
 * step.
 */
using UnityEngine;

public class animation_drop_garbage : MonoBehaviour 
{
	void Start ()
	{

		GameObject.Find ("dhakan1").transform.localRotation = Quaternion.Euler (-90, 0, 0);
		GameObject.Find ("dhakan2").transform.localRotation = Quaternion.Euler (90, 0, 0);
		init_drop ();

	}
	public void init_drop()
	{
		iTween.RotateTo (GameObject.Find ("dhakan1"), iTween.Hash ("x", -103f, "time", 5f,"delay",0.1f, "isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "drop2", "oncompletetarget", this.gameObject));
	}
	public void drop2()
	{
		// Runs only after dhakan1's tween completes, about 5.1 s after start, because drop2 is
		// called from that tween's oncomplete.
		iTween.RotateTo (GameObject.Find ("dhakan2"), iTween.Hash ("x", -161f, "time", 6f, "delay",0.1f,"isLocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "drop3", "oncompletetarget", this.gameObject));
	}

	void Update () 
	{
	}
}
