using UnityEngine;

/// <summary>
/// Moves this object to local z -8, y 1.93 at 1.5 units per second.
/// </summary>
public class dogmove : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
		iTween.MoveTo(gameObject, iTween.Hash("z", -8f,"y",1.93f, "islocal", true, "speed", 1.5f, "easeType", iTween.EaseType.linear));
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
