using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Second rewarded-video network, used when AdsManager has no video ready. A finished video is
/// rewarded through AdsManager, by the "CONTINUE" key the caller saved.
/// </summary>
public class UnityAds : MonoBehaviour
{
    public static UnityAds unityAds;
    public string gameId = "YOUR_UNITY_ADS_GAME_ID";
    const string placementId = "rewardedVideo";

    void Awake()
    {
        unityAds = this;
        Advertisement.Initialize(gameId);
    }

    public bool adsIsReady()
    {
        return Advertisement.IsReady(placementId);
    }

    public void ShowRewardedAd()
    {
        if (adsIsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show(placementId, options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // Same flag AdsManager.HandleRewardBasedVideoRewarded sets, then its closed handler
            // hands out the reward.
            AdsManager.adsManager.checkReward = true;
            AdsManager.adsManager.HandleRewardBasedVideoClosed(this, System.EventArgs.Empty);
        }
        else
        {
            Debug.Log("Unity Ads video not finished: " + result);
        }
    }
}
