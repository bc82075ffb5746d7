/*
 * Wraps an AdMob rewarded video. initialize creates and loads the ad and hooks the reward
 * callback. Loadreward copies its loaded state into adAvailable.AdmobRewardLoaded, and ShowAdmob
 * shows the ad or requests another.
 */
using GoogleMobileAds.Api;

/// <summary>
/// AdMob rewarded video.
/// </summary>
public class AdmobrewardedInit : AdsSequence
{
    private RewardedAd rewardedAd;
    private string Unit_id;

    public void initialize(string id)
    {
        Unit_id = id;
        rewardedAd = new RewardedAd(Unit_id);
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        rewardedAd.LoadAd();
    }
    public void Loadreward()
    {
        if (!rewardedAd.IsLoaded())
        {
            initialize(Unit_id);
            adAvailable.AdmobRewardLoaded = false;
        }
        // Checked again after reinitializing, so an ad that loads at once is flagged available in
        // this same call.
        if (rewardedAd.IsLoaded())
        {
            adAvailable.AdmobRewardLoaded = true;
        }
    }
    public bool ShowAdmob()
    {
        if (rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
            return true;
        }
        else
        {
            initialize(Unit_id);
            return false;
        }
    }
    public void HandleUserEarnedReward()
    {
        // The reward goes through the static AdsSequence.instance, not through this object.
        AdsSequence.instance.onRewardedVideoAdCompleted();
    }
}
