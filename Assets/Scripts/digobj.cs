/*
 * Runs a staged digging sequence from trigger contacts and keeps its progress in the GameManager
 * singleton. Touching a "Dig"-tagged collider named 11complete to 15complete while down is set
 * records stage 1 to 5 in dig. Then, 1.5 s later, wait reveals that stage's objects. Touching an
 * "Enter"-tagged collider while up is set plays the effect and clears up, and 1.5 s later wait1
 * arms the next stop and shrinks obje[3]. Stage 3 on level 1, or stage 5, sets gamewin, adds 5 to
 * timer, hides the HUD and calls win a second later.
 */
using UnityEngine;

public class digobj : MonoBehaviour {
    /// <summary>
    /// obje[0] is shown by wait and hidden by wait1, and obje[3] is what wait1 scales. obje[1] and
    /// obje[2] appear at stage 1, and obje[4] to obje[7] at stages 2 to 5, so eight entries are
    /// needed.
    /// </summary>
    public GameObject[] obje;
	/// <summary>
	/// For stages 1 to 4, wait1 activates stops[n+1] and the next stage's wait deactivates it.
	/// stops[0] is deactivated at stage 1, and stops[1] is activated there and destroyed in wait1.
	/// </summary>
	public GameObject[] stops;
	public GameObject[] controls;
	/// <summary>
	/// Must carry a ParticleSystem, played on Enter and stopped in wait1.
	/// </summary>
	public GameObject part;
    // Use this for initialization
    void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
	/// <summary>
	/// Runs on every physics step of an overlap. The Enter branches clear up before scheduling
	/// wait1, so a lasting contact schedules it once.
	/// </summary>
	public void OnTriggerStay(Collider col)
	{
		if(col.gameObject.name=="11complete" && col.tag=="Dig" && GameManager.Instance.down)
		{
			GameManager.Instance.dig =1;
			Invoke("wait",1.5f);
		}
		else if(col.gameObject.name=="12complete" && col.tag=="Dig" && GameManager.Instance.down)
		{
			Debug.Log("oo1");
			GameManager.Instance.dig =2;
			Invoke("wait",1.5f);
		}
		 else if(col.gameObject.name=="13complete" && col.tag=="Dig" && GameManager.Instance.down)
		{
			GameManager.Instance.dig =3;
			Invoke("wait",1.5f);
		}
		 else if(col.gameObject.name=="14complete" && col.tag=="Dig" && GameManager.Instance.down)
		{
			GameManager.Instance.dig =4;
			Invoke("wait",1.5f);
		}
		 else if(col.gameObject.name=="15complete" && col.tag=="Dig" && GameManager.Instance.down)
		{
			GameManager.Instance.dig =5;
			Invoke("wait",1.5f);
		}
		else if (col.tag == "Enter" && GameManager.Instance.up && GameManager.Instance.dig==1) {
			part.GetComponent<ParticleSystem>().Play();
			GameManager.Instance.up = false;
			Invoke("wait1",1.5f);
		} else if (col.tag == "Enter" && GameManager.Instance.up && GameManager.Instance.dig==2) {
			part.GetComponent<ParticleSystem>().Play();
			GameManager.Instance.up = false;
			Invoke("wait1",1.5f);
		} else if (col.tag == "Enter" && GameManager.Instance.up && GameManager.Instance.dig==3) {
			part.GetComponent<ParticleSystem>().Play();
			GameManager.Instance.up = false;
			Invoke("wait1",1.5f);
		} else if (col.tag == "Enter" && GameManager.Instance.up && GameManager.Instance.dig==4) {
			part.GetComponent<ParticleSystem>().Play();
			GameManager.Instance.up = false;
			Invoke("wait1",1.5f);
		} else if (col.tag == "Enter" && GameManager.Instance.up && GameManager.Instance.dig==5) {
			part.GetComponent<ParticleSystem>().Play();
			GameManager.Instance.up = false;
			Invoke("wait1",1.5f);
		} 
	}
	 public void wait() {
	 if(GameManager.Instance.dig==1){
		obje[0].SetActive(true);
		obje[1].SetActive(true);
		stops[0].SetActive(false);
		obje[2].SetActive(true);
		stops[1].SetActive(true);
		} else if(GameManager.Instance.dig==2){
			Debug.Log("oo");
			obje[0].SetActive(true);
			obje[4].SetActive(true);
			stops[2].SetActive(false);
		}else if(GameManager.Instance.dig==3){
			obje[0].SetActive(true);
			obje[5].SetActive(true);
			stops[3].SetActive(false);
		}else if(GameManager.Instance.dig==4){
			obje[0].SetActive(true);
			obje[6].SetActive(true);
			stops[4].SetActive(false);
		}else if(GameManager.Instance.dig==5){
			obje[0].SetActive(true);
			obje[7].SetActive(true);
			stops[5].SetActive(false);
		}
	 }
	 /// <summary>
	 /// The local y scale target rises with the stage: 0.001 at stage 2, 0.0012 at stage 3, 0.0013
	 /// at stage 4 and 0.0015 at the finish, each over 0.5 s.
	 /// </summary>
	 public void wait1() {
		if(GameManager.Instance.dig==1){
			obje[0].SetActive(false);
			obje[3].SetActive(true);
			Destroy(stops[1]);
			stops[2].SetActive(true);
			part.GetComponent<ParticleSystem>().Stop();
		}else if(GameManager.Instance.dig==2){
			obje[0].SetActive(false);
			stops[3].SetActive(true);
			
			part.GetComponent<ParticleSystem>().Stop();
			 if(GameManager.Instance.i_CurrentLevel==1){
				iTween.ScaleTo(obje[3], iTween.Hash("y", 0.001f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
				}
				else {
				iTween.ScaleTo(obje[3], iTween.Hash("y", 0.001f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
				}
		}else if(GameManager.Instance.dig==3){
			obje[0].SetActive(false);
			part.GetComponent<ParticleSystem>().Stop();
			// On level 1, stage 3 finishes the level; other levels instead arm stops[4] and
			// continue.
			if(GameManager.Instance.i_CurrentLevel==1){
				GameManager.Instance.gamewin =true;
				iTween.ScaleTo(obje[3], iTween.Hash("y", 0.0015f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
				GameManager.Instance.timer= GameManager.Instance.timer+5;
			hide();
			Invoke("win",1f);
		} else {
			iTween.ScaleTo(obje[3], iTween.Hash("y", 0.0012f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
			
			stops[4].SetActive(true);
		}
		}else if(GameManager.Instance.dig==4){
			part.GetComponent<ParticleSystem>().Stop();
			obje[0].SetActive(false);
			
			stops[5].SetActive(true);
			iTween.ScaleTo(obje[3], iTween.Hash("y", 0.0013f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
		}else if(GameManager.Instance.dig==5){
			part.GetComponent<ParticleSystem>().Stop();
			
			obje[0].SetActive(false);
			GameManager.Instance.gamewin =true;
			iTween.ScaleTo(obje[3], iTween.Hash("y", 0.0015f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
			hide();
			GameManager.Instance.timer= GameManager.Instance.timer+5;
			Invoke("win",1f);
		}
    }
    /// <summary>
    /// Finds the HUD objects by name on each call, so TimerText, TimerBg and PauseBtn must exist,
    /// or GetComponent on the null result throws.
    /// </summary>
    public void hide() {
		
			controls[0].SetActive(false);
			controls[1].SetActive(false);
			GameObject.Find("TimerText").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("TimerBg").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("PauseBtn").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=false;
    }
    public void win() {
		// If gameover, time or pause is set, check1 picks the dialog: 1 shows time-over, and any
		// other value becomes 2 and shows level complete. With none of these set, level complete
		// is shown.
		if (GameManager.Instance.gameover || GameManager.Instance.time || GameManager.Instance.pause) {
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
