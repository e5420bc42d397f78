// Stand-in for the TsAdsManager ad plugin (AdMob, Chartboost, Unity Ads, rate us): no ad network, it only logs.
using UnityEngine;

public static class TsAdsManager
{
	// How many ad calls were made, for tests.
	public static int calls;

	public static void HideAdmob() { Log("HideAdmob"); }
	public static void VisibleAdmob() { Log("VisibleAdmob"); }
	public static void InitializeAdmobInterstitial() { Log("InitializeAdmobInterstitial"); }
	public static void ShowAdmobInterstitial() { Log("ShowAdmobInterstitial"); }
	public static void ShowUnityAd() { Log("ShowUnityAd"); }
	public static void ShowChartboost() { Log("ShowChartboost"); }
	public static void RateUs() { Log("RateUs"); }

	static void Log(string call)
	{
		calls++;
		Debug.Log("TsAdsManager." + call);
	}
}
