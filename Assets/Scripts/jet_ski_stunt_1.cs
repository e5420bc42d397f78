/*
 * Runs a stunt sequence when an object tagged JET enters this trigger. It shows CameraX, makes
 * Tile1 to Tile4 pass-through and tips JETSKI to 43 degrees on x. Update then watches JETSKI's
 * height to move the Dome under it and later restore the tiles. Leaving the trigger resets the
 * time scale to 1 after a delay.
 */
using UnityEngine;

public class jet_ski_stunt_1 : MonoBehaviour {
	GameObject jetski;
	bool b_coll_on;
	bool b_coll_on2;
	// Use this for initialization
	void Start () {
	
		jetski = GameObject.Find ("JETSKI");
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "JET")
		{
			GameObject.Find ("0A").transform.Find ("CameraX").gameObject.SetActive (true); 
			b_coll_on = true;
			this.Invoke ("ROTX", 0.003f);
		}

	}
	void ROTX()
	{
		for (int i = 1; i < 5; i++) 
		{
			// GameObject.Find sees only active objects, so Tile1 to Tile4 must all be active here.
			GameObject.Find ("Tile" + i).GetComponent <BoxCollider> () .isTrigger = true;
		}
		iTween.RotateTo (jetski, iTween.Hash ("x", 43f, "time", 1.5f, "easeType", iTween.EaseType.linear, "isLocal", true));
	}
	void OnTriggerExit(Collider other)
	{
		// Invoke counts scaled time, so under a slowed Time.timeScale this 0.35 s delay lasts
		// longer in real time.
		this.Invoke ("RESUME_TIME",0.35f);
	
	}
	void RESUME_TIME()
	{
		Time.timeScale = 1;
	}
	// Update is called once per frame
	void Update () {
		// The two flags form a sequence: wait for JETSKI to drop below y 30, then wait for it to
		// rise above 30 before the tiles are made solid again.
		if (b_coll_on) {
			if (jetski.transform.position.y < 30) {
				b_coll_on = false;
				GameObject.Find ("Dome").transform.position = new Vector3 (jetski.transform.position.x, GameObject.Find ("Dome").transform.position.y, jetski.transform.position.z);
				b_coll_on2 = true;
			}
		} 
		else if (b_coll_on2) {
			if (jetski.transform.position.y > 30) {
				b_coll_on2 = false;
				for (int i = 1; i < 5; i++) {
					GameObject.Find ("Tile" + i).GetComponent <BoxCollider> ().isTrigger = false;
				}
				this.Invoke ("cam_off",1);
			}
		}

	}
	void cam_off()
	{
		GameObject.Find ("0A").transform.Find ("CameraX").gameObject.SetActive (false); 
	}
}
