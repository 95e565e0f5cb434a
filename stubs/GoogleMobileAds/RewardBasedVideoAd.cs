// Stand-in for the Google Mobile Ads Unity plugin's RewardBasedVideoAd: headless singleton, loads on the next frame, Show rewards then closes.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        private static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        public static RewardBasedVideoAd Instance
        {
            get { return instance; }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private bool loaded;

        private RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Engine.NextFrame(() =>
            {
                loaded = true;
                Debug.Log("[ads] rewarded video loaded");
                if (OnAdLoaded != null)
                    OnAdLoaded(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Opening, started, rewarded and closed are all raised together on the next frame, always
        /// with a reward of 1 "coins". In the plugin the reward is set per ad unit, and a player
        /// who closes early gets OnAdClosed without OnAdRewarded.
        /// </summary>
        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("[ads] rewarded video shown, reward coins x1");
            Engine.NextFrame(() =>
            {
                if (OnAdOpening != null)
                    OnAdOpening(this, EventArgs.Empty);
                if (OnAdStarted != null)
                    OnAdStarted(this, EventArgs.Empty);
                if (OnAdRewarded != null)
                    OnAdRewarded(this, new Reward { Type = "coins", Amount = 1 });
                if (OnAdClosed != null)
                    OnAdClosed(this, EventArgs.Empty);
            });
        }
    }
}
