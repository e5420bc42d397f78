/*
 * Tracks vehicle damage on a bar that runs from 1 down to 0 and ends the game when it empties.
 * Each collision tagged force, Head or down, and each trigger tagged up, removes 0.25 and clips
 * the bar sprite to that width, so four hits empty it. A trigger tagged jump launches and spins
 * the body and sets a flag. Update turns that flag into a level-specific tween of a line object,
 * which wait1 sends back two seconds later. At zero, hidecontrols, the gameover flag and wait run
 * once.
 */
using UnityEngine;
using Assets.Scripts.GamePlay;
public class damager : MonoBehaviour
{
	public GameObject  bar;
	public GameObject man;
	public GameObject fire;
	public GameObject bar1;
	public GameObject line;
	public GameObject line1;
	public GameObject line2;
	public float barprogress;
	bool fir;
	bool jump;
	public GameObject [] controls;
	int radius=50;
	float time;
	// Use this for initialization
	void Start ()
	{
		barprogress = 1f;
		fir = false;
		jump = false;
		time = 500;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Flags set in physics callbacks are acted on here, in the next Update, and cleared so
		// each acts once.
		if (fir) {
			fire.SetActive (true);
			fir = false;
		}
		if (jump) {
			if(GameManager.Instance.i_CurrentLevel==6){
			iTween.MoveTo (line1, iTween.Hash ("y", -7.5f, "delay", 0.1f, "islocal", true, "speed", 5f, "easeType", iTween.EaseType.easeOutQuint));
				}
			else if(GameManager.Instance.i_CurrentLevel==10){
				Debug.Log ("okkk");
				iTween.MoveTo (line2, iTween.Hash ("y", 4.5f, "delay", 0.1f, "islocal", true, "speed", 5f, "easeType", iTween.EaseType.easeOutQuint));
				}
			else{
				iTween.MoveTo (line, iTween.Hash ("y", -7.56f, "delay", 0.1f, "islocal", true, "speed", 5f, "easeType", iTween.EaseType.easeOutQuint));
			}
			// wait1 reverses the move after two seconds; levels 6 and 10 use their own line object
			// and heights.
			Invoke("wait1",2f);
			jump=false;
		}
	}

	public void wait1(){
		if(GameManager.Instance.i_CurrentLevel==6){
			iTween.MoveTo (line1, iTween.Hash ("y", -9.26f, "islocal", true, "speed", 2.5f, "easeType", iTween.EaseType.easeOutQuint));
		}
		else if(GameManager.Instance.i_CurrentLevel==10){
			iTween.MoveTo (line2, iTween.Hash ("y",2.03f, "islocal", true, "speed", 2.5f, "easeType", iTween.EaseType.easeOutQuint));
		}
		else{
			iTween.MoveTo (line, iTween.Hash ("y", -9.33f, "islocal", true, "speed", 2.5f, "easeType", iTween.EaseType.easeOutQuint));
		}
	}




	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "force") {
			barprogress = barprogress - 0.25f;
			// The ClipRect width equals barprogress: 1 shows the whole bar, 0.75 remains after one
			// hit and 0 after four.
			bar.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, barprogress, 1);
		}
		if (col.gameObject.tag == "Head") {
			barprogress = barprogress - 0.25f;
			bar.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, barprogress, 1);
		}
		if (col.gameObject.tag == "down") {
			gameObject.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (2, 2, 0);
			barprogress = barprogress - 0.25f;
			bar.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, barprogress, 1);
		}
		// Once the game is over, further hits change nothing more.
		if (barprogress<=0 && GameManager.Instance.gameover == false) {
			hidecontrols ();
			GameManager.Instance.gameover = true;
			 GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds +3f;
			// The collision path shows the dialog after 0.5 s. The trigger path waits 3 s, hides
			// man and sets fir so Update shows fire.
			Invoke ("wait", 0.5f);
				}
	}

	public void OnTriggerEnter(Collider cool){
		if(cool.tag=="jump"){
			Debug.Log ("ok");
			jump=true;
			// jump does no damage, but the empty-bar check below still runs after it.
			gameObject.GetComponent<Rigidbody> ().AddForce (transform.up * 100000);
			gameObject.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (5, 5, 5);

		}
		if (cool.tag == "up") {
			gameObject.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (1, 1, 1);
			barprogress = barprogress - 0.25f;
			bar.GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, barprogress, 1);
		}
		if (barprogress <= 0 && GameManager.Instance.gameover == false) {
			Debug.Log ("ok");
			man.SetActive (false);
			fir = true;
			hidecontrols ();
			GameManager.Instance.gameover = true;
			 GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds +3f;
			Invoke ("wait", 3);
		}
	}

	/// <summary>
	/// Shows the game-over dialog, with popcheck set to 1, only if none of gamewin, pause or time
	/// was set during the delay.
	/// </summary>
	public void wait(){
		if (GameManager.Instance.gamewin || GameManager.Instance.pause || GameManager.Instance.time) {
			
				} else {
			GameManager.Instance.popcheck = 1;
			GameObject.Find ("GamePlay").GetComponent<GameController> ().ShowGameOverDialog ();
		}
	}

	public void hidecontrols(){
		bar1.SetActive(false);
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("TimerText").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("TimerBg").GetComponent<MeshRenderer>().enabled=false;
		controls [0].transform.localScale = Vector3.zero;
		controls [1].transform.localScale = Vector3.zero;
		controls [2].transform.localScale = Vector3.zero;
		controls [3].transform.localScale = Vector3.zero;
	}
}
