using UnityEngine;

public class moob : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// loop snaps back to the start after reaching local y 4.3.
		iTween.MoveTo(gameObject, iTween.Hash("y",4.300f,"loopType",iTween.LoopType.loop,"islocal",true,"speed",0.25f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
