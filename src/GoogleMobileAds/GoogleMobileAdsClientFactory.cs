/*
 * Returns the Android banner and interstitial client implementations, each built with the listener
 * it is given.
 */
using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    class GoogleMobileAdsClientFactory
    {

        public GoogleMobileAdsClientFactory()
        {
        }

        static internal IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
            return new GoogleMobileAds.Android.AndroidBannerClient(listener);
        }

        static internal IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
            return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);
        }
    }
}
