/*
 * Drives the title, car selection, stage selection and mode selection screens through EngineHost.
 * Each test seeds PlayerPrefs, builds a scene with Scenes, lets Started run its first frame, then
 * presses buttons and checks panels, saved prefs and the scene indices collected in loads. The
 * indices these tests expect are 0 for the title, 1 for car selection, 2 for stage selection and 3
 * for mode selection, and 4, 7, 8 and 9 for the City, Desert, Winter and Village stages. Each
 * Reset clears prefs and loads, so loop tests start every pass from the same state.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void TitleShowsSavedCoinsAndBestScoreOpensTheShopAndAsksBeforeQuitting()
    {
        // The prefs are set before the scene starts, so its first frame reads them: 120 coins and
        // a best score of 3400.5 come back as the labels "120" and "3400.5".
        PlayerPrefs.SetInt("COINS", 120);
        PlayerPrefs.SetFloat("CHS", 3400.5f);
        TitleSceneManagerScript title = Started(Scenes.Title());
        Assert.Equal("120", title.coinsText.text);
        Assert.Equal("3400.5", title.highScoreText.text);

        title.BuyCoins();
        Assert.True(title.buyCoinsPanel.activeSelf);
        title.CloseBtn();
        Assert.False(title.buyCoinsPanel.activeSelf);

        // Escape only opens the quit panel, and quitting needs YesBtn; NoBtn closes the panel and
        // QuitBtn reopens it.
        PressEscape();
        Assert.True(title.quitPanel.activeSelf);
        Assert.False(EngineHost.quitRequested);
        title.NoBtn();
        Assert.False(title.quitPanel.activeSelf);
        title.QuitBtn();
        Assert.True(title.quitPanel.activeSelf);
        title.YesBtn();
        Assert.True(EngineHost.quitRequested);
    }

    [Fact]
    public void LoadingButtonShowsThePanelFillsTheBarAndLoadsItsScene()
    {
        SceneLoaderScript play = Started(Scenes.Title().GetComponent<SceneLoaderScript>());
        play.LoadScene();
        Assert.True(play.loadingPanel.activeSelf);
        Assert.True(play.audioClip.isPlaying);
        // Two frames in, no scene has loaded yet and the bar sits between 0.3 and 0.4, so the load
        // runs over several frames and ends with the bar full.
        EngineHost.RunFrames(2);
        Assert.Empty(loads);
        Assert.InRange(play.loadingImg.fillAmount, 0.3f, 0.4f);
        RunUntilScene(1);
        Assert.Equal(1f, play.loadingImg.fillAmount);
    }

    [Fact]
    public void CarSelectionBrowsesWithWrapAroundAndSavesTheCar()
    {
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        Assert.True(selection.Car1Panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("CarNumber"));

        // The four cars use indices 0 to 3. Previous from car 0 wraps to 3, saves CarNumber 3 and
        // shows car 4's buy panel, because nothing is bought yet.
        selection.Previous();
        Assert.True(selection.Cars[3].activeSelf);
        Assert.False(selection.Cars[0].activeSelf);
        Assert.True(selection.Car4Panel.activeSelf);
        Assert.True(selection.Buy4Panel.activeSelf);
        Assert.False(selection.Car1Panel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("CarNumber"));

        // Forward from index 3 wraps back to 0, and two more steps reach index 2, which is saved
        // as CarNumber 2.
        selection.Forward();
        Assert.True(selection.Cars[0].activeSelf);
        Assert.False(selection.Cars[3].activeSelf);
        Assert.True(selection.Car1Panel.activeSelf);
        Assert.False(selection.Buy4Panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("CarNumber"));

        selection.Forward();
        selection.Forward();
        Assert.True(selection.Car3Panel.activeSelf);
        Assert.False(selection.Car2Panel.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("CarNumber"));
    }

    [Fact]
    public void NextShowsNotPurchasedForALockedCarAndGoesOnForAnOwnedOne()
    {
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        selection.Forward();
        // Car 2 is locked, so Next only opens the not-purchased panel. The extra frame checks that
        // no load is pending behind it.
        EngineHost.RunFrames(1);
        selection.Next();
        Assert.True(selection.NotPurchasedPanel.activeSelf);
        EngineHost.RunFrames(1);
        Assert.Empty(loads);
        selection.okBtnNotPPanel();
        Assert.False(selection.NotPurchasedPanel.activeSelf);

        // Car 1 needs no purchase, so Next from it goes on to stage selection, scene 2.
        selection.Previous();
        selection.Next();
        RunUntilScene(2);
    }

    [Fact]
    public void UpgradeTogglesTheCarsPanelAndOpensNoneForALockedCar()
    {
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        selection.Upgrade();
        Assert.True(selection.Car1UpgradePanel.activeSelf);
        selection.Upgrade();
        Assert.False(selection.Car1UpgradePanel.activeSelf);

        // Car 2 is still locked, so Upgrade opens nothing.
        selection.Forward();
        EngineHost.RunFrames(1);
        selection.Upgrade();
        Assert.False(selection.Car2UpgradePanel.activeSelf);

        // CAR2LOCKED set to 1 marks car 2 as bought, the value BuyCar2Btn saves. One frame is
        // enough for the scene to hide Buy2Panel, so it picks up that pref while frames run.
        PlayerPrefs.SetInt("CAR2LOCKED", 1);
        EngineHost.RunFrames(1);
        Assert.False(selection.Buy2Panel.activeSelf);
        selection.Upgrade();
        Assert.True(selection.Car2UpgradePanel.activeSelf);
        // Browsing away from a car closes its open upgrade panel.
        selection.Forward();
        Assert.False(selection.Car2UpgradePanel.activeSelf);
    }

    [Fact]
    public void BackClosesAnOpenUpgradePanelFirstThenGoesToTheTitle()
    {
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        selection.Upgrade();
        // With an upgrade panel open, Back only closes it. The following frame shows no load, and
        // only a second Back returns to the title.
        selection.Back();
        Assert.False(selection.Car1UpgradePanel.activeSelf);
        EngineHost.RunFrames(1);
        Assert.Empty(loads);
        selection.Back();
        RunUntilScene(0);

        // A fresh car selection scene is built after the load, so its coin shop button can be
        // checked on its own.
        selection = Started(Scenes.CarSelection());
        selection.BuyCoins();
        Assert.True(selection.buyCoinsPanel.activeSelf);
    }

    [Fact]
    public void BuyingACarTakesItsPriceSavesTheUnlockAndRefreshesEveryCoinLabel()
    {
        PlayerPrefs.SetInt("COINS", 2500);
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        selection.Forward();
        // 2500 coins minus car 2's price leaves 500, so the price is 2000. Every car's coin label
        // is refreshed, not only car 2's.
        selection.BuyCar2Btn();
        Assert.Equal(500, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("CAR2LOCKED"));
        Assert.True(selection.PurchasedC2Panel.activeSelf);
        Assert.False(selection.Buy2Panel.activeSelf);
        Assert.All(new[] { selection.car1us.CoinsText, selection.car2us.CoinsText, selection.car3us.CoinsText, selection.car4us.CoinsText }, label => Assert.Equal("500", label.text));

        EngineHost.RunFrames(1);
        selection.okBtnNotPPanel();
        Assert.False(selection.PurchasedC2Panel.activeSelf);
        // Once bought, car 2 passes Next and stage selection loads.
        selection.Next();
        RunUntilScene(2);
    }

    [Fact]
    public void TooFewCoinsBuyNothing()
    {
        PlayerPrefs.SetInt("COINS", 4999);
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        // 4999 coins is too little for car 3 or car 4, so both buttons leave the balance and
        // unlock prefs untouched.
        selection.BuyCar3Btn();
        selection.BuyCar4Btn();
        Assert.Equal(4999, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(0, PlayerPrefs.GetInt("CAR3LOCKED"));
        Assert.Equal(0, PlayerPrefs.GetInt("CAR4LOCKED"));
        Assert.False(selection.PurchasedC3Panel.activeSelf);

        // Exactly 5000 coins buys car 3 and leaves 0, so the check allows a balance equal to the
        // price.
        PlayerPrefs.SetInt("COINS", 5000);
        selection = Started(Scenes.CarSelection());
        selection.BuyCar3Btn();
        Assert.Equal(0, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(1, PlayerPrefs.GetInt("CAR3LOCKED"));
    }

    [Fact]
    public void NotEnoughCoinsPanelOpensTheShopOrCloses()
    {
        NotEnoughCoinsScript notEnoughCoins = Started(Scenes.CarSelection().GetComponent<NotEnoughCoinsScript>());
        // The test opens the panel itself, since nothing else opens it here. GetMoreBtn swaps it
        // for the coin shop, and CloseBtn just hides it.
        notEnoughCoins.notEnoughCoinsPanel.SetActive(true);
        notEnoughCoins.GetMoreBtn();
        Assert.True(notEnoughCoins.buyCoinsPanel.activeSelf);
        Assert.False(notEnoughCoins.notEnoughCoinsPanel.activeSelf);
        notEnoughCoins.notEnoughCoinsPanel.SetActive(true);
        notEnoughCoins.CloseBtn();
        Assert.False(notEnoughCoins.notEnoughCoinsPanel.activeSelf);
    }

    [Fact]
    public void StageButtonsSaveTheStageAndGoToModeSelection()
    {
        foreach ((string stage, System.Action<StageSelectionSceneScript> press) in new (string, System.Action<StageSelectionSceneScript>)[]
        {
            ("City", s => s.CityBtn()), ("Desert", s => s.DesertBtn()), ("Winter", s => s.WinterBtn()), ("Village", s => s.VillageBtn()), ("City", s => s.Next())
        })
        {
            // Reset clears MODE and loads for each button, so each pass sees only its own choice
            // and its own load of scene 3.
            Reset();
            StageSelectionSceneScript stages = Started(Scenes.StageSelection());
            press(stages);
            Assert.Equal(stage, PlayerPrefs.GetString("MODE"));
            RunUntilScene(3);
        }
    }

    [Fact]
    public void StageSelectionBackAndEscapeGoToCarSelection()
    {
        StageSelectionSceneScript stages = Started(Scenes.StageSelection());
        stages.Back();
        RunUntilScene(1);
        // The second scene is built after the first load. Escape loads scene 1 within that single
        // frame, giving two entries of 1.
        Started(Scenes.StageSelection());
        PressEscape();
        Assert.Equal(new[] { 1, 1 }, loads);
    }

    [Fact]
    public void ModeSelectionShowsTheStagesPanelSavesTheModeAndLoadsTheStageWithTheBar()
    {
        // MODE, saved by stage selection, decides which stage panel shows. Here only the Desert
        // panel is active.
        PlayerPrefs.SetString("MODE", "Desert");
        ModeSelectionScript modes = Started(Scenes.ModeSelection());
        Assert.True(modes.DesertPanel.activeSelf);
        Assert.False(modes.CityPanel.activeSelf || modes.WinterPanel.activeSelf || modes.VillagePanel.activeSelf);
        // TwoWay saves its mode under WAY, shows the loading panel and its own activeImg2 marker,
        // then loads the Desert scene, 7, with the bar full.
        modes.TwoWay();
        Assert.Equal("TwoWay", PlayerPrefs.GetString("WAY"));
        Assert.True(modes.loadingPanel.activeSelf);
        Assert.True(modes.activeImg2.activeSelf);
        RunUntilScene(7);
        Assert.Equal(1f, modes.loadingImg.fillAmount);
    }

    [Fact]
    public void EachStageLoadsItsOwnScene()
    {
        // The scene follows the stage, not the mode: City 4, Desert 7, Winter 8, Village 9. The
        // modes are mixed in to show that any of them works.
        foreach ((string stage, string way, int scene) in new[] { ("City", "FreeRide", 4), ("Desert", "TimeAttack", 7), ("Winter", "TwoWay", 8), ("Village", "FreeRide", 9) })
        {
            Reset();
            PlayerPrefs.SetString("MODE", stage);
            ModeSelectionScript modes = Started(Scenes.ModeSelection());
            // The mode method is invoked by its name, and the same string is expected back as the
            // saved WAY value.
            typeof(ModeSelectionScript).GetMethod(way).Invoke(modes, null);
            Assert.Equal(way, PlayerPrefs.GetString("WAY"));
            RunUntilScene(scene);
        }
    }

    [Fact]
    public void ModeSelectionBackAndEscapeGoToStageSelection()
    {
        ModeSelectionScript modes = Started(Scenes.ModeSelection());
        modes.BackBtn();
        RunUntilScene(2);
        Started(Scenes.ModeSelection());
        PressEscape();
        // BackBtn and escape both return to stage selection, recording 2 twice.
        Assert.Equal(new[] { 2, 2 }, loads);
    }
}
