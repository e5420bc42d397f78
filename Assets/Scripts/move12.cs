using UnityEngine;

public class move12 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// loop snaps back to the start after reaching local x -1.25.
		iTween.MoveTo(gameObject, iTween.Hash("x",-1.25f,"loopType",iTween.LoopType.loop,"islocal",true,"speed",0.25f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
