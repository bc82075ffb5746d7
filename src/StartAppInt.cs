using UnityEngine;
using System;
using StartApp;
/// <summary>
/// StartApp interstitial wrapper.
/// </summary>
public class StartAppint : AdsSequence
{
    public StartAppint()
    { }
    // use newly created ad object to show full screen
    public InterstitialAd LoadInterstitial()
    {

        // create new ad object
        InterstitialAd ad = AdSdk.Instance.CreateInterstitial();

        // subscribe for basic callbacks, see below. 
        ad.RaiseAdLoaded += (object sender, EventArgs e) =>
        {
            // The ad is shown as soon as it loads, so LoadAd both loads and displays it.
            Debug.Log("Ad loaded");
            // Show Ad on Adload
            // Show method parameter: "coolback URL" or null for default
            ad.ShowAd(null);
        };

        ad.RaiseAdLoadingFailed += (object sender, MessageArgs e) =>
        {
            Debug.Log(string.Format("Error {0}", e.Message));
        };

        ad.RaiseAdShown += (object sender, EventArgs e) =>
        {
            Debug.Log("Ad shown");
        };

        ad.RaiseAdClosed += (object sender, EventArgs e) =>
        {
            Debug.Log("Ad closed");
        };

        ad.RaiseAdClicked += (object sender, EventArgs e) =>
        {
            Debug.Log("Ad clicked");
        };

        return ad;
    }

    /// <summary>
    /// Returns true once a load is requested, not when an ad is shown. A failed load is only
    /// logged, so the caller does not fall back.
    /// </summary>
    public bool ShowInterstitial()
    {
        InterstitialAd ad = LoadInterstitial();
      
        print(ad);
        if (ad != null)
        {
            ad.LoadAd(InterstitialAd.AdType.Automatic);
            return true;
        }
        else
        {
            return false;
        }
    }


}
