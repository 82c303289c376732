// Stand-in for Unity Ads (an ad service). No ad network is here: an ad is always ready, and showing
// one logs it on standard error and reports it fully watched.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Advertisement: " + placementId + " shown");
			showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
