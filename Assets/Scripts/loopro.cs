/*
 * Moves the object up and down its local y forever. startMoving goes to 12.75 after a 2 s delay,
 * and each tween's oncomplete calls the other method, so the delay repeats every cycle.
 */
using UnityEngine;

public class loopro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		startMoving ();
	}
	
	void startMoving(){
		iTween.MoveTo(gameObject, iTween.Hash("y",12.75f,"delay",2.0f ,"islocal",true,"speed",2.0f,"easeType",iTween.EaseType.linear,"oncomplete","moveDown" ,"oncompletetarget",gameObject));
	}
	void moveDown(){
		iTween.MoveTo(gameObject, iTween.Hash("y",9.12f,"islocal",true,"speed",2.0f,"easeType",iTween.EaseType.linear,"oncomplete","startMoving" ,"oncompletetarget",gameObject));
	}
	void Update () {
	
	}
}
