/*
 * Wraps Unity Ads for AdsSequence: interstitials use the default placement and rewarded videos the
 * "rewardedVideo" placement, with a finished result forwarded as a rewarded completion.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class UnityInit : AdsSequence
{
	public UnityInit()
	{}
    #region Unity Video Ads (Interstitials)
    void Awake()
    {
        
    }
    void Start()
    {
       
    }

    public void initialize(string id)
    {
        // The false argument turns test mode off.
        Advertisement.Initialize(id,false);

    }

    /// <summary>
    /// Loads nothing; it only records whether the rewardedVideo placement is ready right now.
    /// </summary>
    public void Loadreward()
    {
        if (Advertisement.IsReady("rewardedVideo"))
       {
           adAvailable.UnityRewardLoaded=true;

       }
       else
       {
           adAvailable.UnityRewardLoaded=false;
       } 


    }
	public bool Show()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
			return true;
		}
		else
		{
			return false;
		}
		
	}
	#endregion

    #region Rewarded Video
    public bool ShowRewardedAd(string zone = "rewardedVideo")
    {

        ShowOptions showOptions = new ShowOptions();
        showOptions.resultCallback = HandleShowResult;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, showOptions);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Only Finished counts as a reward; skipped or failed videos raise nothing.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                 AdsSequence.instance.onRewardedVideoAdCompleted();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
	// Update is called once per frame
	void Update()
    {

    }
    #endregion
}
