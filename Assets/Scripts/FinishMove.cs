using UnityEngine;

public class FinishMove : MonoBehaviour {

	// Use this for initialization
	void Start () {

		MoveLeft ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each leg lasts 2 s and schedules the other leg after 2 s, so the object moves between local
	/// x -3.5 and 3.5 without end.
	/// </summary>
	void MoveLeft()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", -3.5f, "time",2f, "isLocal", true, "easetype", iTween.EaseType.linear));
		Invoke("MoveRight",2f);
	}
	void MoveRight()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", 3.5f, "time",2f, "isLocal", true, "easetype", iTween.EaseType.linear));
		Invoke("MoveLeft",2f);
	}
}
