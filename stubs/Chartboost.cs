// Stand-in for the Chartboost SDK, which can't be had here. No network: a cache fills at once
// while Chartboost.Fill is on.
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation
    {
        Default
    }

    public static class Chartboost
    {
        /// <summary>
        /// Off plays "the network has no ad".
        /// </summary>
        public static bool Fill = true;
        private static bool cached;

        public static void cacheInterstitial(CBLocation location)
        {
            cached = cached || Fill;
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return cached;
        }

        public static void showInterstitial(CBLocation location)
        {
            if (cached)
            {
                cached = false;
                Debug.Log("Chartboost interstitial shown");
            }
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (Fill)
            {
                Debug.Log("Chartboost rewarded video shown");
            }
        }
    }
}
