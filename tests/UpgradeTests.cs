/*
 * Drives the car-selection garage's upgrade purchases through the four per-car upgrade components
 * and checks coins, levels, prices, lit bars and speed text held in PlayerPrefs. Each Garage call
 * builds a fresh selection scene while PlayerPrefs keep their values, so calling it again stands
 * for a later visit that reads saved levels and prices at start. Prices start per car and per stat
 * and rise by a fixed step for each purchase, levels stop at 12, and a purchase needs more coins
 * than the price.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UpgradeTests : EngineTest
{
    static dynamic Garage(int car)
    {
        SelectionSceneManagerScript selection = Started(Scenes.CarSelection());
        // Returned as dynamic so the same calls reach whichever of the four components is picked;
        // car numbers run 1 to 4.
        return new Component[] { selection.car1us, selection.car2us, selection.car3us, selection.car4us }[car - 1];
    }

    static int BarsLit(GameObject[] bars)
    {
        // A stat's level is shown by how many of its bar images are active.
        return bars.Count(b => b.activeSelf);
    }

    [Theory]
    [InlineData(1, 1000, "129KMH")]
    [InlineData(2, 1200, "188KMH")]
    [InlineData(3, 1400, "248KMH")]
    [InlineData(4, 1600, "312KMH")]
    public void ASpeedUpgradeTakesItsPriceSavesTheLevelAndLightsABar(int car, int price, string speed)
    {
        PlayerPrefs.SetInt("COINS", 5000);
        dynamic garage = Garage(car);
        garage.UpgradeMaxSpeed();
        Assert.Equal(5000 - price, PlayerPrefs.GetInt("COINS"));
        Assert.Equal((5000 - price).ToString(), garage.CoinsText.text);
        Assert.Equal(1f, PlayerPrefs.GetFloat("MAXSPEEDC" + car));
        // The speed price rises by 250 a purchase, for car 1 from 1000 to 1250.
        Assert.Equal(price + 250f, PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC" + car));
        Assert.Equal((price + 250).ToString(), garage.MaxSpeedPriceText.text);
        Assert.Equal(1, BarsLit(garage.SpeedImages));
        Assert.True(garage.audioClip.isPlaying);
        EngineHost.RunFrames(1);
        // The speed box is refreshed on the next frame, not by the purchase itself.
        Assert.Equal(speed, garage.speedBoxText.text);
        Assert.False(garage.notEnoughCoinsPanel.activeSelf);
    }

    [Theory]
    [InlineData(1, 1300)]
    [InlineData(2, 1500)]
    [InlineData(3, 1700)]
    [InlineData(4, 1900)]
    public void ARefusedUpgradeOpensTheNotEnoughCoinsPanel(int car, int brakingPrice)
    {
        // Coins exactly equal to the braking price are refused, e.g. 1300 coins against car 1's
        // 1300, so a purchase needs more than the price.
        PlayerPrefs.SetInt("COINS", brakingPrice);
        dynamic garage = Garage(car);
        garage.UpgradeBraking();
        Assert.True(garage.notEnoughCoinsPanel.activeSelf);
        Assert.Equal(brakingPrice, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("MAXBRAKINGC" + car));
        Assert.Equal(0, BarsLit(garage.BrakeImages));
    }

    [Fact]
    public void EachStatHasTwelveLevels()
    {
        PlayerPrefs.SetInt("COINS", 100000);
        // Level 11 is stored but no nitro price, so the purchase costs the base 1900 for car 3.
        PlayerPrefs.SetFloat("MAXNITROC3", 11);
        dynamic garage = Garage(3);
        Assert.Equal(11, BarsLit(garage.NitroImages));
        garage.UpgradeNitro();
        Assert.Equal(12f, PlayerPrefs.GetFloat("MAXNITROC3"));
        Assert.Equal(12, BarsLit(garage.NitroImages));
        Assert.Equal(100000 - 1900, PlayerPrefs.GetInt("COINS"));
        garage.UpgradeNitro();
        // With coins to spare the thirteenth level is still refused, leaving level and coins
        // unchanged.
        Assert.True(garage.notEnoughCoinsPanel.activeSelf);
        Assert.Equal(12f, PlayerPrefs.GetFloat("MAXNITROC3"));
        Assert.Equal(100000 - 1900, PlayerPrefs.GetInt("COINS"));
    }

    static void BuyEachStat(dynamic garage)
    {
        garage.UpgradeMaxSpeed();
        garage.UpgradeAcceleration();
        garage.UpgradeHandling();
        garage.UpgradeBraking();
        garage.UpgradeNitro();
    }

    [Theory]
    [InlineData(1, 1000, 800, 1200, 1300, 1500)]
    [InlineData(2, 1200, 1000, 1400, 1500, 1700)]
    [InlineData(3, 1400, 1200, 1600, 1700, 1900)]
    [InlineData(4, 1600, 1400, 1800, 1900, 2100)]
    public void EveryPriceRisesByItsOwnStepAfterAPurchase(int car, int speed, int acceleration, int handling, int braking, int nitro)
    {
        PlayerPrefs.SetInt("COINS", 100000);
        dynamic garage = Garage(car);
        // Each price is bought once, then acceleration a second time at its raised price.
        BuyEachStat(garage);
        garage.UpgradeAcceleration();
        // Acceleration rises by 100 a step, so two purchases leave it 200 above the base; handling
        // steps by 150, braking by 200 and nitro by 300.
        Assert.Equal(acceleration + 200f, PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC" + car));
        Assert.Equal(handling + 150f, PlayerPrefs.GetFloat("HandlingInitPriceC" + car));
        Assert.Equal(braking + 200f, PlayerPrefs.GetFloat("BRAKINGINITPRICEC" + car));
        Assert.Equal(nitro + 300f, PlayerPrefs.GetFloat("NITROINITPRICEC" + car));
        Assert.Equal((handling + 150).ToString(), garage.HandlingPriceText.text);
        // For car 1 the spend is 1000 + 800 + 900 + 1200 + 1300 + 1500 = 6700, leaving 93300.
        Assert.Equal(100000 - speed - acceleration - (acceleration + 100) - handling - braking - nitro, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("MAXACCELERATIONC" + car));

        // A fresh garage shows the stored prices, not the base ones.
        garage = Garage(car);
        Assert.Equal((acceleration + 200).ToString(), garage.AccelerationPriceText.text);
        Assert.Equal((nitro + 300).ToString(), garage.NitroPriceText.text);
    }

    [Theory]
    [InlineData(1, "138KMH")]
    [InlineData(2, "195KMH")]
    [InlineData(3, "255KMH")]
    [InlineData(4, "325KMH")]
    public void TwoLevelsBoughtInOneVisitGiveTheStatsOfTwoVisits(int car, string speed)
    {
        string[] stats = { "speed", "acceleration", "handling", "braking", "nitro" };
        PlayerPrefs.SetInt("COINS", 100000);
        BuyEachStat(Garage(car));
        BuyEachStat(Garage(car));
        // Values are read under these five keys after two separate visits, for comparison with one
        // visit below.
        float[] twoVisits = stats.Select(PlayerPrefs.GetFloat).ToArray();

        // Reset clears the first run so the single visit starts from the same 100000 coins.
        Reset();
        PlayerPrefs.SetInt("COINS", 100000);
        dynamic garage = Garage(car);
        BuyEachStat(garage);
        BuyEachStat(garage);
        Assert.Equal(twoVisits, stats.Select(PlayerPrefs.GetFloat));
        EngineHost.RunFrames(1);
        Assert.Equal(speed, garage.speedBoxText.text);
    }

    [Fact]
    public void SavedLevelsAreRelitAtStart()
    {
        // Stored levels for car 4 only; nitro is left unset and must light no bars.
        PlayerPrefs.SetFloat("MAXSPEEDC4", 3);
        PlayerPrefs.SetFloat("MAXACCELERATIONC4", 12);
        PlayerPrefs.SetFloat("MAXHANDLINGC4", 5);
        PlayerPrefs.SetFloat("MAXBRAKINGC4", 1);
        dynamic garage = Garage(4);
        Assert.Equal(3, BarsLit(garage.SpeedImages));
        Assert.Equal(12, BarsLit(garage.AccelerationImages));
        Assert.Equal(5, BarsLit(garage.HandlingImages));
        Assert.Equal(1, BarsLit(garage.BrakeImages));
        Assert.Equal(0, BarsLit(garage.NitroImages));
    }

    [Fact]
    public void CarOneAndCarTwoKeepTheirOwnBrakingPrices()
    {
        PlayerPrefs.SetInt("COINS", 10000);
        PlayerPrefs.SetFloat("BRAKINGINITPRICEC1", 1300);
        dynamic garage = Garage(2);
        // Car 2 shows its own base of 1500 although car 1's key is set to 1300.
        Assert.Equal("1500", garage.BrakePriceText.text);
        garage.UpgradeBraking();
        Assert.Equal(8500, PlayerPrefs.GetInt("COINS"));
        // Car 2 paid 1500 from 10000 and its price stepped to 1700.
        Assert.Equal(1700f, PlayerPrefs.GetFloat("BRAKINGINITPRICEC2"));

        garage = Garage(1);
        Assert.Equal("1300", garage.BrakePriceText.text);
        garage.UpgradeBraking();
        // Car 1 then pays its own 1300, taking coins from 8500 to 7200.
        Assert.Equal(7200, PlayerPrefs.GetInt("COINS"));
        Assert.Equal(1500f, PlayerPrefs.GetFloat("BRAKINGINITPRICEC1"));
        // Car 2's saved 1700 is untouched by car 1's purchase.
        Assert.Equal("1700", Garage(2).BrakePriceText.text);
    }

    [Fact]
    public void EscapeLeavesTheGarageForTheTitle()
    {
        Garage(1);
        PressEscape();
        // Escape records scene 0 as the latest load.
        Assert.Equal(0, loads.Last());
    }
}
