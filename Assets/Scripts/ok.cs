using UnityEngine;

/// <summary>
/// end hides the first five entries of trye, so it needs at least five.
/// </summary>
public class ok : MonoBehaviour {
	public GameObject[] trye;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void end(){
		trye [0].SetActive(false);
		trye [1].SetActive(false);
		trye [2].SetActive(false);
		trye [3].SetActive(false);
		trye [4].SetActive(false);
	}
}
