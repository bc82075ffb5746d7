// Stand-in for the AdMob SDK: an ad loads only for a non-empty ad unit id. A shown rewarded ad
// raises its earned-reward event.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }
        public void LoadAd()
        {
            // Loading finishes at once in this stub and takes no request argument, whereas the
            // real SDK loads asynchronously from an AdRequest.
            loaded = !string.IsNullOrEmpty(adUnitId);
        }
        public bool IsLoaded()
        {
            return loaded;
        }
        public void Show()
        {
            Console.WriteLine("AdMob: interstitial shown");
        }
    }

    public class RewardedAd
    {
        private readonly string adUnitId;
        private bool loaded;
        public event Action OnUserEarnedReward;

        public RewardedAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }
        public void LoadAd()
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
        }
        public bool IsLoaded()
        {
            return loaded;
        }
        public void Show()
        {
            Console.WriteLine("AdMob: rewarded video shown");
            OnUserEarnedReward?.Invoke();
        }
    }
}
