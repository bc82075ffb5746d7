/*
 * Wraps an Audience Network rewarded video for AdsSequence, keeping one ad object whose load
 * handler sets isLoaded. A failed show or a logged impression starts loading a replacement, and a
 * completed video is passed to AdsSequence.instance, which raises the shared completion event.
 */
using UnityEngine;
using AudienceNetwork;

public class FacebookReward : AdsSequence
{
    private RewardedVideoAd rewardedVideoAd;
    private bool isLoaded;
    private string Unit_id;

    void Awake()
    {

    }
    void Start()
    {
    }

    /// <summary>
    /// Each call builds a new ad object, hooks the handlers to it and starts loading. isLoaded is
    /// cleared for the new object and set again in the load handler.
    /// </summary>
    public void initialize(string id)
    {
        Unit_id = id;
        rewardedVideoAd = new RewardedVideoAd(Unit_id);
        isLoaded = false;

        // Needs AdsSequence.instance to be set, so initialize can only run after the singleton's
        // Awake.
        rewardedVideoAd.Register(AdsSequence.instance.gameObject);

        rewardedVideoAd.RewardedVideoAdDidLoad += HandleRewardedVideoAdDidLoad;
        rewardedVideoAd.RewardedVideoAdDidFailWithError += HandleRewardedVideoAdDidFailWithError;
        rewardedVideoAd.RewardedVideoAdWillLogImpression += HandleRewardedVideoAdWillLogImpression;
        rewardedVideoAd.RewardedVideoAdDidClick += HandleRewardedVideoAdDidClick;

        rewardedVideoAd.RewardedVideoAdDidClose += HandlerewardedVideoAdDidClose;

        rewardedVideoAd.RewardedVideoAdComplete += HandlerewardedVideoAdComplete;

        rewardedVideoAd.LoadAd();


    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// When not loaded, initialize clears isLoaded before the second check, so the flag stays false
    /// on this call and only turns true on a later call after the load handler has run.
    /// </summary>
    public void Loadreward()
    {
        if (!isLoaded)
        {
            initialize(Unit_id);
            adAvailable.FbRewardLoaded = false;
        }
        if (isLoaded)
        {
            adAvailable.FbRewardLoaded = true;
        }
    }
    public bool ShowReward()
    {
        if (isLoaded)
        {
            print("2");
            rewardedVideoAd.Show();
            return true;
        }
        else
        {
            initialize(Unit_id);
            return false;
        }
    }
    public void HandleRewardedVideoAdDidLoad()
    {
        isLoaded = true;
    }
    public void HandleRewardedVideoAdDidFailWithError(string error)
    {

    }
    /// <summary>
    /// Starts loading the next ad as soon as this one logs an impression, so a ShowReward call
    /// before that load finishes returns false.
    /// </summary>
    public void HandleRewardedVideoAdWillLogImpression()
    {
        initialize(Unit_id);
    }

    public void HandlerewardedVideoAdDidClose()
    {

    }
    public void HandlerewardedVideoAdComplete()
    {
        AdsSequence.instance.onRewardedVideoAdCompleted();
    }
    public void HandleRewardedVideoAdDidClick()
    {

    }
}
