/*
 * Static helper for the Mobile Ads SDK that initializes it, then loads and shows one shared
 * interstitial, adding test devices to each request. Its handlers report ad state to
 * GameManager.Instance.IS_ADS_PLAYING: 0 on a failed load, 1 when the ad opens and 2 when it
 * closes. RequestInterstitial must run before ShowAd, since only RequestInterstitial assigns the
 * ad.
 */
#region

using UnityEngine;
using GoogleMobileAds.Api;

#endregion

public static class Main_Admob
{
    private static InterstitialAd interstitial;

    public static void Load_ADMOB_APP()
    {
        string appId = CONSTANTS.FEED_US_ADMOB_ANDROID;
        Debug.Log("ADMOB AD INITILISED IN ANDOID");
        MobileAds.Initialize(appId);
    }


    public static void RequestInterstitial()
    {
        string adUnitId = CONSTANTS.FEED_US_ANDROID_INTER;
        // Initialize an InterstitialAd.
        Debug.Log("Initialize an InterstitialAd");

        // Each call replaces the shared ad with a new object, and the previous object keeps its
        // own handlers.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder()
                            .AddTestDevice(CONSTANTS.GARVIRA_TEST_DEVICE)
                            .AddTestDevice(CONSTANTS.GARVIRA_TEST_DEVICE_0)
                            .AddTestDevice(CONSTANTS.MAC_TEST_DEVICE)
                            .Build();
        //Load that AdMob Request
        interstitial.LoadAd(request);
        interstitial.OnAdLoaded += HandleOnAdLoaded;
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        interstitial.OnAdOpening += HandleOnAdOpened;
        interstitial.OnAdClosed += HandleOnAdClosed;
        interstitial.OnAdLeavingApplication += HandleOnAdLeftApplication;
    }


    /// <summary>
    /// Shows nothing and does not try again when the ad has not finished loading.
    /// </summary>
    public static void ShowAd()
    {

        Debug.Log("SHOW ADMOB");
        // Check the availability of an ad
        if (interstitial.IsLoaded())
        {
            // Show this ad
            interstitial.Show();
        }
    }



    public static void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public static void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Goes through GameManager.Instance, which creates a GameManager if none exists yet.
        GameManager.Instance.IS_ADS_PLAYING = 0;
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: "
            + args.Message);
    }

    public static void HandleOnAdOpened(object sender, System.EventArgs args)
    {
        GameManager.Instance.IS_ADS_PLAYING = 1;
        MonoBehaviour.print("HandleAdOpened event received");

    }

    public static void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        GameManager.Instance.IS_ADS_PLAYING = 2;
        MonoBehaviour.print("HandleAdClosed event received");
    }


    public static void HandleOnAdLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
}
