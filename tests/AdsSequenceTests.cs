/*
 * Drives AdsSequence by reflection, the way the Unity host does. Start resets its static state,
 * fills every AdNetworkIDs field, builds one scene and calls the private Awake and Start. The
 * network stubs print a line when an ad shows, and Shown picks those lines from the captured
 * console output, so each test checks which networks actually showed and in what order. Parallel
 * runs are disabled because the tests share AdsSequence.instance, its static flags, adAvailable
 * and the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StartApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsSequenceTests
{
    /// <summary>
    /// The interstitial rotation test expects the networks to show in this order.
    /// </summary>
    private static readonly AdsSequence.AdName[] AllInterstitials =
    {
        AdsSequence.AdName.facebook, AdsSequence.AdName.unity, AdsSequence.AdName.admob,
        AdsSequence.AdName.applovin, AdsSequence.AdName.startapp
    };
    private static readonly AdsSequence.Reward[] AllRewarded =
    {
        AdsSequence.Reward.unityrewarded, AdsSequence.Reward.admobrewarded, AdsSequence.Reward.fbreward
    };
    /// <summary>
    /// xUnit makes a new class instance for each test, so every test starts with an empty buffer.
    /// </summary>
    private readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Counts the reward events raised during one test.
    /// </summary>
    private int rewards;

    /// <summary>
    /// Clears the static state an earlier test left, then sets up one screen as the Unity host
    /// does. Each id is its field's name, or empty where named in emptyIds.
    /// </summary>
    private AdsSequence Start(AdsSequence.AdName[] interstitials, AdsSequence.Reward[] rewarded, params string[] emptyIds)
    {
        // AdsSequence keeps its instance, an initialize flag and the reward event in statics that
        // outlive a test, and clearing them lets Awake and Start set up again.
        AdsSequence.instance = null;
        typeof(AdsSequence).GetField("initialize", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        typeof(AdsSequence).GetField("onRewardedVideoAdCompletedEvent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // These flags are static too, so each test starts with all of them false.
        adAvailable.UnityRewardLoaded = adAvailable.AdmobRewardLoaded = adAvailable.FbRewardLoaded = false;
        Console.SetOut(output);

        AdNetworkIDs ids = new AdNetworkIDs();
        foreach (FieldInfo field in typeof(AdNetworkIDs).GetFields())
        {
            // For example, emptyIds {"UnityadsAppID"} gives that field "" and every other field
            // its own name, such as "StartappApplicationId", which the stubs accept as a valid id.
            field.SetValue(ids, emptyIds.Contains(field.Name) ? "" : field.Name);
        }
        AdsSequence ads = new AdsSequence
        {
            AdIdList = ids,
            scenesArray = new[]
            {
                new AdScene
                {
                    interstialScene = new interstialScene { interstitialAndVideoDetails = interstitials },
                    rewardedScene = new rewardedScene { RewardedVideoDetails = rewarded }
                }
            }
        };
        // Awake runs before Start, the order Unity calls them in.
        Invoke(ads, "Awake");
        Invoke(ads, "Start");
        return ads;
    }

    private static void Invoke(AdsSequence ads, string method)
    {
        typeof(AdsSequence).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ads, null);
    }

    private string[] Shown()
    {
        // Keeps only lines such as "AppLovin: interstitial shown", so other console output does
        // not count.
        return output.ToString().Split(Environment.NewLine).Where(l => l.Contains(": ") && l.EndsWith(" shown")).ToArray();
    }

    [Fact]
    public void StartUp_InitializesNetworksOnceAndKeepsTheFirstInstance()
    {
        AdsSequence first = Start(new[] { AdsSequence.AdName.applovin }, AllRewarded);
        AdsSequence second = new AdsSequence { AdIdList = new AdNetworkIDs() };
        // The second object's ids are all null, and the assertions show it neither replaces the
        // instance nor resets the StartApp game id.
        Invoke(second, "Awake");
        Invoke(second, "Start");
        first.ShowInterstitialAds(0);

        Assert.Same(first, AdsSequence.instance);
        Assert.Equal("StartappApplicationId", AdSdkAndroid.ImplInstance.gameId);
        Assert.Equal(new[] { "AppLovin: interstitial shown" }, Shown());
    }

    [Fact]
    public void Interstitials_ShowEachListedNetworkInTurnThenWrap()
    {
        AdsSequence ads = Start(AllInterstitials, AllRewarded);
        // Six calls over five networks, so the sixth call wraps back to the first.
        for (int i = 0; i < 6; i++)
        {
            ads.ShowInterstitialAds(0);
        }

        Assert.Equal(new[]
        {
            "Audience Network: interstitial shown", "Unity Ads: interstitial shown", "AdMob: interstitial shown",
            "AppLovin: interstitial shown", "StartApp: interstitial shown", "Audience Network: interstitial shown"
        }, Shown());
    }

    [Fact]
    public void Interstitial_FallsBackToNextNetworkWithoutAnAd()
    {
        // With an empty Unity id no Unity ad loads, so the second call skips to AdMob.
        AdsSequence ads = Start(AllInterstitials, AllRewarded, "UnityadsAppID");
        ads.ShowInterstitialAds(0);
        ads.ShowInterstitialAds(0);

        Assert.Equal(new[] { "Audience Network: interstitial shown", "AdMob: interstitial shown" }, Shown());
    }

    [Theory]
    [InlineData("Unity Ads: rewarded video shown")]
    [InlineData("AdMob: rewarded video shown", "UnityadsAppID")]
    [InlineData("Audience Network: rewarded video shown", "UnityadsAppID", "AdmobRewardedVideoAdUnitID")]
    public void Rewarded_ShowsFirstNetworkWithAnAdAndGrantsOnce(string shown, params string[] emptyIds)
    {
        // Each row empties the ids of the networks ahead of the expected one, so the first network
        // still loaded shows; the stub finishes the video, so exactly one reward is granted.
        AdsSequence ads = Start(AllInterstitials, AllRewarded, emptyIds);
        AdsSequence.onRewardedVideoAdCompletedEvent += () => rewards++;
        ads.ShowRewardedAds(0);

        Assert.Equal(new[] { shown }, Shown());
        Assert.Equal(1, rewards);
    }

    [Fact]
    public void Rewarded_FallsBackWhileTheAudienceNetworkReplacementIsNotLoaded()
    {
        // fbreward is listed first, with unityrewarded as its fallback.
        AdsSequence ads = Start(AllInterstitials, new[] { AdsSequence.Reward.fbreward, AdsSequence.Reward.unityrewarded });
        // The replacement requested after the first video finds no ad.
        object fbRewarded = typeof(AdsSequence).GetField("fbRewarded", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ads);
        // Unit_id is private, so reflection is the only way to change it on the live
        // FacebookReward.
        typeof(FacebookReward).GetField("Unit_id", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fbRewarded, "");
        ads.ShowRewardedAds(0);
        // The second call finds no Audience Network ad and falls back to Unity, the next listed
        // network.
        ads.ShowRewardedAds(0);

        Assert.Equal(new[] { "Audience Network: rewarded video shown", "Unity Ads: rewarded video shown" }, Shown());
    }

    [Fact]
    public void Rewarded_WithNothingHookedDoesNotThrow()
    {
        // Start cleared the reward event, so no handler is subscribed here.
        Start(AllInterstitials, AllRewarded).ShowRewardedAds(0);

        Assert.Equal(new[] { "Unity Ads: rewarded video shown" }, Shown());
    }

    [Fact]
    public void LoadRewarded_MakesAListingScreenAvailable()
    {
        AdsSequence ads = Start(AllInterstitials, AllRewarded);
        // Before LoadRewarded every availability flag is false.
        Assert.False(ads.IsRewardedVideoAvailable(0));
        ads.LoadRewarded();

        Assert.True(ads.IsRewardedVideoAvailable(0));
    }

    [Fact]
    public void Available_CountsOnlyListedNetworksWithALoadedAd()
    {
        // Only fbreward is listed, and its id is empty, so it cannot load.
        AdsSequence ads = Start(AllInterstitials, new[] { AdsSequence.Reward.fbreward }, "FacebookRewardedUnitId");
        ads.LoadRewarded();

        // Unity and AdMob report loaded, but they are not listed for this screen, so the screen
        // stays unavailable.
        Assert.True(adAvailable.UnityRewardLoaded && adAvailable.AdmobRewardLoaded);
        Assert.False(ads.IsRewardedVideoAvailable(0));
    }

    [Fact]
    public void LoadRewarded_LeavesAlreadyLoadedNetworksAlone()
    {
        AdsSequence ads = Start(AllInterstitials, new[] { AdsSequence.Reward.fbreward }, "FacebookRewardedUnitId");
        // Audience Network is marked loaded by hand, and the screen must still be available after
        // LoadRewarded despite the empty id.
        adAvailable.FbRewardLoaded = true;
        ads.LoadRewarded();

        Assert.True(ads.IsRewardedVideoAvailable(0));
    }
}
