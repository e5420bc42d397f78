using UnityEngine;

public class pedal_straight : MonoBehaviour {
	private int i;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Counts Update calls. The count starts from zero for each new instance.
		i++;
	}
}
