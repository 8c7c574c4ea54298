/*
 * Runs each ad script through Program.LoadLevel and checks what it printed to the console and the
 * state it left behind. The constructor sends the console to a buffer, Take reads the buffer and
 * empties it, and Dispose undoes each setting a test may change. Tests turn the networks' Fill
 * flags off and on to decide which ads load and which fail. PlayerPrefs and InterstitialAd.Alive
 * are not reset, so tests read coins relative to their starting value.
 */
using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each test loads its own scene through the example and reads what the scripts wrote. The
/// scripts keep static state, so the tests of this one class run one at a time.
/// </summary>
public class AdsTests : IDisposable
{
    /// <summary>
    /// Kept so Dispose can give the console back to the runner.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    /// <summary>
    /// "\n" as the line end lets the expected text match on every platform.
    /// </summary>
    private readonly StringWriter screen = new StringWriter { NewLine = "\n" };

    public AdsTests()
    {
        Console.SetOut(screen);
    }

    public void Dispose()
    {
        // Chartboost.cacheInterstitial never clears a cached ad, so showInterstitial empties it
        // here, or the next test would start with one.
        MobileAds.Fill = Chartboost.Fill = Advertisement.Fill = true;
        Chartboost.showInterstitial(CBLocation.Default);
        Ads.bFirst = true;
        Ads.showAdsCount = 0;
        Console.SetOut(console);
    }

    /// <summary>
    /// What the scripts wrote since the last call.
    /// </summary>
    private string Take()
    {
        string text = screen.ToString();
        // Clearing after reading means each call returns only the new output.
        screen.GetStringBuilder().Clear();
        return text;
    }

    [Fact]
    public void StartShowsBannerLoadsAdsAndHidesLoadingOnce()
    {
        Ads ads = Program.LoadLevel(0);
        // Assumes the banner and the loading screen are handled before the script's own log lines.
        Assert.StartsWith("AdMob banner shown\nLoading hidden\n", Take());
        Assert.True(ads.CheckInterstitialLoaded());
        Assert.True(ads.rewardBasedVideo.IsLoaded());
        // With the loading screen shown again, a second load must not hide it: it is hidden only
        // once.
        Loading.loadScript.gameObject.SetActive(true);
        ads.loadAdMobInterstitial();
        Assert.True(Loading.loadScript.gameObject.activeSelf);
        // Replaced interstitials must be destroyed, so just one is alive.
        Assert.Equal(1, InterstitialAd.Alive);
    }

    [Fact]
    public void BannerHidesAndShows()
    {
        Ads ads = Program.LoadLevel(0);
        Take();
        ads.hideAdmob();
        Assert.Equal("AdMob banner hidden\n", Take());
        ads.displayAdmob();
        Assert.Equal("AdMob banner shown\n", Take());
    }

    [Theory]
    [InlineData(0, "Store")]
    [InlineData(1, "Play")]
    public void RewardedVideoGivesCoinsOnItsScreenAndLoadsTheNext(int level, string place)
    {
        Ads ads = Program.LoadLevel(level);
        // Coins carry over between tests, so the expected total is the stored value plus 5000.
        int coins = PlayerPrefs.GetInt("Coins") + 5000;
        Take();
        Assert.True(ads.ShowAdMobRewardVideo());
        Assert.EndsWith("AdMob rewarded video shown\nGet 5000 Coins!\n" + place + " coins: " + coins + "\n", Take());
        Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
        Assert.True(ads.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void RewardedVideoAsksForANewOneWhenNoneIsLoaded()
    {
        // Fill is off only during the load, so nothing is cached, but the reload after the failed
        // show succeeds.
        MobileAds.Fill = false;
        Ads ads = Program.LoadLevel(0);
        MobileAds.Fill = true;
        Assert.False(ads.ShowAdMobRewardVideo());
        Assert.True(ads.rewardBasedVideo.IsLoaded());
    }

    [Fact]
    public void AdMobFirstFallsBackToChartboostThenUnityAds()
    {
        Ads ads = Program.LoadLevel(0);
        MobileAds.Fill = false;
        Take();
        // The first call shows the loaded AdMob ad and its reload fails; the second falls back to
        // Unity Ads.
        ads.showAdMobInterstitial();
        ads.showAdMobInterstitial();
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        ads.showAdMobInterstitial();
        Assert.Equal("AdMob interstitial shown\nUnity Ads video shown\nChartboost interstitial shown\n", Take());
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.Equal(1, InterstitialAd.Alive);
    }

    [Fact]
    public void AdMobOnlyAndCheckLoadANewOneWhenNoneIsLoaded()
    {
        MobileAds.Fill = false;
        Ads ads = Program.LoadLevel(0);
        MobileAds.Fill = true;
        Assert.False(ads.showAdMobInterstitialOnly());
        MobileAds.Fill = false;
        // The ad loaded after the false result is shown even though Fill is now off.
        Assert.True(ads.showAdMobInterstitialOnly());
        MobileAds.Fill = true;
        // Nothing is loaded, so this returns false and asks for one, which the next call finds.
        Assert.False(ads.CheckInterstitialLoaded());
        Assert.True(ads.CheckInterstitialLoaded());
    }

    [Fact]
    public void ChartboostFirstFallsBackToAdMob()
    {
        Ads ads = Program.LoadLevel(0);
        Take();
        ads.showChartboost();
        ads.showChartboost();
        Assert.Equal("AdMob interstitial shown\nChartboost interstitial shown\n", Take());
        Assert.True(ads.showChartboostOnly());
        Chartboost.Fill = false;
        Assert.True(ads.showChartboostOnly());
        // The earlier cache is used up, and with Fill off nothing new is cached.
        Assert.False(ads.showChartboostOnly());
        Assert.Equal("Chartboost interstitial shown\nChartboost interstitial shown\n", Take());
    }

    [Fact]
    public void ThePickShowsOneAdAndCountsIt()
    {
        Ads ads = Program.LoadLevel(0);
        Assert.Equal(1, ads.getShowAdsIndex());
        Chartboost.cacheInterstitial(CBLocation.Default);
        Take();
        ads.ShowAllAdsByIndex(0);
        ads.ShowAllAdsByIndex(2);
        Assert.Equal("Chartboost interstitial shown\nAdMob interstitial shown\n", Take());
        ads.showAllAds();
        Assert.Matches("^(AdMob|Chartboost) interstitial shown\n$", Take());
        // The two calls by index must leave the count alone; only showAllAds adds to it.
        Assert.Equal(1, Ads.showAdsCount);
    }

    [Fact]
    public void UnityAdsShowsOnlyWhenReady()
    {
        Program.LoadLevel(0);
        Advertisement.Fill = false;
        Take();
        Assert.True(UnityAds.unityads.ShowAds());
        // Show sets ready to Fill, now off, so no second video is ready.
        Assert.False(UnityAds.unityads.ShowAds());
        Assert.Equal("Unity Ads video shown\n", Take());
    }
}
