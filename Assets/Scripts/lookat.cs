using UnityEngine;

/// <summary>
/// Moves sideways along its local right axis while always facing target.
/// </summary>
public class lookat : MonoBehaviour {

	public Transform target;
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.right*Time.deltaTime*speed);
		// LookAt runs after the move so the facing matches the new position.
		transform.LookAt(target);	
	}
}
