// Plain stand-in for the GoogleMobileAds plug-in's ad clients: no ad service is reached. An
// interstitial is a blank ad that loads at once and is logged when shown, once a request.
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public interface IAdListener
    {
        void FireAdLoaded();
    }

    public interface IGoogleMobileAdsBannerClient { }

    public interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd();
        void ShowInterstitial();
    }
}

namespace GoogleMobileAds.Android
{
    using GoogleMobileAds.Common;

    public class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        public AndroidBannerClient(IAdListener listener) { }
    }

    public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        string adUnitId;
        bool loaded;

        public AndroidInterstitialClient(IAdListener listener) { this.listener = listener; }

        public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd()
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowInterstitial()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("interstitial shown " + adUnitId);
        }
    }
}
