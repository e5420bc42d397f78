/*
 * Swaps the active controls and camera when the player enters a trigger tagged AtmOn or cartOn.
 * Each trigger object is deactivated on entry, so it fires once.
 */
using UnityEngine;
using Assets.Scripts.GamePlay;
public class controlswitch : MonoBehaviour
{

	public GameObject[] controls;
	public GameObject cam;
	public GameObject cam1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void OnTriggerEnter (Collider col)
	{

		if (col.tag == "AtmOn") {

			col.gameObject.SetActive(false);
			controls [0].SetActive (false);
			controls [1].SetActive (false); 

			cam.SetActive (false);
			controls [7].SetActive (true);
			controls [8].SetActive (true);
			controls [9].SetActive (false);
			controls [10].SetActive (false);
			controls [11].SetActive (false);
		
			// Reaching AtmOn turns off the level timer flag.
			GameManager.Instance.b_IsTimeEnable = false;
		

		} else if (col.tag == "cartOn") {

			col.gameObject.SetActive (false);
			GameManager.Instance.i = 2;
			controls [0].SetActive (false);
			controls [1].SetActive (false);
			cam.SetActive (false);
			controls [6].SetActive (true);
			// cartOn brings controls 2 to 5 back by scaling them to 1 rather than activating them.
			controls [2].transform.localScale = Vector3.one;
			controls [3].transform.localScale = Vector3.one;
			controls [4].transform.localScale = Vector3.one;
			controls [5].transform.localScale = Vector3.one;
			

			controls [0].SetActive (false);
			// From level 5 onward, entering cartOn also sets arrowcount to 2.
			if (GameManager.Instance.i_CurrentLevel >= 5) {
				GameManager.Instance.arrowcount = 2;
			}


		}

	}
}
