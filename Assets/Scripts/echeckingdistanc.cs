/*
 * Ends a level when the player comes close to this object, then fades the screen out and in before
 * the end dialog. The first time Update finds the player within the radius for level 1, 6 or 9, it
 * freezes player and ship[0], sets gamewin, adds 5 to timer and starts fadeOut. fadeOut darkens
 * fadeImg, calls controlshide.shipcontrols on GamePlay and hands over to fadeIn, which clears the
 * image and schedules wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class echeckingdistanc : MonoBehaviour 
{
	private float xDist ;
    private float distance ;
    private float y_euler;
    private float X_euler;
    public GameObject player ;
    public GameObject[] ship;
    public float tranparancy=0.0f, tranparancy1=1.0f;
	public GameObject fadeImg;
	/// <summary>
	/// Set by the first in-range frame, so the win sequence starts only once.
	/// </summary>
	bool check;
    // Use this for initialization
    void Start () 
	{
		check=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
								distance=Vector3.Distance (player.transform.position, gameObject.transform.position);
						        y_euler = player.transform.eulerAngles.y - gameObject.transform.eulerAngles.y;
								// The radius is 30 on level 1, 45 on level 6 and 55 on level 9;
								// other levels never end here. Kinematic bodies stay still during
								// the fade.
								if (distance >= -30f && distance <= 30f &&  check == false&&GameManager.Instance.i_CurrentLevel==1 ) {
									check=true;
									player.GetComponent<Rigidbody>().isKinematic=true;
									ship [0].GetComponent<Rigidbody> ().isKinematic = true;
									GameManager.Instance.gamewin=true;
									GameManager.Instance.timer= GameManager.Instance.timer+5;
									StartCoroutine (fadeOut ());
							
							}
								else if ((distance >= -45f && distance <= 45f &&  check == false&&GameManager.Instance.i_CurrentLevel==6)) {
									check=true;
									player.GetComponent<Rigidbody>().isKinematic=true;
									ship [0].GetComponent<Rigidbody> ().isKinematic = true;
									GameManager.Instance.gamewin=true;
									GameManager.Instance.timer= GameManager.Instance.timer+5;
									StartCoroutine (fadeOut ());
								}
								else if ((distance >= -55f && distance <= 55f &&  check == false&&GameManager.Instance.i_CurrentLevel==9)) {
									check=true;
									player.GetComponent<Rigidbody>().isKinematic=true;
									ship [0].GetComponent<Rigidbody> ().isKinematic = true;
									GameManager.Instance.gamewin=true;
									GameManager.Instance.timer= GameManager.Instance.timer+5;
									StartCoroutine (fadeOut ());
								}



}


					/// <summary>
					/// Raises alpha by 0.1 every 0.15 s, each step starting a fresh copy of this
					/// coroutine. From 0 it takes about ten steps to reach 1, then holds for 1 s.
					/// </summary>
					public	 IEnumerator fadeOut()
						{
					
						AudioListener.pause = false;
						fadeImg.SetActive (true);
						yield return new WaitForSeconds(0.15f);
						Color colr = fadeImg.GetComponent<Image>().color;
						tranparancy = tranparancy+0.1f;
						colr.a= tranparancy;
						fadeImg.GetComponent<Image>().color = colr;
						if (fadeImg.GetComponent<Image>().color.a<1.0f)
						{
							StartCoroutine(fadeOut());
						} else {
						yield return new WaitForSeconds (1f);

						GameObject.Find("GamePlay").GetComponent<controlshide>().shipcontrols();
						StartCoroutine(fadeIn());
						}
					

						}



						/// <summary>
						/// Lowers alpha by 0.1 every 0.1 s from 1 until it is no longer above 0.
						/// </summary>
						IEnumerator fadeIn ()
						{
						yield return new WaitForSeconds(0.1f);
						Color colr = fadeImg.GetComponent<Image>().color;
						
						tranparancy1 = tranparancy1 -0.1f;
						colr.a= tranparancy1;
						fadeImg.GetComponent<Image>().color = colr;
						if (fadeImg.GetComponent<Image>().color.a>0.0f)
						{
							StartCoroutine(fadeIn());
						}else {
							// The alpha counters are reset for another fade only while FadeProcess
							// is still false, and this sets that flag.
							if(!GameManager.Instance.FadeProcess ){
							 Debug.Log("bbb");
							GameManager.Instance.FadeProcess=true;
							tranparancy=0f;
							tranparancy1=1f;
						}
						
							fadeImg.SetActive (false);
							Invoke ("wait",0.5f);
						}


					}
					

						public void wait() {
						///winscreen
						
							
						
						if (GameManager.Instance.gameover||GameManager.Instance.time||GameManager.Instance.pause) {
							if (GameManager.Instance.check1 == 1) {
							GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowTimeOver ();
						} else {
								GameManager.Instance.check1 = 2;
							GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
					}
					} else {
						GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowLevelCompleteDialog ();
					}	
						}


}
