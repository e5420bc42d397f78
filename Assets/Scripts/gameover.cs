/*
 * Ends the round when this object hits something tagged road or a projectile, or on any collision
 * when this object is itself tagged Head. GameManager.popcheck works as a one-time latch: each
 * collision and trigger branch requires it to be zero and sets it to one, so later hits do
 * nothing. The game-over dialog comes from the GameController on the GamePlay object, unless the
 * game is already won, paused or the time flag is set.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	public GameObject[] controls;
	public GameObject timer;
	public GameObject cambtn;
	public GameObject refres;
	public GameObject cam1;
	public GameObject[] lives;
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	public void OnCollisionEnter(Collision col)
	{
		// Setting popcheck at once, before the 0.1 second Invoke delay, stops repeated contacts in
		// that window from queuing more calls to wait.
		if(col.gameObject.tag=="road" &&  GameManager.Instance.popcheck==0){
			GameManager.Instance.popcheck=1;
			Invoke("wait",0.1f);
		}
		if( (col.gameObject.tag=="Projectile" ||  col.gameObject.tag=="Projectile1") &&  GameManager.Instance.popcheck==0 ){
			Debug.Log("okok");
			// falling is set even when win, pause or time suppresses the dialog.
			GameManager.Instance.falling=true;
			Debug.Log(col.gameObject.name);

			if(GameManager.Instance.gamewin || GameManager.Instance.pause  || GameManager.Instance.time){
			}
			else{
				GameManager.Instance.popcheck=1;
				GameManager.Instance.gameover=true;
				timer.GetComponent<AudioSource>().Stop();
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
			}
		}
		// This tests this object's own tag, so a Head reacts to any collision; it is skipped if an
		// earlier branch in this call already set popcheck.
		if(this.gameObject.tag=="Head" && GameManager.Instance.popcheck==0){
			Debug.Log("belnetia11");
			GameManager.Instance.falling=true;
			if(GameManager.Instance.gamewin || GameManager.Instance.pause  || GameManager.Instance.time){
			}
			else{
				GameManager.Instance.popcheck=1;
				GameManager.Instance.gameover=true;
				GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find ("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
			}
		}
	}

	public void OnTriggerEnter(Collider cool)
	{
		Debug.Log(cool.name);
		// A road trigger only marks game over; it shows no dialog and hides no controls.
		if(cool.tag=="road" &&  GameManager.Instance.popcheck==0){
			GameManager.Instance.popcheck=1;
			Debug.Log(cool.name);
			GameManager.Instance.gameover=true;
		}
	}
	/// <summary>
	/// wait scales twelve controls to zero, so controls must hold at least twelve entries. It also
	/// hides the pause button and timer before the win, pause and time check gates the dialog.
	/// </summary>
	public void wait()
	{

		
		GameManager.Instance.gameover=true;
		timer.GetComponent<AudioSource>().Stop();
		controls[0].transform.localScale =Vector3.zero;
		controls[1].transform.localScale =Vector3.zero;
		controls[2].transform.localScale =Vector3.zero;
		controls[3].transform.localScale =Vector3.zero;
		controls[4].transform.localScale =Vector3.zero;
		controls[5].transform.localScale =Vector3.zero;
		controls[6].transform.localScale =Vector3.zero;
		controls[7].transform.localScale =Vector3.zero;
		controls[8].transform.localScale =Vector3.zero;
		controls[9].transform.localScale =Vector3.zero;
		controls[10].transform.localScale =Vector3.zero;
		controls[11].transform.localScale =Vector3.zero;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled = false;

		if(GameManager.Instance.gamewin || GameManager.Instance.pause  || GameManager.Instance.time){
		}
		else{
			GameManager.Instance.popcheck=1;
			GameManager.Instance.gameover=true;
			GameObject.Find ("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
		}
	
	}

	/// <summary>
	/// This shows the dialog directly, with no flag checks.
	/// </summary>
	public void fire()
	{
		GameObject.Find ("GamePlay").GetComponent<GameController>().ShowGameOverDialog();
	}
}
