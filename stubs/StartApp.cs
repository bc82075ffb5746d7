// Stand-in for the StartApp SDK: an interstitial loads only when the game id was non-empty when it
// was created.
using System;

namespace StartApp
{
    public class MessageArgs : EventArgs
    {
        public string Message;
    }

    public class AdSdkAndroid
    {
        public static AdSdkAndroid ImplInstance = new AdSdkAndroid();
        public string gameId;
    }

    public class AdSdk
    {
        public static AdSdk Instance = new AdSdk();

        public InterstitialAd CreateInterstitial()
        {
            return new InterstitialAd(AdSdkAndroid.ImplInstance.gameId);
        }
    }

    public class InterstitialAd
    {
        public enum AdType
        {
            Automatic
        }

        private readonly string gameId;
        public event EventHandler RaiseAdLoaded;
        public event EventHandler<MessageArgs> RaiseAdLoadingFailed;
        public event EventHandler RaiseAdShown;
        public event EventHandler RaiseAdClosed;
        public event EventHandler RaiseAdClicked;

        public InterstitialAd(string gameId)
        {
            this.gameId = gameId;
        }
        public void LoadAd(AdType type)
        {
            // Events fire synchronously inside LoadAd, unlike the real SDK, which loads over the
            // network and raises them later.
            if (string.IsNullOrEmpty(gameId))
            {
                RaiseAdLoadingFailed?.Invoke(this, new MessageArgs { Message = "no game id" });
            }
            else
            {
                RaiseAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Never raises RaiseAdClosed or RaiseAdClicked, unlike the real SDK.
        /// </summary>
        public void ShowAd(string callbackUrl)
        {
            Console.WriteLine("StartApp: interstitial shown");
            RaiseAdShown?.Invoke(this, EventArgs.Empty);
        }
    }
}
