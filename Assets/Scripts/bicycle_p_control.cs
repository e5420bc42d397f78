/*
 * Adds a LoopRotate_X to the pedal object at start and copies this object's BikeControl speed into
 * it every frame, skipping the copy when no BikeControl is attached.
 */
using UnityEngine;

public class bicycle_p_control : MonoBehaviour {
	public LoopRotate_X thisC;
	public GameObject pedal;

	private float thisSpeed;
	private int counter = 1000;
	void Start () {
		pedal.AddComponent<LoopRotate_X> ();
	}
		

	
	// Update is called once per frame
	void Update () {
		counter++;

		if (this.GetComponent<BikeControl> ()) {
			pedal.GetComponent<LoopRotate_X> ().speed = this.GetComponent<BikeControl> ().speed;
				}
	}
}
