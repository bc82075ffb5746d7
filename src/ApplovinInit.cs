/// <summary>
/// AppLovin interstitial.
/// </summary>
public class ApplovinInit : AdsSequence
{
    /// <summary>
    /// Sets the key and initializes each time it is called; ShowInterstitial later only preloads
    /// again.
    /// </summary>
    public void initialize(string id)
    {
        AppLovin.SetSdkKey(id);
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
    }
    public bool ShowInterstitial()
    {
        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
            return true;
        }
        else
        {
            // Asks for another preload and returns false, so the caller moves on to the next
            // network.
            AppLovin.PreloadInterstitial();
            return false;
        }
    }
}
