/*
 * Runs the game's ads across AdMob, Chartboost and Unity Ads from one scene object. Start stores
 * the instance in the static ads field, then loads the bottom-right banner, an AdMob interstitial
 * and the shared rewarded video. Show calls fall back from one network to another: if the AdMob
 * interstitial isn't loaded, Chartboost is tried, then Unity Ads, and a missed or closed ad starts
 * a new AdMob load. The static rV and showAdsCount fields keep the network choice between calls,
 * and bFirst lets the first interstitial load hide the loading screen.
 */
using ChartboostSDK;
using System;
using UnityEngine;

public class Ads : MonoBehaviour
{
    public const string BANNERID = "YOUR_ADMOB_BANNER_ID";
    public const string INTERSID = "YOUR_ADMOB_INTERSTITIAL_ID";
    /// <summary>
    /// Set in Start, so it stays null until an Ads object has started; other scripts reach the
    /// instance through it.
    /// </summary>
    public static Ads ads;
    public static bool HasPlayedGame;
    public static bool LoadingAdsShowed;
    public GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
    public static GoogleMobileAds.Api.BannerView _bannerView;
    /// <summary>
    /// Static, so all instances share one interstitial; each reload destroys the current one before
    /// making its replacement.
    /// </summary>
    static GoogleMobileAds.Api.InterstitialAd interstitial;
    public static int showAdsCount;
    private static int show3Ads = -1;

    void Start()
    {
        Ads.ads = this;
        showAdmob();
        loadAdMobInterstitial();
        loadAdMobRewardVideo();
        UnityEngine.Debug.Log("BANNERID:" + BANNERID);
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        // The rewarded video outlives the scene, so this scene's handler leaves with it.
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
    }


    public void loadAdMobRewardVideo()
    {
        rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
        // This subscription pairs with the removal in OnDestroy.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Create an empty ad request.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        // Load the rewarded video ad with our request.
        rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARD_ID");
    }


