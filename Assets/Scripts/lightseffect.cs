using UnityEngine;
using System.Collections;

/// <summary>
/// Toggles lig once every second for as long as the object lives.
/// </summary>
public class lightseffect : MonoBehaviour {
	public Light lig;
	public float time=1;
	public Light lig1;
	// Use this for initialization
	void Start () {
		lig.GetComponent<Light>();
		StartCoroutine(Blink());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator Blink()
	{

		yield return new WaitForSeconds(1);
		lig.enabled=!lig.enabled;
		// Calling Start again starts a new coroutine, so the blink repeats each second.
		Start ();
	}
}
