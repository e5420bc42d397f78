/*
 * Turns a held on-screen button into a value from 0 to 1 that ramps up while pressed and down
 * after release. That value is written into the player's BikeControl according to this object's
 * name: Gas, Brake, Shift, Left or Right. Each button runs its own copy, and every copy also
 * zeroes steering once both the Left and Right buttons have fallen below 0.1.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Controller_bike_zee : MonoBehaviour ,IPointerDownHandler, IPointerUpHandler {
	public GameObject PLAYER;
		public GameObject shift;

	public float input;
	private bool pressing = false;
	public float sensitivity = 5f;

	private bool steer_bool;
	private bool valL;
	private bool valR;

	public void OnPointerDown(PointerEventData eventData){
		pressing = true;
	}
	public void OnPointerUp(PointerEventData eventData){
		pressing = false;
	}


	void Update () {
		if (pressing) {
			// At the default sensitivity of 5, a press reaches 1 after 0.2 s and a release falls
			// back to 0 in the same time.
			input += (Time.deltaTime)*sensitivity;
		} else {
			input -= (Time.deltaTime)*sensitivity;
		}
		if (input < 0f) {
			input = 0f;
		}
		if (input > 1f) {
			input = 1f;
		}
		if (this.name == "Gas") {
			// Forward throttle is held at 0 whenever the brake has made accelBack negative.
			PLAYER.GetComponent<BikeControl> ().accelFwd = PLAYER.GetComponent<BikeControl> ().accelBack < 0f ? 0f : input;
		}
				if (this.name == "Shift") {
					if (input > 0.3f) {
						PLAYER.GetComponent<BikeControl> ().shift = true;
					} else {
						PLAYER.GetComponent<BikeControl> ().shift = false;
					}
				
				}

				if (this.name == "Brake") {
					if (this.gameObject.GetComponent<Controller_bike_zee> ().input > 0) {
							PLAYER.GetComponent<BikeControl> ().accelFwd = 0f;
						PLAYER.GetComponent<BikeControl> ().accelBack = (input)*-1;
					} else {
						PLAYER.GetComponent<BikeControl> ().accelBack = 0f;
					}
				}
				if (this.name == "Left") {
					if (input > 0.2f) {
						steer_bool = true;
						PLAYER.GetComponent<BikeControl> ().steerAmount = input * -1;
					} else {
						steer_bool = false;
					}
				}
				if (this.name == "Right") {
					if (input > 0.2f) {
						steer_bool = true;
						PLAYER.GetComponent<BikeControl> ().steerAmount = input *1;
					} else {
						steer_bool = false;
					}
				}
				// Steering is cleared only when both sides are under 0.1, so between 0.1 and 0.2
				// the last steerAmount stays. GameObject.Find returns null for a missing or
				// inactive Left or Right object.
				valL = GameObject.Find("Left").GetComponent<Controller_bike_zee>().input <0.1f;
				valR = GameObject.Find("Right").GetComponent<Controller_bike_zee>().input <0.1f;
				if (valL && valR) {
						PLAYER.GetComponent<BikeControl> ().steerAmount = 0;
						valL = false;
						valR = false;
				}
	}
}
