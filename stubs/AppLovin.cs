// Stand-in for the AppLovin SDK: an interstitial preloads only once the SDK was initialized with a
// non-empty SDK key.
using System;

public static class AppLovin
{
    private static string sdkKey;
    private static bool initialized, preloaded;

    public static void SetSdkKey(string key)
    {
        sdkKey = key;
    }
    public static void InitializeSdk()
    {
        initialized = !string.IsNullOrEmpty(sdkKey);
    }
    public static void PreloadInterstitial()
    {
        preloaded = initialized;
    }
    public static bool HasPreloadedInterstitial()
    {
        return preloaded;
    }
    public static void ShowInterstitial()
    {
        Console.WriteLine("AppLovin: interstitial shown");
    }
}
