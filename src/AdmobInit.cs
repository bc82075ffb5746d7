/*
 * Wraps an AdMob interstitial: initialize creates an ad and starts loading it, and ShowAdmob shows
 * that ad when it is loaded and otherwise requests a new one.
 */
using GoogleMobileAds.Api;

/// <summary>
/// AdMob interstitial.
/// </summary>
public class AdmobInit : AdsSequence
{
    private InterstitialAd interstitial;
    private string Unit_id;

    public void initialize(string id)
    {
        Unit_id = id;
        interstitial = new InterstitialAd(Unit_id);
        interstitial.LoadAd();
    }
    public bool ShowAdmob()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            return true;
        }
        else
        {
            // Reloads with the stored id and returns false, so the caller can try another network.
            initialize(Unit_id);
            return false;
        }
    }
}
