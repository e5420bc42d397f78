/*
 * Keeps lock flags in PlayerPrefs for five jet skis and a second world, with 1 meaning locked and
 * 0 meaning unlocked.
 */
using UnityEngine;

public class prefs1 : MonoBehaviour {
	public string[] JETS = new string[]{JETSKI1,JETSKI2,JETSKI3,JETSKI4,JETSKI5};
	public const string JETSKI1="JETSKI1";
	public const string JETSKI2="JETSKI2";
	public const string JETSKI3="JETSKI3";
	public const string JETSKI4="JETSKI4";
	public const string JETSKI5="JETSKI5";
	public const string char1="asdJETSKI1";
	public const string char2="xcvJETSKI2";
	public const string char3="123JETSKI3";
	public const string char4="lalaJETSKI4";
	public const string char5="zeeJETSKI5";

	public const string WORLD2="WORLD22";

	public void setFIRST()
	{
		// Initial state: only JETSKI1 is unlocked; the other four and world 2 are locked.
		PlayerPrefs.SetInt(JETSKI1,0);
		PlayerPrefs.SetInt(JETSKI2,1);
		PlayerPrefs.SetInt(JETSKI3,1);
		PlayerPrefs.SetInt(JETSKI4,1);
		PlayerPrefs.SetInt(JETSKI5,1);

		PlayerPrefs.SetInt(WORLD2,1);
	}

	public bool check_jetski_locked(int i)
	{
		// i is 1-based, so i = 1 reads JETSKI1; any value outside 1 to 5 throws
		// IndexOutOfRangeException. An unset key reads as 0, so items count as unlocked until
		// setFIRST has run.
		if(PlayerPrefs.GetInt(JETS[i-1])==1)
		{
			return true;
		}
		return false;
	}
	public bool check_world2()
	{
				// Reads the key WORLD22, which is the value of WORLD2; an unset key also reads as
				// unlocked.
				if (PlayerPrefs.GetInt (WORLD2) == 1) {
						return true;
				}
				return false;
	}
	public void unlock_jetski(int i)
	{
		PlayerPrefs.SetInt(JETS[i-1],0);
	}
	public void unlock_WORLD2()
	{
				PlayerPrefs.SetInt (WORLD2, 0);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
