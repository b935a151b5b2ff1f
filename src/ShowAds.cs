using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Common;

/// <summary>
/// Plain C# singleton like GameManager, so an interstitial requested in one scene is shown in the
/// next one.
/// </summary>
public class ShowAds : IAdListener {

	private static ShowAds instance;
	public string interstitialAdUnitId = "interstitial";
	private IGoogleMobileAdsInterstitialClient interstitial;
	private bool interstitialLoaded;

	private ShowAds(){

	}

	public static ShowAds Instance{
		get{
			if(instance == null){
				instance = new ShowAds();
			}
			return instance;
		}
	}

	public void InitializeAdmobInterstitial(){
		interstitial = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
		interstitial.CreateInterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd();
	}

	public void ShowAdmobInterstitial(){
		// Nothing is shown until a requested ad has loaded, and each one is shown once.
		if(interstitialLoaded){
			interstitialLoaded = false;
			interstitial.ShowInterstitial();
		}
	}

	public void FireAdLoaded(){
		interstitialLoaded = true;
	}
}
