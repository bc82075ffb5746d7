// Stand-in for the Audience Network SDK: an ad loads only for a non-empty placement id. A shown
// rewarded video is watched to its end: impression, complete, then close.
using System;
using UnityEngine;

namespace AudienceNetwork
{
    public class InterstitialAd
    {
        private readonly string placementId;
        public event Action InterstitialAdDidLoad;

        public InterstitialAd(string placementId)
        {
            this.placementId = placementId;
        }
        public void Register(GameObject gameObject)
        {
        }
        public void LoadAd()
        {
            // The load event fires synchronously inside LoadAd, and an empty id fails silently;
            // the real SDK loads over the network and raises InterstitialAdDidFailWithError on
            // failure.
            if (!string.IsNullOrEmpty(placementId))
            {
                InterstitialAdDidLoad?.Invoke();
            }
        }
        public void Show()
        {
            Console.WriteLine("Audience Network: interstitial shown");
        }
    }

    public class RewardedVideoAd
    {
        private readonly string placementId;
        public event Action RewardedVideoAdDidLoad;
        public event Action<string> RewardedVideoAdDidFailWithError;
        public event Action RewardedVideoAdWillLogImpression;
        public event Action RewardedVideoAdDidClick;
        public event Action RewardedVideoAdDidClose;
        public event Action RewardedVideoAdComplete;

        public RewardedVideoAd(string placementId)
        {
            this.placementId = placementId;
        }
        public void Register(GameObject gameObject)
        {
        }
        public void LoadAd()
        {
            if (string.IsNullOrEmpty(placementId))
            {
                RewardedVideoAdDidFailWithError?.Invoke("no placement id");
            }
            else
            {
                RewardedVideoAdDidLoad?.Invoke();
            }
        }
        public void Show()
        {
            Console.WriteLine("Audience Network: rewarded video shown");
            RewardedVideoAdWillLogImpression?.Invoke();
            RewardedVideoAdComplete?.Invoke();
            RewardedVideoAdDidClose?.Invoke();
        }
    }
}