    /// <summary>
    /// Adds the coins, refreshes the coin display for the current scene, then requests the next
    /// video so ShowAdMobRewardVideo finds one loaded.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Gives the 5000 coins that the message tells of.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5000);
        // Scene 0 refreshes the store script; every other scene refreshes the play UI, after the
        // same message.
        if (Application.loadedLevel == 0)
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            StoreFps1.storeScript.updateStoreFps1();
        }
        else
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            PlayUI.playUIScript.updatePlayData();
        }

        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        // Load the rewarded video ad with our request.
        rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARD_ID");
    }

    /// <summary>
    /// Returns true only when a loaded video was shown; otherwise it starts a load and returns
    /// false, so the caller can try again later.
    /// </summary>
    public bool ShowAdMobRewardVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            Debug.Log("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
            rewardBasedVideo.Show();
            return true;
        }
        else
        {
            GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
            // Load the rewarded video ad with our request.
            rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARD_ID");
            return false;
        }
    }

    /// <summary>
    /// Any exception from creating or loading the banner is discarded, so Start still goes on to
    /// the interstitial and video loads.
    /// </summary>
    public void showAdmob()
    {
        try
        {
            _bannerView = new GoogleMobileAds.Api.BannerView(BANNERID, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.BottomRight);
            GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
            _bannerView.LoadAd(request);
        }
        catch (Exception)
        {
        }
    }


    /// <summary>
    /// Only interstitials made here get HandleInterstitialLoaded2, so only they can hide the
    /// loading screen; the ?. lets this run first, while interstitial is still null.
    /// </summary>
    public void loadAdMobInterstitial()
    {
        interstitial?.Destroy();
        interstitial = new GoogleMobileAds.Api.InterstitialAd(INTERSID);
        interstitial.OnAdLoaded += HandleInterstitialLoaded2;
        interstitial.OnAdClosed += AdClosed;
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Calls Destroy with no null check and skips the loaded handler, so loadAdMobInterstitial must
    /// have run once before this.
    /// </summary>
    public void loadAdMobInterstitialM2()
    {
        interstitial.Destroy();
        interstitial = new GoogleMobileAds.Api.InterstitialAd(INTERSID);
        interstitial.OnAdClosed += AdClosed;
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// A false result means the reload has already been started.
    /// </summary>
    public bool CheckInterstitialLoaded()
    {
        if (!interstitial.IsLoaded())
        {
            loadAdMobInterstitialM2();
            return false;
        }
        return true;
    }
    /// <summary>
    /// If AdMob isn't ready, a cached Chartboost interstitial is shown, or else Unity Ads; both
    /// paths then ask for a new Chartboost cache and a new AdMob load.
    /// </summary>
    public void showAdMobInterstitial()
    {
       
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
                // Records that Chartboost took the place of AdMob.
                rV = 0;
            }
            else
            {
                UnityAds.unityads.ShowAds();
            }
            Chartboost.cacheInterstitial(CBLocation.Default);
            loadAdMobInterstitialM2();
        }

    }

    /// <summary>
    /// bFirst is static, so the loading screen is hidden only on the first load in a run.
    /// </summary>
    public void HandleInterstitialLoaded2(object sender, EventArgs args)
    {
        if (bFirst)
        {
            bFirst = false;
            Loading.loadScript.HideLoadingDeleay();
        
        }
    }


    /// <summary>
    /// The new interstitial made by the reload subscribes AdClosed again, so every close leads to
    /// another load.
    /// </summary>
    public void AdClosed(object sender, EventArgs args)
    {
        loadAdMobInterstitialM2();
    }

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {

    }
    public static bool bFirst = true;

    /// <summary>
    /// Picks a network at random through rV and counts the attempt in showAdsCount, which
    /// getShowAdsIndex reads.
    /// </summary>
    public void showAllAds()
    {
        rV = UnityEngine.Random.Range(0, 2);
        switch (rV)
        {
            case 0:

                showChartboost();
                break;
            case 1:

                showAdMobInterstitial();
                break;
            case 2:
                if (!UnityAds.unityads.ShowAds())
                {
                    if (UnityEngine.Random.Range(0, 2) == 1)
                    {
                        showAdMobInterstitial();
                    }
                    else
                    {
                        showChartboost();
                    }
                }

                break;
            default:

                showAdMobInterstitial();
                break;
        }
        showAdsCount++;
    }

    /// <summary>
    /// Integer Random.Range(0, 2) gives 0 or 1; while showAdsCount is 0 the result is forced to 1,
    /// so the first ad goes to AdMob. Only showAllAds raises the count.
    /// </summary>
    public int getShowAdsIndex()
    {
        rV = UnityEngine.Random.Range(0, 2);
        if (showAdsCount == 0)
        {
            rV = 1;
        }
        return rV;
    }
    public static int rV = -1;
    /// <summary>
    /// Index 0 goes to Chartboost; 1 and any other value go to the AdMob path with its fallbacks.
    /// </summary>
    public void ShowAllAdsByIndex(int index)
    {
        switch (index)
        {
            case 0:

                showChartboost();
                break;
            case 1:

                showAdMobInterstitial();
                break;
           
            default:

                showAdMobInterstitial();
                break;
        }
    }

    public void showChartboostTest()
    {
        int rv = UnityEngine.Random.Range(0, 2);
        if (rv == 1)
        {
            Chartboost.showRewardedVideo(CBLocation.Default);
        }
        else
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }

    }

    /// <summary>
    /// Makes sure an AdMob interstitial is loading first; with no cached Chartboost ad it sets rV
    /// to 1 and uses the AdMob path. The cache request comes after either branch.
    /// </summary>
    public void showChartboost()
    {
        if (!CheckInterstitialLoaded())
        {
            loadAdMobInterstitial();
        }

        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            rV = 1;
            showAdMobInterstitial();
        }
        else
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        Chartboost.cacheInterstitial(CBLocation.Default);

    }

    /// <summary>
    /// Has no fallback: false means nothing was shown and a reload has started.
    /// </summary>
    public bool showAdMobInterstitialOnly()
    {
       
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            return true;
        }
        else
        {
            loadAdMobInterstitialM2();
            return false;
        }
    }

    /// <summary>
    /// True only when a Chartboost interstitial was shown; both branches ask for a new cache.
    /// </summary>
    public bool showChartboostOnly()
    {
       
        if (!CheckInterstitialLoaded())
        {
            loadAdMobInterstitial();
        }

        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            Chartboost.cacheInterstitial(CBLocation.Default);
            return true;
        }
        else
        {
            Chartboost.cacheInterstitial(CBLocation.Default);
            return false;
        }

    }

    /// <summary>
    /// Both banner methods need showAdmob to have created _bannerView.
    /// </summary>
    public void displayAdmob()
    {
        Ads._bannerView.Show();
    }

    public void hideAdmob()
    {
        Ads._bannerView.Hide();
    }
}
