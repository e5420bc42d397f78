/*
 * Uses iTween callbacks to switch between a camera view and play. Start raises win to local y
 * 15.68 over 5 s. stop2 then hides camer, shows and enables PauseBtn, and makes the level's cars
 * non-kinematic so physics moves them. Down reverses this: it hides PauseBtn, shows camer and
 * lowers win to 14, after which stop3 hides camer and lowers its depth.
 */
using UnityEngine;

public class moveup : MonoBehaviour {
	public GameObject camer;
	public GameObject win;
	/// <summary>
	/// Must hold at least 25 entries, because level 12 reads car[24].
	/// </summary>
	public GameObject[] car;
	public GameObject arrow;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(win, iTween.Hash("y",15.68f,"time",5.0f,"easetype",iTween.EaseType.easeInCubic,"isLocal",true,"oncomplete","stop2","oncompletetarget",gameObject));
	}
	void Update() {


	}
	public void stop2()
	{
				camer.SetActive (false);
		// PauseBtn is looked up by name. Its renderer and tk2dButton are switched together so the
		// button is visible exactly when it is clickable.
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = true;
		car [0].GetComponent<Rigidbody> ().isKinematic = false;
		// Which extra cars are released depends on the level. For example, level 2 frees car[2]
		// and car[3], while levels without a branch, such as 3, 6, 9 or 11, free only car[0].
		if (GameManager.Instance.i_CurrentLevel == 1)
			car [1].GetComponent<Rigidbody> ().isKinematic = false;
		else if (GameManager.Instance.i_CurrentLevel == 2) {
			car [2].GetComponent<Rigidbody> ().isKinematic = false;
			car [3].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 4) {
						car [4].GetComponent<Rigidbody> ().isKinematic = false;
						car [5].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 5) {
						car [6].GetComponent<Rigidbody> ().isKinematic = false;
						car [7].GetComponent<Rigidbody> ().isKinematic = false;
						car [8].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 7) {
						car [9].GetComponent<Rigidbody> ().isKinematic = false;
						car [10].GetComponent<Rigidbody> ().isKinematic = false;
						car [11].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 8) {
						car [12].GetComponent<Rigidbody> ().isKinematic = false;
						car [13].GetComponent<Rigidbody> ().isKinematic = false;
						car [14].GetComponent<Rigidbody> ().isKinematic = false;
						car [15].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 10) {
						car [16].GetComponent<Rigidbody> ().isKinematic = false;
						car [17].GetComponent<Rigidbody> ().isKinematic = false;
						car [18].GetComponent<Rigidbody> ().isKinematic = false;
						car [19].GetComponent<Rigidbody> ().isKinematic = false;
				} else if (GameManager.Instance.i_CurrentLevel == 12) {
						car [20].GetComponent<Rigidbody> ().isKinematic = false;
						car [21].GetComponent<Rigidbody> ().isKinematic = false;
						car [22].GetComponent<Rigidbody> ().isKinematic = false;
						car [23].GetComponent<Rigidbody> ().isKinematic = false;
						car [24].GetComponent<Rigidbody> ().isKinematic = false;
				}
		
	}
	public void stop3()
	{
		
		 camer.SetActive (false);

		// With depth -2, cameras of higher depth draw over this one.
		camer.GetComponent<Camera>().depth=-2;

	}
	public void Down()
	{
		// On level 1, car[1] is hidden and made kinematic again so it stays still until stop2
		// frees it, and arrow is shown.
		if(GameManager.Instance.i_CurrentLevel==1)
		{
			arrow.SetActive(true);
			GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
			car[1].SetActive(false);
			car[1].GetComponent<Rigidbody>().isKinematic=true;
		}
		GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
		camer.SetActive (true);
		iTween.MoveTo(win, iTween.Hash("y",14f,"time",5.0f,"easetype",iTween.EaseType.easeInCubic,"isLocal",true,"oncomplete","stop3","oncompletetarget",gameObject));
	}
}
