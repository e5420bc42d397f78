using UnityEngine;

public class cranecontroller : MonoBehaviour
{

	public GameObject[] controls;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void up ()
	{
		
		// The target x angle is very large, so at a speed of 200 this call keeps the part turning
		// for a long time instead of reaching a nearby pose.
		iTween.RotateTo (controls [0], iTween.Hash ("x", 108000f, "speed", 200f, "easeType", iTween.EaseType.easeOutQuint, "isLocal", true));
				 
	}

	public void down ()
	{
		
	}

	public void right ()
	{
		
	}

	public void left ()
	{
		
	}

	public void up1 ()
	{

	}

	public void down1 ()
	{
		

	}
}
