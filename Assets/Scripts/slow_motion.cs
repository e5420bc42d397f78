using UnityEngine;

public class slow_motion : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "JET")
		{	

			// A timeScale of 0.2 runs the game at a fifth of normal speed until RESUME_TIME.
			Time.timeScale = 0.2f;
		}
	}
	void OnTriggerExit(Collider other)
	{
		// The delay is in scaled time. At 0.2, this waits about 1.75 real seconds.
		this.Invoke ("RESUME_TIME",0.35f);
	}
	void RESUME_TIME()
	{
		Time.timeScale = 1;
	}
	// Update is called once per frame
	void Update () {
	}
}
