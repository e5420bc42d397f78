using UnityEngine;

public class moneybox : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// pingPong moves between the start height and local y -0.505 and back.
		iTween.MoveTo(gameObject, iTween.Hash("y",-0.505f,"loopType",iTween.LoopType.pingPong,"islocal",true,"speed",0.05f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		// The tilt is at most one degree, since Sin stays within -1 and 1.
		transform.localEulerAngles = new Vector3(Mathf.Sin (Time.time * 5f), 0, Mathf.Sin (Time.time * 5f));
	}
}
