using System;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Does the Unity host's part: creates AdsSequence from the inspector values in a JSON file, calls
/// Awake and Start, then the calls named on the command line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        options.Converters.Add(new JsonStringEnumConverter());
        AdsSequence ads = JsonSerializer.Deserialize<AdsSequence>(File.ReadAllText(args[0]), options);
        AdsSequence.onRewardedVideoAdCompletedEvent += () => Console.WriteLine("reward granted");
        typeof(AdsSequence).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ads, null);
        typeof(AdsSequence).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ads, null);
        for (int i = 1; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "interstitial":
                    ads.ShowInterstitialAds(int.Parse(args[++i]));
                    break;
                case "rewarded":
                    ads.ShowRewardedAds(int.Parse(args[++i]));
                    break;
                case "load":
                    ads.LoadRewarded();
                    break;
                case "available":
                    Console.WriteLine(ads.IsRewardedVideoAvailable(int.Parse(args[++i])));
                    break;
            }
        }
    }
}
