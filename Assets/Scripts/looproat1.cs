/*
 * Start moves the object along local y to 4 with loop type loop, restarting from its start each
 * pass. startMoving and moveDown alternate x rotation between -100 and -160 through oncomplete.
 */
using UnityEngine;

public class looproat1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("y",4f,"loopType",iTween.LoopType.loop,"islocal",true,"speed",1.0f,"easeType",iTween.EaseType.linear));
	}
	void startMoving(){
		iTween.RotateTo(gameObject, iTween.Hash("x",-100f,"delay",0.5f,"islocal",true,"speed",55.0f,"easeType",iTween.EaseType.linear,"oncomplete","moveDown" ,"oncompletetarget",gameObject));
	}
	void moveDown(){
		iTween.RotateTo(gameObject, iTween.Hash("x",-160f,"islocal",true,"speed",55.0f,"easeType",iTween.EaseType.linear,"oncomplete","startMoving" ,"oncompletetarget",gameObject));
	}
	void Update () {
		
	}
}
