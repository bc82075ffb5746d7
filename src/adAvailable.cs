/// <summary>
/// Whether each network has a rewarded video loaded. Each network's Loadreward sets its flag.
/// </summary>
public static class adAvailable
{
    public static bool UnityRewardLoaded;
    public static bool AdmobRewardLoaded;
    public static bool FbRewardLoaded;
}
