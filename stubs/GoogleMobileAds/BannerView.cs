// Stand-in for the Google Mobile Ads Unity plugin's BannerView: headless, a load succeeds on the next frame, nothing is drawn.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private readonly AdPosition position;
        private bool loaded;
        private bool visible;
        private bool destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        /// <summary>
        /// A load always succeeds on the next frame, so OnAdFailedToLoad is never raised and
        /// nothing is drawn. A banner destroyed before that frame stays silent.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Engine.NextFrame(() =>
            {
                if (destroyed)
                    return;
                loaded = true;
                visible = true;
                Debug.Log("[ads] banner loaded (" + position + ")");
                if (OnAdLoaded != null)
                    OnAdLoaded(this, EventArgs.Empty);
            });
        }

        public void Show()
        {
            visible = true;
            Debug.Log("[ads] banner shown");
        }

        public void Hide()
        {
            visible = false;
            Debug.Log("[ads] banner hidden");
        }

        public void Destroy()
        {
            destroyed = true;
            loaded = false;
            visible = false;
            Debug.Log("[ads] banner destroyed");
        }
    }
}
