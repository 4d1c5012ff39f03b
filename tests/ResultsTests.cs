/*
 * Checks the results screen's payout and best score, its replay and home buttons, the rewarded
 * video and the coin store. Results seeds the score, near-miss and distance prefs that a finished
 * run leaves, then starts the results scene. Shop clears IAPManager's static store controller
 * before starting one. Because that field is static, it would otherwise carry a store from one
 * test into the next. Balances are read back from the COINS pref after each action.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ResultsTests : EngineTest
{
    static GameFinishManagerScript Results(float score, int nearMisses, float distance)
    {
        PlayerPrefs.SetFloat("SCORE", score);
        PlayerPrefs.SetInt("NEARMISS", nearMisses);
        PlayerPrefs.SetFloat("DISTANCE", distance);
        GameFinishManagerScript results = Started(Scenes.Results());
        return results;
    }

    [Fact]
    public void TheResultsScreenPaysTheRunIntoTheBalance()
    {
        PlayerPrefs.SetInt("COINS", 100);
        GameFinishManagerScript results = Results(1250, 7, 12.9f);
        Assert.Equal("1250", results.scoreText.text);
        // The expected figures come from a score of 1250, 7 near misses and a distance of 12.9.
        // The score gives 12 coins, the near misses 35 at 5 each and the distance, shown as 12, 60
        // at 5 each. That makes 12 + 35 + 60 = 107 coins for the run, and 100 + 107 = 207 in the
        // balance.
        Assert.Equal("12", results.scoreCoinsText.text);
        Assert.Equal("7", results.nearMissPointsText.text);
        Assert.Equal("35", results.nearMissCoinsText.text);
        Assert.Equal("12", results.distanceText.text);
        Assert.Equal("60", results.distanceCoinsText.text);
        Assert.Equal("107", results.coinsText.text);
        Assert.Equal(207, PlayerPrefs.GetInt("COINS"));
        // With no best score saved, the run's 1250 becomes it.
        Assert.Equal(1250f, PlayerPrefs.GetFloat("CHS"));
    }

    [Fact]
    public void TheBestScoreIsKeptUntilBeaten()
    {
        // 1250 does not beat the saved 2000, but 2500 replaces it.
        PlayerPrefs.SetFloat("CHS", 2000);
        Results(1250, 0, 0);
        Assert.Equal(2000f, PlayerPrefs.GetFloat("CHS"));
        Results(2500, 0, 0);
        Assert.Equal(2500f, PlayerPrefs.GetFloat("CHS"));
    }

    [Fact]
    public void ARunIsPaidOnce()
    {
        PlayerPrefs.SetInt("COINS", 100);
        Results(1250, 7, 12.9f);
        // A new run on the City stage is quit through the car's NoBtn after three seconds, which
        // leads to results scene 6. The new results show zeros, and the balance stays at the 207
        // paid for the first run.
        PlayerPrefs.SetString("WAY", "FreeRide");
        Scenes.Stage stage = Scenes.City();
        EngineHost.RunSeconds(3);
        stage.cars[0].GetComponent<Car1Script>().NoBtn();
        RunUntilScene(6);
        GameFinishManagerScript results = Started(Scenes.Results());
        Assert.Equal("0", results.scoreText.text);
        Assert.Equal("0", results.nearMissPointsText.text);
        Assert.Equal("0", results.coinsText.text);
        Assert.Equal(207, PlayerPrefs.GetInt("COINS"));
    }

    [Fact]
    public void ReplayLoadsTheStagesSceneWithTheBarAndShowsAnAd()
    {
        foreach ((string stage, int scene) in new[] { ("City", 4), ("Desert", 7), ("Winter", 8), ("Village", 9) })
        {
            // Reset is expected to clear the ad count as well, since each pass expects exactly one
            // shown interstitial.
            Reset();
            PlayerPrefs.SetString("MODE", stage);
            GameFinishManagerScript results = Results(0, 0, 0);
            results.ReplayBtn();
            Assert.Equal(1, InterstitialAd.shownCount);
            Assert.True(results.loadingPanel.activeSelf);
            RunUntilScene(scene);
            Assert.Equal(1f, results.loadingImg.fillAmount);
        }
        Reset();
        // An unknown stage name shows no stage scene, and nothing loads within five frames.
        PlayerPrefs.SetString("MODE", "Moon");
        Results(0, 0, 0).ReplayBtn();
        EngineHost.RunFrames(5);
        Assert.Empty(loads);
    }

    [Fact]
    public void HomeAndEscapeForgetTheModeAndGoToTheTitle()
    {
        PlayerPrefs.SetString("WAY", "TimeAttack");
        // HomeBtn shows an interstitial, empties WAY and returns to the title, scene 0.
        Results(0, 0, 0).HomeBtn();
        Assert.Equal(1, InterstitialAd.shownCount);
        Assert.Equal("", PlayerPrefs.GetString("WAY"));
        RunUntilScene(0);

        PlayerPrefs.SetString("WAY", "TwoWay");
        Results(0, 0, 0);
        // Escape on a second results scene also empties WAY and loads the title within its one
        // frame.
        PressEscape();
        Assert.Equal("", PlayerPrefs.GetString("WAY"));
        Assert.Equal(new[] { 0, 0 }, loads);
    }

    [Fact]
    public void ARewardedVideoPaysOneHundredAndFiftyCoins()
    {
        PlayerPrefs.SetInt("COINS", 40);
        RewardAd rewardAd = Started(Scenes.Title().GetComponent<RewardAd>());
        // Each video adds 150: 40 becomes 190, then 340.
        rewardAd.showRewardVideoAd();
        Assert.Equal(190, PlayerPrefs.GetInt("COINS"));
        rewardAd.showRewardVideoAd();
        Assert.Equal(340, PlayerPrefs.GetInt("COINS"));
    }

    [Fact]
    public void ARewardedVideoPaysOnceAfterTheScenesBeforeHadTheAd()
    {
        object screen = Scenes.Build(0);
        // Every load builds the scene for its index, so the same screens are walked in order:
        // title, car selection, then title again.
        EngineHost.sceneLoaded = index =>
        {
            loads.Add(index);
            screen = Scenes.Build(index);
        };
        Started((TitleSceneManagerScript)screen).GetComponent<SceneLoaderScript>().LoadScene();
        RunUntilScene(1);
        Started((SelectionSceneManagerScript)screen).Back();
        RunUntilScene(0);
        // The balance starts empty, so 150 means the video paid exactly once after the earlier
        // screens.
        Started((TitleSceneManagerScript)screen).GetComponent<RewardAd>().showRewardVideoAd();
        Assert.Equal(150, PlayerPrefs.GetInt("COINS"));
    }

    static IAPManager Shop()
    {
        typeof(IAPManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        IAPManager shop = Started(Scenes.Title().GetComponent<IAPManager>());
        return shop;
    }

    [Fact]
    public void TheStoreDeclinesEveryBuyUnpaid()
    {
        PlayerPrefs.SetInt("COINS", 40);
        IAPManager shop = Shop();
        IStoreController store = (IStoreController)typeof(IAPManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // The store offers six coin packs, listed in this order.
        Assert.Equal(new[] { "coin250", "coin3000", "coin6000", "coin13000", "coin21000", "coin37000" }, store.products.all.Select(p => p.definition.id));

        // Console output is captured to count the failures, and finally restores it even if a buy
        // throws.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            shop.Buy250Coins();
            shop.Buy3000Coins();
            shop.Buy6000Coins();
            shop.Buy13000Coins();
            shop.Buy21000Coins();
            shop.Buy37000Coins();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal(40, PlayerPrefs.GetInt("COINS"));
        // Splitting the log on the failure text gives one more piece than there are matches. The
        // six buy buttons therefore give six declined payments, the last for coin37000, and the
        // balance stays at 40.
        Assert.Equal(6, log.ToString().Split("PurchaseFailureReason: PaymentDeclined").Length - 1);
        Assert.Contains("Product: 'coin37000'", log.ToString());
    }

    [Fact]
    public void ACompletedPurchaseCreditsItsPackAndAnUnknownProductNothing()
    {
        PlayerPrefs.SetInt("COINS", 40);
        IAPManager shop = Shop();
        int expected = 40;
        // The running total grows by each pack: 40, 290, 3290, 9290, 22290, 43290, 80290. The
        // unknown coin99 adds nothing but still completes.
        foreach ((string id, int coins) in new[] { ("coin250", 250), ("coin3000", 3000), ("coin6000", 6000), ("coin13000", 13000), ("coin21000", 21000), ("coin37000", 37000), ("coin99", 0) })
        {
            Product product = new Product(new ProductDefinition(id, ProductType.Consumable), true);
            Assert.Equal(PurchaseProcessingResult.Complete, shop.ProcessPurchase(new PurchaseEventArgs(product)));
            expected += coins;
            Assert.Equal(expected, PlayerPrefs.GetInt("COINS"));
        }
    }
}
