using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdsManager : MonoBehaviour
{
    public static AdsManager adsManager;
    public InterstitialAd interstitial;
    public RewardBasedVideoAd rewardBasedVideo;
    public bool checkReward = false;
    BannerView adsBanner;
    bool bannerTop;
    private static Dictionary<string, int> ht;
    // Use this for initialization
    void Awake()
    {
        adsManager = this;
        if (interstitial == null || !interstitial.IsLoaded())
            RequestInterstitial();
        if (rewardBasedVideo == null || !rewardBasedVideo.IsLoaded())
            RequestRewardBasedVideo();
    }

    public void RequestInterstitial()
    {
#if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
#else
        string adUnitId = "unexpected_platform";
#endif

        interstitial = new InterstitialAd(adUnitId);
        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        interstitial.LoadAd(this.createAdRequest());
    }

    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    public void ShowInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            Debug.Log("call show ads");
            interstitial.Show();
            RequestInterstitial();
        }
        else
        {
            RequestInterstitial();
            Debug.LogError("Interstitial is not ready yet.");
        }
    }
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        Debug.LogError("Ads HandleInterstitialLoaded Full-Ads event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Ads HandleInterstitialFailedToLoad Full-Ads event received with message: "
                            + args.Message);
    }
    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleInterstitialOpened Full-Ads event received");
        Time.timeScale = 0;
    }
    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleInterstitialClosing Full-Ads event received");
    }
    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        Time.timeScale = 1;
        MonoBehaviour.print("Ads HandleInterstitialClosed Full-Ads event received");
        if (interstitial != null && !interstitial.IsLoaded())
            RequestInterstitial();

        string _val = PlayerPrefs.GetString("NAVIGATE_ADS");

        Debug.Log("_val: " + _val);

        string[] parts = _val.Split('_');
        if (parts[0].Equals("LOSE"))
        {
            if (parts[1].Equals("NEXT"))
            {
                Lose.ins.next();
            }
            if (parts[1].Equals("REPLAY"))
            {
                Lose.ins.replay();
            }
        }
        else if (parts[0].Equals("WIN"))
        {
            if (parts[1].Equals("NEXT"))
            {
                Win.ins.next();
            }
            if (parts[1].Equals("REPLAY"))
            {
                Win.ins.replay();
            }
        }
    }
    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleInterstitialLeftApplication Full-Ads event received");
    }
    public void RequestAdsBanner(bool top)
    {
#if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
#else
        string adUnitId = "unexpected_platform";
#endif
        bannerTop = top;
        if (top)
        {
            adsBanner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        }
        else
        {
            adsBanner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        }
        // Called when an ad request has successfully loaded.
        adsBanner.OnAdLoaded += HandleAdLoaded;
        // Called when an ad is clicked.
        adsBanner.OnAdLeavingApplication += HandleAdLeftApplication;
        // Called when the user is about to return to the application.
        adsBanner.OnAdClosed += HandleAdClosed;
        // Called when an ad request failed to load.
        adsBanner.OnAdFailedToLoad += HandleAdFailedToLoad;

        adsBanner.LoadAd(this.createAdRequest());
    }
    public void ShowBanner()
    {
        if (adsBanner != null)
        {
            adsBanner.Show();
        }
        else
        {
            Debug.LogError("Interstitial is not ready yet.");
        }
    }
    public void closeBanner()
    {
        if (adsBanner != null)
            adsBanner.Hide();
    }
    public void destroyBanner()
    {
        if (adsBanner != null)
            adsBanner.Destroy();
    }
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleAdLoaded Banner event received.");
    }
    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Ads HandleFailedToReceiveAd Banner event received with message: " + args.Message);

    }
    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleAdOpened  Banner event received");
    }
    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleAdClosing  Banner event received");
    }
    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleAdClosed  Banner event received");
        destroyBanner();
        RequestAdsBanner(bannerTop);
    }
    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("Ads HandleAdLeftApplication  Banner event received");
    }

    void RequestRewardBasedVideo()
    {
#if UNITY_ANDROID
        string adUnitId = "YOUR_ANDROID_REWARDED_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "YOUR_IOS_REWARDED_AD_UNIT_ID";
#else
        string adUnitId = "unexpected_platform";
#endif
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        AdRequest request = new AdRequest.Builder().Build();
        // Called when an ad request failed to load.
        this.rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        this.rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        this.rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        this.rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        this.rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        this.rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
        this.rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

        this.rewardBasedVideo.LoadAd(request, adUnitId);
        // Called when an ad request has successfully loaded.
        this.rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
    }
    public void showRewardVideo()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            checkReward = false;
            this.rewardBasedVideo.Show();
        }
    }
    public bool adsIsReady()
    {
        return this.rewardBasedVideo.IsLoaded();
    }
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print(

            "has been received.");
    }
    public void HandleRewardBasedVideoFailedToLoad(object sender, EventArgs args)
    {
        MonoBehaviour.print(

            "has failed to load.");
    }
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print(

            "is opened.");
    }
    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print(

            "has started playing.");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        checkReward = true;
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RequestRewardBasedVideo();
        // The video is one for the whole app: the AdsManager of an earlier scene still hears it, so
        // only the current one hands out the reward.
        if (checkReward && ReferenceEquals(this, adsManager))
        {
            switch (PlayerPrefs.GetString("CONTINUE"))
            {
                case "PASSMAP":
                    PassMapController.ins.watchSuccess();
                    break;
                case "FREEGOLD":
                    GoldDiamondController.ins.rewardGOLD();
                    break;
                case "FREEDIAMOND":
                    GoldDiamondController.ins.rewardDIAMOND();
                    break;
                case "FreeCoins":
                    FreeCoinsController.ins.showDialog(10);
                    break;
                case "VQMM":
                    VQMM.ins.watchSuccess();
                    break;
                case "DAILY":
                    DailyGiftController.ins.getRewardWatchVideo();
                    break;
                case "TIME":
                    GUIInGame.ins.watchVideoTIME_Success();
                    break;
                case "LIFE":
                    GUIInGame.ins.watchVideoLIFE_Success();
                    break;
                case "WIN":
                    Win.ins.watchSuccess();
                    break;
                default:
                    break;
            }
        }
    }
    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "is leaving the application.");
    }

}
