/*
 * Drives the city stage through EngineHost frame by frame and checks the player car's script from
 * outside. A test saves the chosen car and mode in PlayerPrefs, builds the stage and lets two
 * frames pass. It then presses the script's UI handlers through a dynamic reference and reads back
 * its fields, PlayerPrefs and tagged scene objects. Collisions and triggers are delivered with
 * SendMessage, and traffic and time pickups are found by their tags. Time-based checks rest on
 * Time.timeScale and the host's frame length, which several tests change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : EngineTest
{
    /// <summary>
    /// Set by Drive and by the near-miss test's second stage, so the near-miss triggers and cars of
    /// the latest stage stay reachable.
    /// </summary>
    Scenes.Stage stage;

    /// <summary>
    /// The stage's scene with the car chosen and the mode saved, once the car has started.
    /// </summary>
    dynamic Drive(int car, string way)
    {
        // CarNumber is zero-based while the tests number cars from 1, so car 1 is saved as 0 and
        // found at cars[0].
        PlayerPrefs.SetInt("CarNumber", car - 1);
        PlayerPrefs.SetString("WAY", way);
        stage = Scenes.City();
        // The script is handed back only after these frames, because the upgrade test reads stats
        // the car computes when it starts.
        EngineHost.RunFrames(2);
        // Dynamic, so members such as PointerEnterAccelerator or speedText bind at run time. A
        // misspelt member fails only when the test runs.
        return stage.cars[car - 1].GetComponent<MonoBehaviour>();
    }

    /// <summary>
    /// Every hit carries the same relative velocity (0, 0, 30) and no contact points.
    /// ASlowBumpIsNoCrash expects no crash from it on a car that was never driven, so whether a hit
    /// crashes depends on the car, not this value.
    /// </summary>
    static void Hit(dynamic car, GameObject other)
    {
        ((GameObject)car.gameObject).SendMessage("OnCollisionEnter", new Collision(other, new Vector3(0, 0, 30)));
    }

    static GameObject[] Traffic()
    {
        // Inactive objects are skipped, so switched-off traffic does not count.
        return GameObject.FindGameObjectsWithTag("EnemyCar");
    }

    /// <summary>
    /// Runs the frames and gives where each traffic car was, relative to the player, when first seen.
    /// </summary>
    static List<(GameObject car, Vector3 offset)> SpawnsOver(dynamic car, float seconds)
    {
        List<(GameObject, Vector3)> spawns = new List<(GameObject, Vector3)>();
        // Takes 60 frames as one second, which holds only while each frame is 1/60 s.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            EngineHost.RunFrames(1);
            Vector3 player = car.transform.position;
            // A car is recorded the first frame it is seen, by reference, so a car reused later is
            // not counted twice. Only the player's z is subtracted, so x stays the world lane and
            // z becomes distance ahead. For example, traffic at (50, 0, 1100) with the player at z
            // 120 records (50, 0, 980).
            spawns.AddRange(Traffic().Where(t => spawns.All(s => s.Item1 != t)).Select(t => (t, t.transform.position - new Vector3(0, 0, player.z))));
        }
        return spawns;
    }

    [Fact]
    public void TheGameSceneSwitchesOnTheChosenCarAndTheMenuMusicStops()
    {
        // The title scene runs first, so the city scene begins with whatever the title left
        // behind. The last check expects no Music-tagged object after one frame.
        Started(Scenes.Title());
        // Index 2 is the third car, hence the single true in the third place.
        PlayerPrefs.SetInt("CarNumber", 2);
        stage = Started(Scenes.City());
        Assert.Equal(new[] { false, false, true, false }, stage.cars.Select(c => c.activeSelf));
        EngineHost.RunFrames(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Music"));
    }

    /// <summary>
    /// left and right bound the world x where traffic may appear, widened by half a unit in the
    /// check. Car 1 uses 47 to 99 and the others 44 to 102.
    /// </summary>
    [Theory]
    [InlineData(1, 47, 99)]
    [InlineData(2, 44, 102)]
    [InlineData(3, 44, 102)]
    [InlineData(4, 44, 102)]
    public void AOneWayRunRaisesSpeedScoreAndDistanceWithTrafficAheadInTheOneWayLanes(int number, float left, float right)
    {
        dynamic car = Drive(number, "OneWay");
        car.PointerEnterAccelerator();
        List<(GameObject car, Vector3 offset)> spawns = SpawnsOver(car, 10);
        // The labels are parsed as numbers, so they must hold plain digits.
        Assert.True(float.Parse(car.speedText.text) >= 90);
        Assert.True(int.Parse(car.scoreText.text) > 0);
        Assert.Equal(float.Parse(car.scoreText.text), PlayerPrefs.GetFloat("SCORE"));
        float distance = PlayerPrefs.GetFloat("DISTANCE");
        Assert.True(distance >= 1);
        // The label shows the saved distance to one decimal; 3.46 saved should read 3.5.
        Assert.Equal(distance.ToString("F1"), car.distanceText.text);
        Assert.True(spawns.Count >= 5);
        Assert.All(spawns, s =>
        {
            Assert.InRange(s.offset.x, left - 0.5f, right + 0.5f);
            // Each car appears 950 to 1010 units ahead of the player.
            Assert.InRange(s.offset.z, 950, 1010);
            Assert.Contains(s.car.name, new[] { "Bus", "Truck", "Van", "Taxi" });
        });

        // NoBtn is pressed without any crash, and the run is expected to end in scene 6.
        car.NoBtn();
        RunUntilScene(6);
        GameFinishManagerScript results = Started(Scenes.Results());
        // The results pay 5 coins per whole unit: a distance of 3.46 shows 3 and 15 coins, since
        // the cast drops the fraction.
        Assert.Equal(((int)distance).ToString(), results.distanceText.text);
        Assert.Equal(((int)distance * 5).ToString(), results.distanceCoinsText.text);
    }

    /// <summary>
    /// revLeft to revRight bounds oncoming cars' x and left to right the following cars'. The gap
    /// from 68 to 78 belongs to neither.
    /// </summary>
    [Theory]
    [InlineData(1, 47, 68, 78, 99)]
    [InlineData(2, 44, 68, 78, 102)]
    [InlineData(3, 44, 68, 78, 102)]
    [InlineData(4, 44, 68, 78, 102)]
    public void TwoWayTrafficComesOnInTheLeftLanesAndGoesAlongInTheRight(int number, float revLeft, float revRight, float left, float right)
    {
        dynamic car = Drive(number, "TwoWay");
        car.PointerEnterAccelerator();
        List<(GameObject car, Vector3 offset)> spawns = SpawnsOver(car, 6);
        // Facing decides direction: a forward vector with negative z means the car drives toward
        // the player.
        var oncoming = spawns.Where(s => s.car.transform.TransformDirection(Vector3.forward).z < 0).ToList();
        var along = spawns.Except(oncoming).ToList();
        Assert.NotEmpty(oncoming);
        Assert.Equal(oncoming.Count, along.Count);
        Assert.All(oncoming, s => Assert.InRange(s.offset.x, revLeft, revRight));
        Assert.All(along, s => Assert.InRange(s.offset.x, left, right));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void FreeRideScoresNothingAndHasNoTraffic(int number)
    {
        dynamic car = Drive(number, "FreeRide");
        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(8);
        Assert.True(float.Parse(car.speedText.text) > 55);
        // FreeRide leaves the score label empty rather than showing 0.
        Assert.Equal("", car.scoreText.text);
        Assert.Equal(0f, PlayerPrefs.GetFloat("SCORE"));
        Assert.Empty(Traffic());
        Assert.False(car.scorePanel.activeSelf);
        Assert.False(car.nearMissPanel.activeSelf);
    }

    [Theory]
    [InlineData(1, 120, 10, 1, 250, 2, 10)]
    [InlineData(2, 180, 12, 5, 300, 4, 30)]
    [InlineData(3, 240, 14, 9, 350, 8, 60)]
    [InlineData(4, 300, 16, 12, 400, 15, 90)]
    public void SavedUpgradeLevelsRaiseTheCarsStatsAtStart(int number, float maxSpeed, float finalVelocity, float accelerationRate, float tiltspeed, float brakeRate, float nitroRate)
    {
        // Level 12 for all five stats of this car. These keys end in the car's number counted from
        // 1, unlike CarNumber.
        foreach (string stat in new[] { "MAXSPEEDC", "MAXACCELERATIONC", "MAXHANDLINGC", "MAXBRAKINGC", "MAXNITROC" })
        {
            PlayerPrefs.SetFloat(stat + number, 12);
        }
        dynamic car = Drive(number, "OneWay");
        // Each expected value is the base stat with nothing saved, as the second half checks, so
        // every upgraded stat must exceed it.
        Assert.True(car.maxSpeed > maxSpeed);
        Assert.True(car.finalVelocity > finalVelocity);
        Assert.True(car.accelerationRate > accelerationRate);
        Assert.True(car.tiltspeed > tiltspeed);
        Assert.True(car.decelerationBrakeRate > brakeRate);
        Assert.True(car.nitroRate > nitroRate);
        Assert.Equal((float)car.maxSpeed, PlayerPrefs.GetFloat("MS" + number));

        // Reset is expected to drop the saved levels, so the rebuilt car must show the base values
        // exactly.
        Reset();
        car = Drive(number, "OneWay");
        Assert.Equal(maxSpeed, (float)car.maxSpeed);
        Assert.Equal(nitroRate, (float)car.nitroRate);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void AHardHitOnAnEnemyCarStopsTheRunUntilAPaidReviveOrNo(int number)
    {
        // 600 coins: the first revive leaves 100, so it costs 500, and the second is refused
        // because 100 is short.
        PlayerPrefs.SetInt("COINS", 600);
        dynamic car = Drive(number, "OneWay");
        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(8);
        float velocity = car.currentVelocity;
        float speed = car.speedKPH;
        // A fence only slows the car, by 10 on the shown speed and 1 on the velocity, and starts
        // no crash.
        Hit(car, new GameObject("Fence") { tag = "Fence" });
        Assert.Equal(speed - 10, (float)car.speedKPH);
        Assert.Equal(velocity - 1, (float)car.currentVelocity);

        // After eight seconds at speed, a traffic hit is a crash: play freezes at timeScale 0,
        // traffic is cleared and the car stands still.
        Hit(car, Traffic()[0]);
        EngineHost.RunFrames(1);
        Assert.True(car.crashPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Traffic());
        Assert.Equal(0f, (float)car.currentVelocity);

        // The revive restores the velocity from just after the fence hit. The car moving forward a
        // frame later shows that time runs again.
        car.YesBtn();
        Assert.Equal(100, PlayerPrefs.GetInt("COINS"));
        Assert.False(car.crashPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(velocity - 1, (float)car.currentVelocity);
        float z = car.transform.position.z;
        EngineHost.RunFrames(1);
        Assert.True(car.transform.position.z > z);
        // Escape opens the back panel; NoBtnPressed closes it and play goes on.
        PressEscape();
        Assert.True(car.backPanel.activeSelf);
        car.NoBtnPressed();

        EngineHost.RunSeconds(1);
        // A tagged object made here is enough to crash. With only 100 coins the revive shows the
        // no-coins panel, and NoBtn restores time before leaving to scene 6.
        Hit(car, new GameObject("Enemy") { tag = "EnemyCar" });
        car.YesBtn();
        Assert.True(car.noCoinsPanel.activeSelf);
        Assert.False(car.crashPanel.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("COINS"));
        car.NoBtn();
        Assert.Equal(1f, Time.timeScale);
        RunUntilScene(6);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void ASlowBumpIsNoCrash(int number)
    {
        // The car never accelerates, so the same hit at standstill must neither crash nor remove
        // the enemy.
        dynamic car = Drive(number, "OneWay");
        GameObject enemy = new GameObject("Enemy") { tag = "EnemyCar" };
        Hit(car, enemy);
        EngineHost.RunFrames(1);
        Assert.False(car.crashPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Single(Traffic());
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void TimeAttackRunsAClockWithFiveSecondPickupsAndEndsOnTimeUp(int number)
    {
        dynamic car = Drive(number, "TimeAttack");
        Assert.True(car.timeLeftPanel.activeSelf);
        GameObject early = new GameObject("TimeUp") { tag = "TimeUp" };
        // A pickup touched before the car moves adds no time and is not removed. It is switched
        // off by hand so the later search does not find it.
        Hit(car, early);
        EngineHost.RunFrames(1);
        Assert.Equal("59", car.timeText.text);
        Assert.False(car.timeUpTxt.activeSelf);
        Assert.Contains(early, GameObject.FindGameObjectsWithTag("TimeUp"));
        early.SetActive(false);

        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(8);
        // After eight seconds the clock reads 51; the pickup hit below adds 5, so 56 follows.
        Assert.Equal("51", car.timeText.text);
        GameObject[] pickups = GameObject.FindGameObjectsWithTag("TimeUp");
        Assert.NotEmpty(pickups);
        Assert.All(pickups, p => Assert.InRange(p.transform.position.x, 47, 103));
        Hit(car, pickups[0]);
        EngineHost.RunFrames(1);
        Assert.Equal("56", car.timeText.text);
        Assert.True(car.timeUpTxt.activeSelf);
        Assert.DoesNotContain(pickups[0], GameObject.FindGameObjectsWithTag("TimeUp"));

        // With the accelerator released, 55 more seconds leave about 1 second on the clock and no
        // load yet. Two more run it out, and the single load is scene 6.
        car.PointerExitAccelerator();
        EngineHost.RunSeconds(55);
        Assert.Empty(loads);
        EngineHost.RunSeconds(2);
        Assert.Equal(6, loads.Single());
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void PauseBackPanelAndCameraButtons(int number)
    {
        dynamic car = Drive(number, "FreeRide");
        GameObject[] cameras = { car.cam1, car.cam2, car.cam3 };
        // Starting from cam1, four presses show indices 1, 2, 0, 1, so the cycle wraps after the
        // third camera.
        foreach (int shown in new[] { 1, 2, 0, 1 })
        {
            car.changeCam();
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == shown), cameras.Select(c => c.activeSelf));
        }

        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(3);
        float velocity = car.currentVelocity;
        car.PauseBtnPressed();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(car.playBtn.activeSelf);
        Assert.False(car.pauseBtn.activeSelf);
        // At timeScale 0 the car must not move over ten frames, whatever the pedals do.
        car.PointerExitAccelerator();
        float z = car.transform.position.z;
        EngineHost.RunFrames(10);
        Assert.Equal(z, (float)car.transform.position.z);
        // Escape while paused does not open the back panel.
        PressEscape();
        Assert.False(car.backPanel.activeSelf);
        car.PauseBtnPressed();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(car.pauseBtn.activeSelf);
        // Unpausing gives back the velocity from before the pause.
        Assert.Equal(velocity, (float)car.currentVelocity);

        PressEscape();
        Assert.True(car.backPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        car.NoBtnPressed();
        Assert.False(car.backPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        PressEscape();
        car.yesBtnPressed();
        Assert.Equal(1f, Time.timeScale);
        // Leaving FreeRide through the back panel clears WAY; the next test expects other modes to
        // keep theirs.
        Assert.Equal("", PlayerPrefs.GetString("WAY"));
        RunUntilScene(0);

    }

    [Fact]
    public void LeavingAnyOtherModeThroughTheBackPanelKeepsItsWay()
    {
        dynamic car = Drive(2, "TwoWay");
        PressEscape();
        car.yesBtnPressed();
        RunUntilScene(0);
        Assert.Equal("TwoWay", PlayerPrefs.GetString("WAY"));

        // MODE City is saved for the mode selection scene, whose OneWay button is expected to
        // store WAY and load scene 4.
        PlayerPrefs.SetString("MODE", "City");
        ModeSelectionScript modes = Started(Scenes.ModeSelection());
        modes.OneWay();
        Assert.Equal("OneWay", PlayerPrefs.GetString("WAY"));
        RunUntilScene(4);
    }

    [Fact]
    public void TiltSteersTheCarSideways()
    {
        dynamic car = Drive(1, "FreeRide");
        float x = car.transform.position.x;
        EngineHost.SetTilt(new Vector3(0.2f, 0, 0));
        EngineHost.RunSeconds(1);
        // A tilt of 0.2 should move the car 0.2 × 250 = 50 units in one second, 250 being car 1's
        // base tiltspeed in the upgrade test. Tilting back the same amount returns it to x, to one
        // decimal.
        Assert.Equal(x + 0.2f * 250, (float)car.transform.position.x, 1);
        EngineHost.SetTilt(new Vector3(-0.2f, 0, 0));
        EngineHost.RunSeconds(1);
        Assert.Equal(x, (float)car.transform.position.x, 1);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void NearMissesCountOnlyEnemyCarsPassedAtNinetyOrMore(int number)
    {
        dynamic car = Drive(number, "OneWay");
        // The near-miss trigger that goes with this car.
        dynamic nearMiss = stage.nearMisses[number - 1];
        GameObject trigger = nearMiss.gameObject;
        Collider enemy = new GameObject("Enemy") { tag = "EnemyCar" }.AddComponent<Collider>();
        Collider fence = new GameObject("Fence") { tag = "Fence" }.AddComponent<Collider>();
        // Starting at 0.3, two counted misses reach 0.32, a gain of 0.01 each. At 0.495 the test
        // expects the fill to stay put.
        car._bar.fillAmount = 0.3f;

        // 89.9 is just under 90 and is not counted. The fence at 95 is not counted either, since
        // only EnemyCar counts.
        car.speedKPH = 89.9f;
        trigger.SendMessage("OnTriggerEnter", enemy);
        car.speedKPH = 95f;
        trigger.SendMessage("OnTriggerEnter", fence);
        Assert.Equal(0, PlayerPrefs.GetInt("NEARMISS"));
        Assert.False(nearMiss.nearMissUp.activeSelf);

        trigger.SendMessage("OnTriggerEnter", enemy);
        Assert.Equal(1, PlayerPrefs.GetInt("NEARMISS"));
        Assert.Equal("1", nearMiss.nearMissPointsText.text);
        Assert.True(nearMiss.nearMissUp.activeSelf);
        Assert.True(nearMiss.audioClip.isPlaying);
        trigger.SendMessage("OnTriggerEnter", enemy);
        Assert.Equal(2, PlayerPrefs.GetInt("NEARMISS"));
        Assert.Equal(0.32f, (float)car._bar.fillAmount, 4);
        car._bar.fillAmount = 0.495f;
        trigger.SendMessage("OnTriggerEnter", enemy);
        Assert.Equal(3, PlayerPrefs.GetInt("NEARMISS"));
        Assert.Equal(0.495f, (float)car._bar.fillAmount);

        // The near-miss label hides again within 1.1 seconds.
        EngineHost.RunSeconds(1.1f);
        Assert.False(nearMiss.nearMissUp.activeSelf);

        // A trigger that is not the car's child starts while the car is still switched off.
        stage = Scenes.City();
        // Unparented before the two frames, so the trigger starts on its own. The expected count
        // of 1 shows NEARMISS starting over with the new stage rather than going on from 3.
        stage.nearMisses[number - 1].transform.parent = null;
        EngineHost.RunFrames(2);
        car = stage.cars[number - 1].GetComponent<MonoBehaviour>();
        car.speedKPH = 100f;
        stage.nearMisses[number - 1].gameObject.SendMessage("OnTriggerEnter", enemy);
        Assert.Equal(1, PlayerPrefs.GetInt("NEARMISS"));
    }

    [Theory]
    [InlineData(1, 0.1f)]
    [InlineData(2, 0.1f)]
    [InlineData(3, 0.1f)]
    [InlineData(4, 0.05f)]
    public void NitroUsesTheBarAndSpeedsTheCar(int number, float usePerSecond)
    {
        // A fill of 0.5 at 0.1 a second leaves about 0.4 after one second, within ±0.01. A further
        // 0.5 / 0.1 = 5 seconds burns it out, with at most 0.05 left. Car 4 burns 0.05 a second
        // and needs 10.
        dynamic car = Drive(number, "OneWay");
        car._bar.fillAmount = 0.5f;
        car.PointerEnterNitro();
        EngineHost.RunSeconds(1);
        Assert.True(car.nitroEffect.activeSelf);
        Assert.InRange((float)car._bar.fillAmount, 0.49f - usePerSecond, 0.51f - usePerSecond);
        Assert.Equal((float)car.finalVelocity, (float)car.currentVelocity);
        EngineHost.RunSeconds(0.5f / usePerSecond);
        Assert.False(car.nitroEffect.activeSelf);
        Assert.True(car._bar.fillAmount <= 0.05f);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void TheShownSpeedFallsOverTimeWhenCoastingAndFasterWhenBraking(int number)
    {
        dynamic car = Drive(number, "OneWay");
        car.PointerEnterAccelerator();
        EngineHost.RunSeconds(6);
        car.PointerExitAccelerator();
        float speed = car.speedKPH;
        float velocity = car.currentVelocity;
        EngineHost.RunSeconds(0.5f);
        float coasting = car.speedKPH;
        // From a speed of 105, the coasting reading must land between (105 + 25) / 2 = 65 and 104.
        Assert.InRange(coasting, (speed + 25) / 2, speed - 1);
        car.PointerEnterBrake();
        Assert.True(car.brakeLight1.activeSelf && car.brakeLight2.activeSelf);
        EngineHost.RunSeconds(0.5f);
        // Braking must lose more than coasting did: from 105 coasted to 95, the braked speed must
        // fall between 25.1 and 95 − 10 = 85.
        Assert.InRange((float)car.speedKPH, 25.1f, coasting - (speed - coasting));
        // The velocity was taken before coasting, so it should drop 0.5 for half a second of
        // coasting plus half a second of braking at decelerationBrakeRate. With a rate of 2, that
        // is 1.5 in all.
        Assert.Equal(velocity - 0.5f - 0.5f * car.decelerationBrakeRate, (float)car.currentVelocity, 1);
        car.PointerExitBrake();
        Assert.False(car.brakeLight1.activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void TheCarCoversTheSameGroundAtThirtyFramesASecondAsAtSixty(int number)
    {
        float[] covered = new float[2];
        foreach (int frames in new[] { 60, 30 })
        {
            Reset();
            // Set after Reset and before the stage is built, so the whole run uses this frame
            // length.
            EngineHost.frameLength = 1f / frames;
            dynamic car = Drive(number, "FreeRide");
            float z = car.transform.position.z;
            car.PointerEnterAccelerator();
            EngineHost.RunSeconds(6);
            // frames / 30 − 1 puts the 60-frame run in covered[0] and the 30-frame run in
            // covered[1]. The two must agree within 2%.
            covered[frames / 30 - 1] = car.transform.position.z - z;
        }
        Assert.InRange(covered[0], covered[1] * 0.98f, covered[1] * 1.02f);
    }
}
