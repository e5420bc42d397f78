/*
 * Switches between driving the truck (GameManager.Instance.i set to 1) and toop mode (i set to 2).
 * toop1 freezes the truck, hides its four controls by zero scale, moves too2 to canopoint and
 * swaps cameras. ship1 undoes each step and puts too2 back at a fixed local position.
 */
using UnityEngine;
using Assets.Scripts.GamePlay;
public class controlshift : MonoBehaviour
{
	public GameObject truck;
	public GameObject cam;
	public GameObject cam1;
	public GameObject boat;
	public GameObject boatsaver;
	public GameObject top1;
	public GameObject too2;
	public GameObject canopoint;
	public GameObject camer;
	public GameObject toopcontrol;
	public GameObject shipbtn;
	public GameObject toopbtn;
	public GameObject[] truckcontrol;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void toop1 ()
	{
				  GameManager.Instance.i=2;
		toopbtn.SetActive (false);
		camer.SetActive (false);
				  top1.SetActive(false);
		// truckcontrol[3] holds a UI Slider; its value is set to 0.35 each time toop mode starts.
		truckcontrol [3].GetComponent<UnityEngine.UI.Slider> ().value = 0.35f;
				  too2.transform.position =canopoint.transform.position;
				  boatsaver.SetActive(false);
				  boat.GetComponent<BarrelEffect>().enabled=false;
				  truck.GetComponent<Rigidbody> ().isKinematic = true;
				  truckcontrol [0].transform.localScale = Vector3.zero;
				  truckcontrol [1].transform.localScale = Vector3.zero;
				  truckcontrol [2].transform.localScale = Vector3.zero;
				  truckcontrol [3].transform.localScale = Vector3.zero;
		this.toopcontrol.SetActive (true);
		cam1.SetActive (true);
				  cam.SetActive(false);
		shipbtn.SetActive (true);

	}

	public void ship1 ()
	{
				  GameManager.Instance.i=1;
		this.toopcontrol.SetActive (false);
		
		// camer returns only while cars is 0; otherwise it stays off after toop1 hid it.
		if (GameManager.Instance.cars == 0) {
						camer.SetActive (true);
				} 
				  too2.transform.localPosition = new Vector3 (-1881, 6.37f, 474);
				  top1.SetActive(true);
		shipbtn.SetActive (false);
				  cam.SetActive(true);
				  cam1.SetActive(false);
				  truckcontrol [0].transform.localScale=Vector3.one ;
				  truckcontrol [1].transform.localScale =Vector3.one;
				  // Controls 2 and 3 come back at scale 2, not 1, the same values controlshide
				  // restores.
				  truckcontrol [2].transform.localScale =new Vector3(2, 2, 2);
		truckcontrol [3].transform.localScale =new Vector3(2, 2, 2);
				  boat.GetComponent<BarrelEffect>().enabled=true;
				  truck.GetComponent<Rigidbody> ().isKinematic = false;
				  toopbtn.SetActive(true);
				  boatsaver.SetActive(true);
	}


}
