using UnityEngine;

/// <summary>
/// Raises and lowers the up1 object and keeps GameManager's up and down flags in step with it.
/// </summary>
public class liftercontroller : MonoBehaviour {
	public GameObject up1;
	public static bool uping=false;
	public static bool downing;
	// Use this for initialization
	void Start () {
		uping=false;
		downing=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void up(){
		CancelInvoke("wait");
		iTween.Resume(up1);
		GameManager.Instance.up=true;
		GameManager.Instance.down=false;
		// Local y 0.2 at 0.05 units per second; from 0.1 this takes two seconds.
		iTween.MoveTo(up1, iTween.Hash("y", 0.2f, "islocal", true, "speed", 0.05f, "easeType", iTween.EaseType.linear));
		
	}
	public void up2(){
		CancelInvoke("wait");
		iTween.Pause (up1);
		GameManager.Instance.up=false;
		GameManager.Instance.down=false;
	}
	public void down(){
		iTween.Resume(up1);
		iTween.MoveTo(up1, iTween.Hash("y", 0.1f, "islocal", true, "speed", 0.05f, "easeType", iTween.EaseType.linear));
		GameManager.Instance.up=false;
		// down is set half a second later, after the lift has started moving down, unless up or
		// up2 comes first.
		Invoke("wait",0.5f);
	}
	public void wait(){
		GameManager.Instance.down=true;
	}
}
