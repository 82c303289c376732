// Stand-in for the ad networks' manager (an ad service). No ad network is here: each call logs on
// standard error what it would show or hide. Nothing here sets "adsRemove" (a purchase).
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowBannerAtTop() { Log("banner at top shown"); }
	public void HideBanner() { Log("banner hidden"); }
	public void ShownativeaddLargeBottomLeft() { Log("large native ad at bottom left shown"); }
	public void DestroyNativeLargeBottomLeft() { Log("large native ad at bottom left hidden"); }
	public void nativeadd() { Log("native ad shown"); }
	public void ShownativeaddsmallTopLeft() { Log("small native ad at top left shown"); }
	public void ShowHeyzappUnity() { Log("Heyzap and Unity ad shown"); }
	public void ShowInterstitial() { Log("interstitial shown"); }
	public void ShowApplovinHeyzapp() { Log("AppLovin and Heyzap ad shown"); }

	static void Log(string what)
	{
		Debug.Log("AdsManager: " + what);
	}
}
