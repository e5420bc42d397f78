using UnityEngine;

/// <summary>
/// Swaps the active load when the lifter stays inside a tagged trigger.
/// </summary>
public class load : MonoBehaviour {
	public GameObject[] loads;
	public GameObject up1;
	private bool check;
	private bool check1;
	private bool check2;
	// Use this for initialization
	void Start () {
		check=false;
	check1=false;
		check2=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerStay(Collider coll)
	
	{
		
		// Each branch needs its tag, the lift moving (down or up) and its load not yet placed.
		if (coll.tag == "up" && (GameManager.Instance.down || GameManager.Instance.up) &&!check) {
			Debug.Log("okk11");
			loads[0].SetActive(false);
			loads[1].SetActive(true);
			check=true;
			// Unhide lowers up1 and clears both flags, which stops later branches from firing
			// through up.
			Unhide ();

			
		}
		if (coll.tag == "down" && (GameManager.Instance.down || GameManager.Instance.up) && !check1) {
			Debug.Log("okk1");

			loads[1].SetActive(false);
			loads[2].SetActive(true);
			check1=true;

			Unhide ();

		}
		if (coll.tag == "up1" && (GameManager.Instance.down || GameManager.Instance.up) && !check2) {
			Debug.Log("okk");
			loads[3].SetActive(false);
			loads[1].SetActive(true);
			check2=true;

			Unhide ();
			
		}


	}
	/// <summary>
	/// Needs a GameWin component on this same object.
	/// </summary>
	public void Unhide()
	{
		Debug.Log ("ndjdnv");
		gameObject.GetComponent<GameWin>().unhide1();
		iTween.MoveTo(up1, iTween.Hash("y", 0.1f, "islocal", true, "speed", 0.05f, "easeType", iTween.EaseType.linear));
		GameManager.Instance.up=false;
		GameManager.Instance.down=false;
		
	}

}
