using UnityEngine;

public class LoopRotateZee : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Spins the local x axis endlessly at constant speed. Each loop is 1080 degrees, three
		// full turns.
		iTween.RotateTo(this.gameObject, iTween.Hash("x", 1080f, "loopType", iTween.LoopType.loop, "speed", 5f, "islocal", true,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
