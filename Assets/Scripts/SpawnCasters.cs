/*
 * Scrolls seven copies of the scene object named square, plus the object named line, downward
 * every frame. Each object wraps back to the top once it passes y -30.
 */
using UnityEngine;

public class SpawnCasters : MonoBehaviour {
	private GameObject[] casters;
	private GameObject line;
		void Start () {
		casters = new GameObject[7];
		casters [0] = GameObject.Find ("square");
		
		line = GameObject.Find ("line");
		for (int i=1; i< casters.Length; i++) {
			casters [i] = Instantiate (casters [0]);
			casters [i].transform.position = new Vector3 (Random.Range (-1.0f, 1.0f) * (35f), Random.Range (-1.0f, 1.0f) * (35), 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		for (int i=0; i< casters.Length; i++) {
			Vector3 pos = casters[i].transform.position;
			if (  pos.y < -30) {
				pos.y = 35;
				// The respawn x is pushed 12 units away from the centre. For example, a random
				// value of -0.5 gives -7.5, which becomes -19.5, so x lands 12 to 27 units from 0
				// on either side.
				pos.x = Random.Range (-1.0f, 1.0f) * (15f);
				if (pos.x<0) {
							pos.x-=12;
				}
				if (pos.x>0) {
						pos.x+=12;
				}
			}
			else {
				// Moves 0.9 units per frame rather than per second, so the fall speed follows the
				// frame rate.
				pos.y-=0.9f;
			}
		casters[i].transform.position = pos;
	}
		Vector3	pos2 = line.transform.position;
			if (  pos2.y < -30) {
				pos2.y = 40;
				
			}
			else {
				pos2.y-=0.9f;
			}
			line.transform.position = pos2;
			
	}
}
