/*
 * On start, if GameManager.count is 2, places dog and dog1 at fixed local positions turned 180
 * degrees. It then moves this object linearly to local y 0.07, z -23 at speed 1.5.
 */
using UnityEngine;

public class dogdown : MonoBehaviour {
		public GameObject dog;
		public GameObject dog1;
    // Use this for initialization
    void Start ()
    {
		if(GameManager.Instance.count==2){
			dog.transform.localPosition = new Vector3 (2.63f,2f,-10f);
			dog.transform.localRotation= Quaternion.Euler(-1.5f,180,0f);
			
			dog1.transform.localPosition = new Vector3 (2.63f,1.62f,-3.67f);
			dog1.transform.localRotation= Quaternion.Euler(-1.5f,180,0f);
		}
		iTween.MoveTo(gameObject, iTween.Hash("z", -23f,"y",0.07f, "islocal", true, "speed", 1.5f, "easeType", iTween.EaseType.linear));
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
