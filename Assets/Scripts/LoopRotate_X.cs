/*
 * Spins this object about its local x axis with a looping linear iTween. Every half second it
 * pauses or resumes that tween and sets its duration from the public speed value, which
 * bicycle_p_control copies in each frame.
 */
using UnityEngine;

public class LoopRotate_X : MonoBehaviour {
	public float speed;
	private int count = 1;
	// Use this for initialization
	void Start () {
		this.gameObject.transform.Rotate(new Vector3(0f, 0f, 0f));
		iTween.RotateTo(this.gameObject, iTween.Hash("x", 108000f, "loopType", iTween.LoopType.loop, "speed",200f, "easeType", iTween.EaseType.linear, "isLocal", true));
		rotate_round ();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (speed <0.3f) {
			iTween.Pause(this.gameObject);
		}
	}
	void rotate_round(){
		// A speed of exactly 10 misses both middle ranges and falls to the last branch, so the
		// tween time becomes 225 (0.625 × 360).
		if (speed <0.3f) iTween.Pause(this.gameObject);

		else if (speed > 0 && speed <10) {
			iTween.Resume(this.gameObject);
		}

		else if (speed > 10 && speed <20) {
			this.gameObject.GetComponent<iTween>().time=1*360;
			iTween.Resume(this.gameObject);
		}

		else {
			this.gameObject.GetComponent<iTween>().time=0.625f*360;
			iTween.Resume (this.gameObject);
		}
		// Re-queues itself, so these checks repeat every 0.5 s. Update pauses at once when speed
		// drops, but a resume waits for the next tick.
		this.Invoke("rotate_round",0.5f);
	}
}
