// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network; answers what a test sets, by default not supported and never ready.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// Set only by tests.
		public static bool isSupported;
		public static bool ready;
		public static ShowResult result = ShowResult.Failed;

		public static void Initialize(string gameId)
		{
			Debug.Log("Advertisement.Initialize " + gameId);
		}

		public static bool IsReady(string placement)
		{
			return ready;
		}

		public static void Show(string placement, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + placement);
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(result);
			}
		}
	}
}
