/*
 * Starts a looping linear local rotation whose iTween keys come from the inspector. axis should
 * name x, y or z, and timeOrSpeed should be time or speed.
 */
using UnityEngine;

public class moveTOO : MonoBehaviour {

	public string axis;
	public float value;
	public string timeOrSpeed;
	public float ThatValueTime;
	public float delay;
	// Use this for initialization
	void Start () {
		iTween.RotateTo(this.gameObject, iTween.Hash(axis, value, "loopType", iTween.LoopType.loop, timeOrSpeed, ThatValueTime, "delay",delay, "easeType", iTween.EaseType.linear, "isLocal", true));
	}
}
