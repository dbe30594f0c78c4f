/*
 * Covers ads and in-app purchases. Main_Admob's static calls move GameManager.IS_ADS_PLAYING
 * between states as an interstitial is shown, opened or fails to load. GameManager only shows
 * interstitials while SHOW_ADS is false, and a purchase sets it to true. In_App_Purchase adds
 * blood money per pack and briefly shows a failure panel. purchase_script builds one panel per
 * pack model inside a snap-scrolling list.
 */
using System;
using UnityEngine;
using Xunit;

public class StoreTests : EngineTest
{
    [Fact]
    public void Main_Admob_requests_and_shows_an_interstitial_and_reports_its_state()
    {
        Main_Admob.Load_ADMOB_APP();
        Main_Admob.RequestInterstitial();
        Main_Admob.ShowAd();
        // Showing the requested ad from the starting state sets the state to 2.
        Assert.Equal(2, GameManager.Instance.IS_ADS_PLAYING);
        GameManager.Instance.IS_ADS_PLAYING = 5;
        // With the state at 5, ShowAd leaves it unchanged.
        Main_Admob.ShowAd();
        Assert.Equal(5, GameManager.Instance.IS_ADS_PLAYING);
        Main_Admob.HandleOnAdOpened(null, EventArgs.Empty);
        // The ad events set the state directly: opened gives 1, and a failed load gives 0.
        Assert.Equal(1, GameManager.Instance.IS_ADS_PLAYING);
        Main_Admob.HandleOnAdFailedToLoad(null, new GoogleMobileAds.Api.AdFailedToLoadEventArgs { Message = "No fill" });
        Assert.Equal(0, GameManager.Instance.IS_ADS_PLAYING);
    }

    [Fact]
    public void GameManager_shows_an_interstitial_only_while_ads_are_not_bought_off()
    {
        GameManager manager = GameManager.Instance;
        manager.initAdmob();
        // Log captures the debug output written while the action runs.
        string shown = Log(manager.onInterstitialEvent);
        Assert.Contains("HandleAdOpened event received", shown);
        Assert.Contains("HandleAdClosed event received", shown);
        Assert.Contains("HandleAdOpened event received", Log(manager.ShowAdd));

        manager.SHOW_ADS = true;
        // Once ads are bought off, the interstitial event opens nothing.
        Assert.DoesNotContain("HandleAdOpened", Log(manager.onInterstitialEvent));
    }

    [Fact]
    public void Completed_purchases_add_their_blood_packs_and_a_failed_one_shows_its_panel_for_2_seconds()
    {
        GameObject store = LevelScene.Node("Store", null);
        In_App_Purchase purchase = store.AddComponent<In_App_Purchase>();
        purchase.On_Purchase_Failed = LevelScene.Hidden("Failed", store);
        store.SetActive(true);
        purchase.On_buy1();
        Assert.Equal(6, GameManager.Instance.BLOOD_MONEY);
        // The first pack adds 6 blood money and also turns ads off.
        Assert.True(GameManager.Instance.SHOW_ADS);
        purchase.On_buy2();
        purchase.On_buy3();
        purchase.On_buy4();
        purchase.On_buy5();
        // The other four packs add 85 more, for a total of 91.
        Assert.Equal(91, GameManager.Instance.BLOOD_MONEY);

        purchase.Purchase_Failed();
        Assert.True(purchase.On_Purchase_Failed.activeSelf);
        Run(1.9f);
        Assert.True(purchase.On_Purchase_Failed.activeSelf);
        Run(0.1f);
        // The failure panel stays up through 1.9 seconds and is hidden at 2 seconds.
        Assert.False(purchase.On_Purchase_Failed.activeSelf);
    }

    [Fact]
    public void purchase_script_enables_the_snap_scroll_and_makes_a_panel_per_pack()
    {
        GameObject shop = LevelScene.Node("Shop", null);
        purchase_script script = shop.AddComponent<purchase_script>();
        script.purchase = new[] { new Purchase_panel_model(), new Purchase_panel_model(), new Purchase_panel_model() };
        script.purchase_Panel = LevelScene.Node("Pack", LevelScene.Node("Prefabs", null));
        script.scrollSnapRect = LevelScene.Node("Scroll", shop);
        // The scroll starts disabled so the assertion proves the script enables it.
        script.scrollSnapRect.AddComponent<ScrollSnapRect>().enabled = false;
        script.Parentspawn = LevelScene.Node("Content", script.scrollSnapRect);
        shop.SetActive(true);
        Engine.Frame(0.1f);
        Assert.True(script.scrollSnapRect.GetComponent<ScrollSnapRect>().enabled);
        Assert.Equal(3, script.Parentspawn.transform.childCount);
        // Each of the three models gets its own clone of the Pack prefab under Content.
        Assert.Equal("Pack(Clone)", script.Parentspawn.transform.GetChild(2).name);
    }
}
