/*
 * Loads an Audience Network interstitial registered on the AdsSequence instance's game object and
 * shows it only after its load event has set the flag; asking to show earlier starts a new load
 * instead.
 */
using UnityEngine;
using AudienceNetwork;

/// <summary>
/// Audience Network interstitial. AdsSequence calls it through an instance created with new.
/// </summary>
public class FacebookInit : AdsSequence
{
    private InterstitialAd interstitialAd;
    private bool isLoaded;
    private string Unit_id;

    public void initialize(string id)
    {
        Unit_id = id;
        interstitialAd = new InterstitialAd(Unit_id);
        interstitialAd.Register(AdsSequence.instance.gameObject);
        interstitialAd.InterstitialAdDidLoad += HandleInterstitialAdDidLoad;
        interstitialAd.LoadAd();
    }
    public bool ShowInterstitial()
    {
        if (isLoaded)
        {
            interstitialAd.Show();
            return true;
        }
        else
        {
            // Not loaded yet, so this builds a fresh ad with the stored id and reports false.
            initialize(Unit_id);
            return false;
        }
    }
    public void HandleInterstitialAdDidLoad()
    {
        isLoaded = true;
    }
}
