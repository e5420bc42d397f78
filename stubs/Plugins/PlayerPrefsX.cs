// Stand-in for the PlayerPrefsX helper: booleans stored as PlayerPrefs ints (1 is true; a missing key reads false).
using UnityEngine;

public class PlayerPrefsX
{
	public static bool GetBool(string key)
	{
		return PlayerPrefs.GetInt(key) == 1;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}

