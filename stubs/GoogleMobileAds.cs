// Stand-in for the AdMob plug-in, which can't be had here. No network: a load fills at once while
// MobileAds.Fill is on, and a shown ad is closed by the player at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>
        /// Off plays "the network has no ad".
        /// </summary>
        public static bool Fill = true;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public enum AdSize
    {
        Banner
    }

    public enum AdPosition
    {
        BottomRight
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Show();
        }

        public void Show()
        {
            Debug.Log("AdMob banner shown");
        }

        public void Hide()
        {
            Debug.Log("AdMob banner hidden");
        }
    }

    /// <summary>
    /// What the interstitial and the rewarded video share.
    /// </summary>
    public class FullScreenAd
    {
        private readonly string kind;
        private bool loaded;
        public event EventHandler OnAdClosed;

        protected FullScreenAd(string kind)
        {
            this.kind = kind;
        }

        protected bool Load()
        {
            loaded = MobileAds.Fill;
            return loaded;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Debug.Log("AdMob " + kind + " shown");
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        /// <summary>
        /// Interstitials made and not yet destroyed, which the native side would still hold.
        /// </summary>
        public static int Alive;
        public event EventHandler OnAdLoaded;

        public InterstitialAd(string adUnitId) : base("interstitial")
        {
            Alive++;
        }

        public void Destroy()
        {
            Alive--;
        }

        public void LoadAd(AdRequest request)
        {
            if (Load())
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        private RewardBasedVideoAd() : base("rewarded video")
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load();
        }
    }
}
