using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The ads on "admob": requests the interstitial that pause, game over and level complete show.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public string adUnitId;
	public InterstitialAd interstitial;

	// Set by the purchase handler; it is logged.
	public static string OutputMessage {
		set { Debug.Log(value); }
	}

	// Init sends this when the scene starts.
	void IntializeADS () {
		RequestInterstitial();
	}

	public void RequestInterstitial () {
		interstitial = new InterstitialAd(adUnitId);
		interstitial.SetInAppPurchaseHandler(new GoogleMobileAdsDemoHandler());
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void ShowInterstitial () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			Debug.Log("Interstitial is not ready yet");
		}
	}
}
