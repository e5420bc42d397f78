/*
 * Start begins a looping local x rotation toward 1080 at speed 30. startMoving and moveDown name
 * each other as oncomplete, so a swing between -20 and -70 repeats once started.
 */
using UnityEngine;

public class looproat : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate (new Vector3(0,0,0));
		// LoopType.loop restarts the tween from its starting rotation each time it reaches 1080.
		iTween.RotateTo(gameObject, iTween.Hash("x",1080f,"loopType",iTween.LoopType.loop,"islocal",true,"speed",30.0f,"easeType",iTween.EaseType.linear));
	}
	void startMoving(){
		iTween.RotateTo(gameObject, iTween.Hash("x",-20f,"delay",0.5f,"islocal",true,"speed",55.0f,"easeType",iTween.EaseType.linear,"oncomplete","moveDown" ,"oncompletetarget",gameObject));
	}
	void moveDown(){
		iTween.RotateTo(gameObject, iTween.Hash("x",-70f,"islocal",true,"speed",55.0f,"easeType",iTween.EaseType.linear,"oncomplete","startMoving" ,"oncompletetarget",gameObject));
	}
	void Update () {
		
	}
}
