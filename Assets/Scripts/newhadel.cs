using UnityEngine;

public class newhadel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// A hit with an object tagged jump gives this body a spin of 20 radians per second about y.
	/// </summary>
	public void OnCollisionEnter(Collision col){


	if(col.gameObject.tag=="jump"){			
	gameObject.GetComponent<Rigidbody>().angularVelocity=new Vector3(0,20,0);

}

}
	

}
