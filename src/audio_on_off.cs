/*
 * Pauses audio while this object is active and, unless ads were removed, shows a banner and large
 * native ad.
 */
using UnityEngine;




public class audio_on_off : MonoBehaviour

{


	void OnEnable()
	{
		AudioListener.pause=true;

		if (PlayerPrefs.GetString ("adsRemove") != "yes"){
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.ShownativeaddLargeBottomLeft ();


		}

	}

	void OnDisable()
	{
		AudioListener.pause=false;

		AdsManager.Instance.HideBanner ();
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}


}
