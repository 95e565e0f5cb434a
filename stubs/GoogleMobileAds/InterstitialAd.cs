// Stand-in for the Google Mobile Ads Unity plugin's InterstitialAd: headless, loads on the next frame, Show opens and closes it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        /// <summary>
        /// A load always succeeds on the next frame. This stub never raises OnAdFailedToLoad, while
        /// the plugin raises it when no ad can be fetched.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Engine.NextFrame(() =>
            {
                loaded = true;
                Debug.Log("[ads] interstitial loaded");
                if (OnAdLoaded != null)
                    OnAdLoaded(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("[ads] interstitial shown");
            if (OnAdOpening != null)
                OnAdOpening(this, EventArgs.Empty);
            Engine.NextFrame(() =>
            {
                if (OnAdClosed != null)
                    OnAdClosed(this, EventArgs.Empty);
            });
        }
    }
}
