/*
 * Holds compile-time constants for the AdMob, Unity Ads, Google Analytics and Chartboost
 * credentials, plus two package names. Ads keeps its own banner and interstitial constants instead
 * of reading these.
 */
using ChartboostSDK;
using UnityEngine;

public class AdsIds
{
    public const string admobBannerId = "YOUR_ADMOB_BANNER_ID";
    public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
    public const string admobRewardId = "YOUR_ADMOB_REWARD_ID";

    public const string unityId = "YOUR_UNITY_ADS_GAME_ID";

    public const string googleAnalysisId = "YOUR_GOOGLE_ANALYTICS_ID";

    public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
    public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";

    public const string game1 = "com.example.mountainsniper";
    public const string game2 = "com.example.gunshoot";
}
