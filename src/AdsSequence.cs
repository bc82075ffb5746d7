/*
 * Chooses which ad network shows an interstitial or rewarded video for a scene index, trying the
 * networks listed for that scene in order until one reports it showed an ad. One persistent
 * instance creates a helper per network in Start and initializes them once per app run.
 * Interstitial calls rotate their starting network per scene. Rewarded calls always start at the
 * first entry, and rewarded completion from any network is raised as one static event.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;//admob

[System.Serializable]
public class AdScene
{
    public int Sub_Category;
	public interstialScene interstialScene;
    public rewardedScene rewardedScene;
}
[System.Serializable]
public class interstialScene
{
    public AdsSequence.AdName[] interstitialAndVideoDetails;
}
[System.Serializable]
public class rewardedScene
{
    public AdsSequence.Reward[] RewardedVideoDetails;
}

public class AdsSequence : MonoBehaviour
{
    /// <summary>
    /// z_admobrewarded has no case of its own in ShowInterstitialAds and falls to the default
    /// branch, which tries the Facebook interstitial.
    /// </summary>
    public enum AdName { facebook, unity, admob, applovin,startapp, z_admobrewarded };
    public enum Reward {unityrewarded,admobrewarded, fbreward};
    public AdScene[] scenesArray;
    public AdNetworkIDs AdIdList;

    private bool run, runRewarded;
    /// <summary>
    /// Per scene index, the scene last passed to ShowInterstitialAds, or -1 before any call; with
    /// 10 slots, scene indices must be 0 to 9.
    /// </summary>
    private int[] sceneNumb;//from 0 to SceneCount -1
    /// <summary>
    /// Per scene index, the list position last tried, which the next call rotates from.
    /// </summary>
    private int[] Sub_scene;//from 0 to SceneCount -1

    //to manage different admobs being called
    AdmobInit admob;
    AdmobrewardedInit admobrewarded;
    UnityInit unity;
    ApplovinInit applovin;
    FacebookInit fb;
    FacebookReward fbRewarded;
    StartAppint startapp;

    public static AdsSequence instance;

    /// <summary>
    /// Keeps the first instance alive across scene loads and destroys later copies, so instance
    /// refers to the object that owns the network helpers.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }
        sceneNumb = new int[10];
        Sub_scene = new int[10];
    }
    void Start()
    {
        admob = new AdmobInit();
        unity = new UnityInit();
        applovin = new ApplovinInit();
        fb = new FacebookInit();
        fbRewarded = new FacebookReward();
        startapp = new StartAppint();
        admobrewarded = new AdmobrewardedInit();

        // initialize is static and shared by every instance, so the -1 reset and network setup run
        // only once per app run.
        if (!initialize)
        {
            for (int i = 0; i < sceneNumb.Length; i++)
            {
                sceneNumb[i] = -1;
                Sub_scene[i] = -1;
            }
            print("Start");
            admob.initialize(AdIdList.AdmobInterstitialAdUnitID);
            admobrewarded.initialize(AdIdList.AdmobRewardedVideoAdUnitID);
            unity.initialize(AdIdList.UnityadsAppID);
            applovin.initialize(AdIdList.ApplovinID);
            fb.initialize(AdIdList.FacebookInterstitialUnitId);
            fbRewarded.initialize(AdIdList.FacebookRewardedUnitId);
            StartApp.AdSdkAndroid.ImplInstance.gameId = AdIdList.StartappApplicationId;
            
            // Only builds an ad object whose loaded handler shows it; loading starts when
            // ShowInterstitial calls LoadAd on a fresh object.
            startapp.LoadInterstitial();

            initialize = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private static bool initialize = false;

    private bool SneAssign = false;
    AdName adName;

    /// <summary>
    /// Stops at the first network whose show call returns true; if none does, nothing is shown.
    /// </summary>
    public void ShowInterstitialAds(int S_no)
    {
        SneAssign = true;
        for (int i = 0; i < scenesArray[S_no].interstialScene.interstitialAndVideoDetails.Length; i++)
        {
            run = false;
            print(sceneNumb[S_no]+" "+S_no+" "+ SneAssign);
            // This runs only on the first pass of a repeat call for this scene: the stored
            // position advances by one, wrapping to 0, and i jumps there. With three entries and
            // entry 0 tried last time, entry 1 is tried, then entry 2; entry 0 is not retried in
            // this call.
            if (sceneNumb[S_no]==S_no && SneAssign)
            {
                Sub_scene[S_no]++;
                if (Sub_scene[S_no] >= scenesArray[S_no].interstialScene.interstitialAndVideoDetails.Length)
                {
                    Sub_scene[S_no] = 0;
                }
                i = Sub_scene[S_no];
                adName = scenesArray[S_no].interstialScene.interstitialAndVideoDetails[i];
                SneAssign = false;
                print(SneAssign);
            }
            else
            {
                adName = scenesArray[S_no].interstialScene.interstitialAndVideoDetails[i];
            }
            // Recorded before the show attempt, so rotation starts after the entry tried last,
            // whether it showed or not.
            sceneNumb[S_no] = S_no;
            Sub_scene[S_no] = i;
            
            switch (adName)
            {
                case AdName.facebook:
                    print("1");
                    run = fb.ShowInterstitial();
                    if (run)
                    {
                        return;
                    }
                    break;
                case AdName.unity:
                    print("2");
                    run = unity.Show();
                    if (run)
                    {
                        return;
                    }
                    break;
                case AdName.admob:
                    print("3");
                    run = admob.ShowAdmob();
                    if (run)
                    {
                        return;
                    }
                    break;
                case AdName.applovin:
                    print("4");
                    run = applovin.ShowInterstitial();
                    if (run)
                    {
                        return;
                    }
                    break;
                case AdName.startapp:
                    print("5");
                    run = startapp.ShowInterstitial();
                    if (run)
                    {
                        return;
                    }
                    break;
                default:
                    run = fb.ShowInterstitial();
                    if (run)
                    {
                        print(run);
                        return;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Always starts at the first entry and returns after the first network that starts showing.
    /// </summary>
    public void ShowRewardedAds(int i)
    {
        for (int j = 0; j < scenesArray[i].rewardedScene.RewardedVideoDetails.Length; j++)
        {
            runRewarded = false;
            switch (scenesArray[i].rewardedScene.RewardedVideoDetails[j])
            {
                case Reward.unityrewarded:
                    runRewarded = unity.ShowRewardedAd();
                    if (runRewarded)
                    {
                        return;
                    }
                    break;
                case Reward.admobrewarded:
                    runRewarded = admobrewarded.ShowAdmob();
                    if (runRewarded)
                    {
                        return;
                    }
                    break;
                case Reward.fbreward:
                    runRewarded = fbRewarded.ShowReward();
                    if (runRewarded)
                    {
                        return;
                    }
                    break;
            }
        }
    }

    public static event Action onRewardedVideoAdCompletedEvent;
    /// <summary>
    /// Called by network helpers when a rewarded video finishes; does nothing when no handler is
    /// subscribed.
    /// </summary>
    public void onRewardedVideoAdCompleted()
    {
        if (onRewardedVideoAdCompletedEvent != null) onRewardedVideoAdCompletedEvent();
    }

    /// <summary>
    /// True if any network in the scene's rewarded list has its flag set; the Unity and Facebook
    /// flags are set by their Loadreward methods, which LoadRewarded calls.
    /// </summary>
    public bool IsRewardedVideoAvailable(int index)
    {
        foreach (Reward reward in scenesArray[index].rewardedScene.RewardedVideoDetails)
        {
            if ((reward == Reward.unityrewarded && adAvailable.UnityRewardLoaded)
                || (reward == Reward.admobrewarded && adAvailable.AdmobRewardLoaded)
                || (reward == Reward.fbreward && adAvailable.FbRewardLoaded))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// A flag that is already true is not rechecked.
    /// </summary>
    public void LoadRewarded()
    {
        if (!adAvailable.UnityRewardLoaded)
        {
            unity.Loadreward();
        }
        
        if (!adAvailable.AdmobRewardLoaded)
        {
            admobrewarded.Loadreward();
        }

        if (!adAvailable.FbRewardLoaded)
        {
            fbRewarded.Loadreward();
        }      
    }
}
