using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads and shows the rewarded videos that unlock items. One instance lives across scenes.
/// </summary>
public class CG_MediationHandler : MonoBehaviour
{
    public static CG_MediationHandler Instance;

    public string rewardedAdUnitId;
    public RewardBasedVideoAd rewardBasedVideo;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        rewardBasedVideo = RewardBasedVideoAd.Instance;
    }

    public void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedAdUnitId);
    }

    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }
}
