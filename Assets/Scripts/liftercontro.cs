/*
 * Public button handlers rotate three lever objects with iTween: controls[0] on local y,
 * controls[1] on local z and controls[2] on local x. Each stop method pauses one lever. Some
 * handlers also write the shared GameManager up/down flags.
 */
using UnityEngine;

public class liftercontro : MonoBehaviour {
	/// <summary>
	/// Needs at least three entries, because indexes 0, 1 and 2 are each driven by their own
	/// handlers.
	/// </summary>
	public GameObject[] controls;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clears both flags, so while this lever moves, the load trigger checks that need either flag
	/// cannot fire.
	/// </summary>
	public void up(){
		GameManager.Instance.up=false;
		GameManager.Instance.down=false;
		iTween.Resume (controls[0]);
		iTween.RotateTo(controls[0],iTween.Hash("y",0f,"islocal",true,"speed",15.0f,"easeType",iTween.EaseType.linear));
	}
	public void stop(){
		iTween.Pause (controls[0]);
	}
	public void stop1(){
		iTween.Pause (controls[1]);
	}
	public void stop2(){
		iTween.Pause (controls[2]);
	}
	public void down(){
		iTween.Resume (controls[0]);
		iTween.RotateTo(controls[0],iTween.Hash("y",40f,"islocal",true,"speed",15.0f,"easeType",iTween.EaseType.linear));
	}
	public void right(){
		iTween.Resume (controls[1]);
		iTween.RotateTo(controls[1],iTween.Hash("z",1080f,"islocal",true,"speed",25.0f,"easeType",iTween.EaseType.linear));
	}
	public void left(){
		GameManager.Instance.up=false;
		GameManager.Instance.down=false;
		iTween.Resume (controls[1]);
		iTween.RotateTo(controls[1],iTween.Hash("z",-1080f,"islocal",true,"speed",25.0f,"easeType",iTween.EaseType.linear));
	}
	/// <summary>
	/// Sets down and clears up, which lets load's trigger checks pass while this lever moves.
	/// </summary>
	public void up1(){
		GameManager.Instance.down=true;
		GameManager.Instance.up=false;
		iTween.Resume (controls[2]);
		iTween.RotateTo(controls[2],iTween.Hash("x",-15f,"islocal",true,"speed",15.0f,"easeType",iTween.EaseType.linear));
	}
	public void down1(){
		iTween.Resume (controls[2]);
		iTween.RotateTo(controls[2],iTween.Hash("x",45f,"islocal",true,"speed",15.0f,"easeType",iTween.EaseType.linear));
	}
}
