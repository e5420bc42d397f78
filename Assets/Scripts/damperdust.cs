/*
 * Plays a dumping sequence and then returns control to the car. iTween oncomplete callbacks chain
 * dust, dust1, dust2 and dust3: two parts rotate in turn, controls[2] shrinks while controls[9]
 * grows, and dust3 starts fadeOut unless gameover, timeover or pause is set. While the screen is
 * black, fadeOut calls lifterun to show the car, camera, map and level-specific controls. fadeIn
 * then clears the screen, turns the pause button back on, resumes audio and deactivates this
 * object. Levels 2 and 11 follow one branch, levels 3 and 12 another.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.GamePlay;

public class damperdust : MonoBehaviour
{

	public GameObject[] controls;
	public GameObject fadeImg;
	public GameObject car;
	public GameObject cam;
	public GameObject map;
	public GameObject stop;
	public GameObject stop1;
	public GameObject dus;
	public GameObject su1;
	public GameObject particles;
	public float tranparancy;
	public float tranparancy1=1;
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public void dust ()
	{
		// controls[3] is hidden first. dust1 runs only when this rotation completes, because
		// oncompletetarget names this object.
		controls [3].SetActive (false);
		iTween.RotateTo (controls [0], iTween.Hash ("z", -75f, "islocal", true, "speed", 15f, "easeType", iTween.EaseType.easeOutQuint, "oncomplete", "dust1", "oncompletetarget", gameObject));


	}

	public void dust1 ()
	{

		iTween.RotateTo (controls [1], iTween.Hash ("z", -60f, "islocal", true, "speed", 15f, "easeType", iTween.EaseType.easeOutQuint, "oncomplete", "dust2", "oncompletetarget", gameObject));
	}

	public void dust2 ()
	{
				  
		// Levels 2 and 11 play a ParticleSystem directly. Levels 3 and 12 activate the particles
		// object instead and grow controls[9] with a different target and speed.
		if(GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 11){
			
			
			particles.GetComponent<ParticleSystem>().Play();
			// As on levels 3 and 12, only the second ScaleTo calls dust3.
			iTween.ScaleTo(controls[2],iTween.Hash("y",0f,"islocal",true,"speed",0.25f,"easeType",iTween.EaseType.easeOutQuint));
			controls[9].SetActive(true);
			iTween.ScaleTo(controls[9],iTween.Hash("y",0.9948f,"islocal",true,"speed",0.25f,"easeType",iTween.EaseType.easeOutQuint,"oncomplete","dust3","oncompletetarget",gameObject));
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12){
			particles.SetActive(true);
			iTween.ScaleTo(controls[2],iTween.Hash("y",0f,"islocal",true,"speed",0.25f,"easeType",iTween.EaseType.easeOutQuint));
			controls[9].SetActive(true);
			iTween.ScaleTo(controls[9],iTween.Hash("y",0.00185f,"islocal",true,"speed",0.05f,"easeType",iTween.EaseType.easeOutQuint,"oncomplete","dust3","oncompletetarget",gameObject));
		}
		
	}
				  
	public void dust3()
	{
				  // Levels 3 and 12 leave the particles active here.
				  if(GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 11){
			particles.GetComponent<ParticleSystem>().Stop();
		} 
		else if(GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12){
						
				  }

		// The fade, and with it lifterun and the return of the pause button, is skipped when any
		// of gameover, timeover or pause is set.
		if (GameManager.Instance.gameover || GameManager.Instance.timeover ||GameManager.Instance.pause) {
		} 
		else {
			StartCoroutine (fadeOut ());
		}
	}

	/// <summary>
	/// Each pass waits 0.05 s, adds 0.5 to the alpha and starts a new copy of itself while alpha is
	/// below 1. From 0 the alpha goes to 0.5, then 1.0, so the screen is opaque after two passes.
	/// </summary>
	public IEnumerator fadeOut ()
	{
		AudioListener.pause = true;
		fadeImg.SetActive(true);
		yield return new WaitForSeconds(0.05f);
		Color colr = fadeImg.GetComponent<UnityEngine.UI.Image> ().color;
		tranparancy = tranparancy + 0.5f;
		colr.a = tranparancy;
		fadeImg.GetComponent<UnityEngine.UI.Image> ().color = colr;
		if (fadeImg.GetComponent<UnityEngine.UI.Image>().color.a < 1 ) {
			StartCoroutine (fadeOut ());
			
		} else {
			// After 0.2 s at full dark, lifterun swaps in the car before fadeIn starts; levels 3
			// and 12 also set count to 2 first.
			yield return new WaitForSeconds(0.2f);
			if(GameManager.Instance.i_CurrentLevel==3 || GameManager.Instance.i_CurrentLevel == 12){
				GameManager.Instance.count=2;
				lifterun();
			}
			else if(GameManager.Instance.i_CurrentLevel==2 || GameManager.Instance.i_CurrentLevel == 11){
				lifterun();
			}
			StartCoroutine(fadeIn());
			if(GameManager.Instance.FadeProcess == false){
				
			}
		}
	}

	/// <summary>
	/// Counts tranparancy1 down from 1 to 0.5 to 0 in two passes. Both alphas are reset only while
	/// FadeProcess is false, which this also sets true.
	/// </summary>
	IEnumerator fadeIn(){
		yield return new WaitForSeconds(0.05f);
		Color colr = fadeImg.GetComponent<UnityEngine.UI.Image> ().color;
		tranparancy1 = tranparancy1 - 0.5f;
		colr.a = tranparancy1;
		fadeImg.GetComponent<UnityEngine.UI.Image> ().color = colr;
		if (fadeImg.GetComponent<UnityEngine.UI.Image>().color.a > 0 )
		{
			StartCoroutine (fadeIn ());
		} else {
			if(GameManager.Instance.FadeProcess==false)
			{
				GameManager.Instance.FadeProcess=true;
				tranparancy = 0;
				tranparancy1 = 1;
			}
			fadeImg.SetActive (false);
			if(GameManager.Instance.i_CurrentLevel==3 || GameManager.Instance.i_CurrentLevel == 12){
				Debug.Log("bb");
			GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=true;
				gameObject.SetActive(false);
				AudioListener.pause = false;
			}
			else if(GameManager.Instance.i_CurrentLevel==2 || GameManager.Instance.i_CurrentLevel == 11){
				Debug.Log("bb");
				GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=true;
				gameObject.SetActive(false);
				AudioListener.pause = false;
			}
		}
	}

	/// <summary>
	/// Which controls reappear depends on GameManager.Instance.i. With 1, controls 4 to 7 are
	/// scaled up and controls[8] is activated; otherwise a different set appears, with indices that
	/// differ between the two level branches. The map is pointed at car only on levels 3 and 12.
	/// </summary>
	public void lifterun(){
		if (GameManager.Instance.i_CurrentLevel == 3 || GameManager.Instance.i_CurrentLevel == 12) {
						dus.SetActive (false);
						su1.SetActive (true);
						controls [10].SetActive (true);
						if (GameManager.Instance.i == 1) {
								controls [4].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
								controls [5].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
								controls [6].transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
								controls [7].transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
								controls [8].SetActive (true);
						} else {
								controls [4].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
								controls [5].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
								controls [12].transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
								controls [11].SetActive (true);
						}
						cam.SetActive (true);
						stop.SetActive (true);
						stop1.SetActive (true);
						map.GetComponent<KGFMapSystem> ().SetTarget (car);
						map.SetActive (true);
						car.SetActive (true);
						controls [13].SetActive (true);
				} else if (GameManager.Instance.i_CurrentLevel == 2 || GameManager.Instance.i_CurrentLevel == 11) {
						if (GameManager.Instance.i == 1) {
								controls [8].SetActive (true);
								controls [4].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
								controls [5].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
				controls[6].transform.localScale = new Vector3(1.5f,1.5f,1.5f);
				controls[7].transform.localScale = new Vector3(1.5f,1.5f,1.5f);
		} else {
			controls [10].SetActive (true);
			controls [4].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
			controls [5].transform.localScale = new Vector3 (1.25f, 1.25f, 1.25f);
			controls [11].transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
		}
		controls [12].SetActive (true);
		map.SetActive (true);
		dus.SetActive (false);
		stop.SetActive (true);
		cam.SetActive (true);
		stop1.SetActive (true);
		car.SetActive (true);
		// Only on levels 2 and 11 is the car's Rigidbody made non-kinematic and this object moved
		// back to its parent's origin.
		car.GetComponent<Rigidbody> ().isKinematic = false;
		gameObject.transform.localPosition = Vector3.zero;
	}
}
}
