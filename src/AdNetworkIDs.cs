/// <summary>
/// Ids of each ad network, filled in the inspector. AdsSequence.Start hands each to its network.
/// </summary>
[System.Serializable]
public class AdNetworkIDs
{
    public string AdmobInterstitialAdUnitID;
    public string AdmobRewardedVideoAdUnitID;
    public string UnityadsAppID;
    public string ApplovinID;
    public string FacebookInterstitialUnitId;
    public string FacebookRewardedUnitId;
    public string StartappApplicationId;
}
