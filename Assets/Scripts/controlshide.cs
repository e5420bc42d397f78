/*
 * Hides and restores the driving HUD when play switches vehicles, and runs a cutscene on level 2.
 * After fire() sets a flag, Update activates fies[1] once and calls fad a second later; on level 1
 * the flag only keeps fies[0] active. fad hides ships[0] and starts fadeOut, which darkens
 * fadeImg, hides came and ship, and starts fadeIn. fadeIn clears the image and calls animation,
 * which shows ani for four seconds. ending then restores the controls through unhidecontrol and
 * points the map at boatship.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.GamePlay;
public class controlshide : MonoBehaviour
{
	public GameObject[] controls;
	public GameObject toopcontrols;
	public GameObject shipbtn;
	public GameObject topobtn;
	public GameObject ship;
	public GameObject map;
	public GameObject ani;
	public GameObject came;
	public GameObject boatship;
	public GameObject cam1;
	public GameObject playerbar;
	public GameObject cam2;
	public GameObject[] ships;
	public GameObject[] fies;
	public GameObject[] arr;
	public GameObject[] playerarr;
	bool fir;
	public GameObject Explosion;
	public float tranparancy;
	public GameObject fadeImg;
	public float tranparancy1=1;
	/// <summary>
	/// Latches the level 2 branch in Update so it runs once instead of every frame.
	/// </summary>
	bool check;
	// Use this for initialization
	void Start ()
	{
		fir = false;
		check = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (fir) {
			// Level 1 has no latch, so fies[0] is re-activated on each frame while fir is set.
			if (GameManager.Instance.i_CurrentLevel == 1) {
				fies [0].SetActive (true);
			} else if (GameManager.Instance.i_CurrentLevel == 2 && check == false) {
				check = true;
				fies [1].SetActive (true);
				Invoke ("fad", 1f);
			}

		}
	}

	/// <summary>
	/// Scaling controls to zero hides them while their objects stay active. A kinematic Rigidbody
	/// stops physics from moving the ship while the HUD is away.
	/// </summary>
	public void shipcontrols ()
	{
		GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
		ship.GetComponent<Rigidbody> ().isKinematic = true;
		// Level 1 hides both buttons; other levels hide only topobtn and leave shipbtn shown.
		if (GameManager.Instance.i_CurrentLevel == 1) {
			topobtn.SetActive (false);
			shipbtn.SetActive (false);
		} else {
			topobtn.SetActive (false);
		}
		cam2.SetActive (false);
		arr [0].GetComponent<KGFMapIcon> ().SetVisibility (true);
		map.SetActive (false);
		controls [0].transform.localScale = Vector3.zero;
		controls [1].transform.localScale = Vector3.zero;
		controls [2].transform.localScale = Vector3.zero;
		controls [3].transform.localScale = Vector3.zero;
		if (GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 10) {
			playerbar.SetActive (false);
		}

	}

	/// <summary>
	/// Hides the same HUD as shipcontrols, but hides both map icons and deactivates the whole
	/// toopcontrols object instead of scaling controls.
	/// </summary>
	public void toopcontrol ()
	{
		GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
		ship.GetComponent<Rigidbody> ().isKinematic = true;
		if (GameManager.Instance.i_CurrentLevel == 1) {
			topobtn.SetActive (false);
			shipbtn.SetActive (false);
		} else {
			shipbtn.SetActive (false);
		}
		cam2.SetActive (false);
		arr [0].GetComponent<KGFMapIcon> ().SetVisibility (false);
		playerarr [0].GetComponent<KGFMapIcon> ().SetVisibility (false);
		map.SetActive (false);
		toopcontrols.SetActive (false);

		if (GameManager.Instance.i_CurrentLevel == 7 || GameManager.Instance.i_CurrentLevel == 10) {
			playerbar.SetActive (false);
		}
	}

	public void fire ()
	{
		fir = true;
	}

	/// <summary>
	/// Each pass waits 0.15 s, adds 0.1 to the alpha and starts a fresh copy of itself while alpha
	/// is below 1. From 0 that takes roughly ten passes. Audio stays paused through the fade.
	/// </summary>
	public IEnumerator fadeOut ()
	{
		
		AudioListener.pause = true;
				fadeImg.SetActive (true);
				yield return new WaitForSeconds (0.15f);
				Color colr = fadeImg.GetComponent<UnityEngine.UI.Image> ().color;
				tranparancy = tranparancy + 0.1f;
				colr.a = tranparancy;
				fadeImg.GetComponent<UnityEngine.UI.Image> ().color = colr;
				if (fadeImg.GetComponent<UnityEngine.UI.Image> ().color.a < 1) {
						StartCoroutine (fadeOut ());
						
				} else {
			yield return new WaitForSeconds (1f);
			came.SetActive (false);
						ship.SetActive (false);
						StartCoroutine (fadeIn ());
				if (GameManager.Instance.FadeProcess == false) {

				}
				}
		}

	/// <summary>
	/// Mirrors fadeOut: every 0.1 s the alpha drops by 0.1 from tranparancy1 until it reaches 0 or
	/// below, then the image is hidden and animation starts.
	/// </summary>
	IEnumerator fadeIn ()
	{
                  
				yield return new WaitForSeconds (0.1f);
				Color colr = fadeImg.GetComponent<UnityEngine.UI.Image> ().color;
				tranparancy1 = tranparancy1 - 0.1f;
				colr.a = tranparancy1;
				fadeImg.GetComponent<UnityEngine.UI.Image> ().color = colr;
				if (fadeImg.GetComponent<UnityEngine.UI.Image> ().color.a > 0) {
						StartCoroutine (fadeIn ());
				} else {
						
			// Both alphas are reset only while FadeProcess is false, which this also sets true. A
			// later fade therefore starts from the previous values unless FadeProcess is false
			// again.
			if (GameManager.Instance.FadeProcess == false) {

				Debug.Log ("bbb");
				GameManager.Instance.FadeProcess = true;
				tranparancy = 0;
				tranparancy1 = 1;
						}
				fadeImg.SetActive (false);
				animation ();



				}

		}

	public void fad ()
	{
		ships [0].SetActive (false);
		StartCoroutine (fadeOut ());
	}

	/// <summary>
	/// Chooses the end dialog. If any of gameover, time or pause is set, check1 == 1 shows
	/// ShowTimeOver; otherwise check1 becomes 2 and the level-complete dialog shows. If none is
	/// set, the level-complete dialog shows directly.
	/// </summary>
	public void wait(){

		if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause) {
			if (GameManager.Instance.check1 == 1) {
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowTimeOver ();
			} else {
				GameManager.Instance.check1 = 2;
				GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
			}
		}else {
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
		}

	}

	public void animation ()
	{
		ani.SetActive (true);
		Invoke ("ending", 4f);
	}

	/// <summary>
	/// Setting cars to 1 before unhidecontrol keeps cam2 off there. Audio, paused since fadeOut,
	/// resumes only on levels 2 and 11, which also activate their own arr entries.
	/// </summary>
	public void ending ()
	{
		ani.SetActive (false);
		GameManager.Instance.cars = 1;
		GameManager.Instance.i = 1;
		unhidecontrol ();
		boatship.SetActive (true);
		map.GetComponent<KGFMapSystem> ().SetTarget (boatship);
		if (GameManager.Instance.i_CurrentLevel == 2) {
			arr [1].SetActive (true);
			arr [2].SetActive (true);
			AudioListener.pause = false;
		} else if (GameManager.Instance.i_CurrentLevel == 11) {
			arr [3].SetActive (true);
			arr [4].SetActive (true);
			arr [5].SetActive (true);
			AudioListener.pause = false;
		}

	}

	/// <summary>
	/// Reverses shipcontrols: controls 0 and 1 return to scale 1 and controls 2 and 3 to scale 2.
	/// cam2 comes back only while cars is 0.
	/// </summary>
	public void unhidecontrol ()
	{
		cam1.SetActive (true);
		if (GameManager.Instance.cars == 0) {
			cam2.SetActive (true);
		} else {
			cam2.SetActive (false);
		}
		GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = true;
		controls [0].transform.localScale = Vector3.one;
		controls [1].transform.localScale = Vector3.one;
		controls [2].transform.localScale = new Vector3 (2f, 2f, 2f);
		controls [3].transform.localScale = new Vector3 (2f, 2f, 2f);
		map.SetActive (true);
	}
}
