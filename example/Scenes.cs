// The host's part of the scenes: builds each scene's objects that the scripts need, with the
// inspector values that they read, as the saved scenes would. The scenes themselves are not
// written, and art is blank: a plain object stands for each panel, image, light and model.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes fresh objects every time it runs. Fields the scripts keep private are filled
/// by name through Set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The objects of a stage's scene that the host and the tests reach.
    /// </summary>
    public sealed class Stage
    {
        /// <summary>
        /// Car1 to Car4, in that order, each built switched off.
        /// </summary>
        public GameObject[] cars;
        /// <summary>
        /// One near-miss trigger per car, in the same order as cars.
        /// </summary>
        public Component[] nearMisses;
        public RoadTrigger roadTrigger;
        public Trigger1Script modeTrigger;
        public FenceScript fence;
        public FlashScript lights;
    }

    /// <summary>
    /// Builds the scene of that build index, as the host does after each load.
    /// </summary>
    public static object Build(int index)
    {
        // Only 0, 1, 2, 3 and 6 have builders of their own. Every other index, including 4, 5 and
        // negative ones, builds the City stage.
        switch (index)
        {
            case 0: return Title();
            case 1: return CarSelection();
            case 2: return StageSelection();
            case 3: return ModeSelection();
            case 6: return Results();
            default: return City();
        }
    }

    public static TitleSceneManagerScript Title()
    {
        // The music object is created and played each time the title is built, so every return to
        // index 0 adds one.
        GameObject music = new GameObject("Music") { tag = "Music" };
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<Dontdestroyonload>();
        GameObject manager = new GameObject("TitleManager");
        TitleSceneManagerScript title = manager.AddComponent<TitleSceneManagerScript>();
        title.coinsText = Label("Coins");
        title.highScoreText = Label("HighScore");
        title.buyCoinsPanel = Shop(manager);
        title.quitPanel = Thing("QuitPanel", false);
        SceneLoaderScript play = manager.AddComponent<SceneLoaderScript>();
        // Index 1 is the scene that Build turns into the car selection. The value is an int, so
        // the field must be an int or SetValue throws.
        Set(play, "scene", 1);
        play.loadingPanel = Thing("LoadingPanel", false);
        play.loadingImg = Bar("LoadingBar");
        play.audioClip = Sound("Click");
        return title;
    }

    public static SelectionSceneManagerScript CarSelection()
    {
        GameObject manager = new GameObject("SelectionManager");
        // The shop panel is shared: NotEnoughCoinsScript and the selection manager get the same
        // object.
        GameObject buyCoinsPanel = Shop(manager);
        NotEnoughCoinsScript notEnoughCoins = manager.AddComponent<NotEnoughCoinsScript>();
        notEnoughCoins.notEnoughCoinsPanel = Thing("NotEnoughCoinsPanel", false);
        notEnoughCoins.buyCoinsPanel = buyCoinsPanel;
        // All four garage components sit on the one manager object. Each gets its own bars and
        // labels from the loops below.
        Component[] garages = { manager.AddComponent<Car1UpgradeScript>(), manager.AddComponent<Car2UpgradeScript>(), manager.AddComponent<Car3UpgradeScript>(), manager.AddComponent<Car4UpgradeScript>() };
        foreach (Component garage in garages)
        {
            foreach (string stat in new[] { "Speed", "Acceleration", "Handling", "Brake", "Nitro" })
            {
                // Twelve inactive objects per stat, numbered from 1, for example SpeedBar1 to
                // SpeedBar12.
                Set(garage, stat + "Images", Things(stat + "Bar", 12));
            }
            // Each label's object is named after its field, so the same names repeat once per
            // garage.
            foreach (string label in new[] { "MaxSpeedPriceText", "AccelerationPriceText", "HandlingPriceText", "BrakePriceText", "NitroPriceText", "CoinsText", "speedBoxText", "accelerationBoxText", "handlingBoxText", "brakingBoxText", "nitroBoxText" })
            {
                Set(garage, label, Label(label));
            }
            // The garages share the not-enough-coins panel built for NotEnoughCoinsScript rather
            // than getting panels of their own.
            Set(garage, "notEnoughCoinsPanel", notEnoughCoins.notEnoughCoinsPanel);
            Set(garage, "audioClip", Sound("Upgrade"));
            // The price increments are float values and are the same for all four garages: 250,
            // 100, 150, 200 and 300, in the order of the five stats.
            Set(garage, "coinsToIncreaseAfterMaxSpeedUpgrade", 250f);
            Set(garage, "coinsToIncreaseAfterAccelerationUpgrade", 100f);
            Set(garage, "coinsToIncreaseAfterHandlingUpgrade", 150f);
            Set(garage, "coinsToIncreaseAfterBrakeUpgrade", 200f);
            Set(garage, "coinsToIncreaseAfterNitroUpgrade", 300f);
        }
        SelectionSceneManagerScript selection = manager.AddComponent<SelectionSceneManagerScript>();
        // Only the first car model starts active.
        selection.Cars = new[] { Thing("CarModel1", true), Thing("CarModel2", false), Thing("CarModel3", false), Thing("CarModel4", false) };
        foreach (string panel in new[] { "Car1Panel", "Car2Panel", "Car3Panel", "Car4Panel", "Buy2Panel", "Buy3Panel", "Buy4Panel", "Car1UpgradePanel", "Car2UpgradePanel", "Car3UpgradePanel", "Car4UpgradePanel", "NotPurchasedPanel", "PurchasedC2Panel", "PurchasedC3Panel", "PurchasedC4Panel" })
        {
            // Each field name must match the panel name exactly. Otherwise GetField finds nothing
            // and Set throws.
            Set(selection, panel, Thing(panel, false));
        }
        selection.car2PriceText = Label("Car2Price");
        selection.car3PriceText = Label("Car3Price");
        selection.car4PriceText = Label("Car4Price");
        // The purchase prices 2000, 5000 and 10000 are plain fields, set directly.
        selection.car2Price = 2000;
        selection.car3Price = 5000;
        selection.car4Price = 10000;
        selection.buyCoinsPanel = buyCoinsPanel;
        // There are two clips: the click first, then the buy sound.
        selection.audioClips = new[] { Sound("Click"), Sound("Buy") };
        return selection;
    }

    public static StageSelectionSceneScript StageSelection()
    {
        StageSelectionSceneScript stages = new GameObject("StageManager").AddComponent<StageSelectionSceneScript>();
        stages.coinsText = Label("Coins");
        stages.ImgV = Thing("VillageSelected", false);
        stages.ImgW = Thing("WinterSelected", false);
        stages.ImgD = Thing("DesertSelected", false);
        // City is the only stage marked as selected at the start.
        stages.ImgC = Thing("CitySelected", true);
        stages.audioClip = Sound("Click");
        return stages;
    }

    public static ModeSelectionScript ModeSelection()
    {
        ModeSelectionScript modes = new GameObject("ModeManager").AddComponent<ModeSelectionScript>();
        modes.loadingPanel = Thing("LoadingPanel", false);
        modes.loadingImg = Bar("LoadingBar");
        modes.activeImg1 = Thing("OneWaySelected", false);
        modes.activeImg2 = Thing("TwoWaySelected", false);
        modes.activeImg3 = Thing("TimeAttackSelected", false);
        modes.activeImg4 = Thing("FreeRideSelected", false);
        modes.coinsText = Label("Coins");
        modes.audioClip = Sound("Click");
        // All four stage panels start inactive.
        modes.CityPanel = Thing("CityPanel", false);
        modes.DesertPanel = Thing("DesertPanel", false);
        modes.WinterPanel = Thing("WinterPanel", false);
        modes.VillagePanel = Thing("VillagePanel", false);
        return modes;
    }

    public static GameFinishManagerScript Results()
    {
        GameFinishManagerScript results = new GameObject("ResultsManager").AddComponent<GameFinishManagerScript>();
        results.loadingPanel = Thing("LoadingPanel", false);
        results.loadingImg = Bar("LoadingBar");
        results.scoreText = Label("Score");
        results.coinsText = Label("Coins");
        results.nearMissPointsText = Label("NearMisses");
        results.nearMissCoinsText = Label("NearMissCoins");
        results.distanceText = Label("Distance");
        results.distanceCoinsText = Label("DistanceCoins");
        results.scoreCoinsText = Label("ScoreCoins");
        results.audioClip = Sound("Click");
        return results;
    }

    /// <summary>
    /// A stage's scene (City, Desert, Winter and Village are built alike): the four cars, switched
    /// off until the manager switches the chosen one on, on a road with traffic, fences and lights.
    /// </summary>
    public static Stage City()
    {
        GameObject start = new GameObject("Start");
        // At x = 73, the same spot where each car is placed. It is passed to the cars as the
        // "other" field.
        start.transform.position = new Vector3(73, 0, 0);
        // Each traffic vehicle is a prefab with its own mover type and speed. The three arrays
        // become the cars' vehicles, vehiclesTW and vehiclesRev fields.
        GameObject[] vehicles = { Traffic<CarMoverScript>("Bus", 120), Traffic<Car1MoverScript>("Truck", 150), Traffic<Car4MoverScript>("Van", 160), Traffic<Car5MoverScript>("Taxi", 170) };
        GameObject[] vehiclesTW = { Traffic<Car2MoverScript>("Sedan", 140), Traffic<Car3MoverScript>("Pickup", 130) };
        GameObject[] vehiclesRev = { Traffic<Car6MoverScript>("Coupe", 150), Traffic<Car7MoverScript>("Jeep", 140), Traffic<Car8MoverScript>("Lorry", 110) };
        // Only the reversed group is turned 180 degrees about y.
        foreach (GameObject car in vehiclesRev)
        {
            car.transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        // The TimeUp object is a prefab too, so only its copies are updated or found by tag.
        GameObject timeUp = EngineHost.Prefab(new GameObject("TimeUp") { tag = "TimeUp" });
        timeUp.AddComponent<Collider>();
        timeUp.AddComponent<RotatorScript>().speed = 90;
        timeUp.AddComponent<DestroyByTime>().durationDestroy = 20;
        // Pairs of field name and value. The same objects go to all four car scripts, so they
        // share one speed label, one score label, one nitro bar and so on.
        object[] hud =
        {
            "speedText", Label("Speed"), "scoreText", Label("Score"), "timeText", Label("TimeLeft"), "distanceText", Label("Distance"),
            "pauseBtn", Thing("PauseButton", true), "playBtn", Thing("PlayButton", false), "backPanel", Thing("BackPanel", false),
            "scorePanel", Thing("ScorePanel", true), "nearMissPanel", Thing("NearMissPanel", true), "timeLeftPanel", Thing("TimeLeftPanel", false),
            "crashPanel", Thing("CrashPanel", false), "noCoinsPanel", Thing("NoCoinsPanel", false), "_bar", Bar("NitroBar"),
            "timeUpTxt", Hint("PlusFiveSeconds"), "vehicles", vehicles, "vehiclesTW", vehiclesTW, "vehiclesRev", vehiclesRev,
            "timeUp", timeUp, "other", start, "minSpeed", 25f, "decelerationRate", 1f
        };
        Stage stage = new Stage();
        // The manager gets the four car objects below, in order.
        GameSceneOneWayManagerScript manager = new GameObject("GameManager").AddComponent<GameSceneOneWayManagerScript>();
        // The numbers are, in order: maxSpeed, finalVelocity, accelerationRate, tiltspeed,
        // decelerationBrakeRate and nitroRate. For example, Car3 gets 240, 14, 9, 350, 8 and 60.
        stage.cars = new[]
        {
            Car<Car1Script>("Car1", hud, 120, 10, 1, 250, 2, 10),
            Car<Car2Script>("Car2", hud, 180, 12, 5, 300, 4, 30),
            Car<Car3Script>("Car3", hud, 240, 14, 9, 350, 8, 60),
            Car<Car4Script>("Car4", hud, 300, 16, 12, 400, 15, 90)
        };
        manager.Car1 = stage.cars[0];
        manager.Car2 = stage.cars[1];
        manager.Car3 = stage.cars[2];
        manager.Car4 = stage.cars[3];
        // One label for near-miss points, shared by all four triggers.
        Text nearMissPoints = Label("NearMissPoints");
        stage.nearMisses = new Component[]
        {
            NearMissTrigger<NearMiss>(stage.cars[0], "car1", nearMissPoints),
            NearMissTrigger<NearMissC2>(stage.cars[1], "car2", nearMissPoints),
            NearMissTrigger<NearMissC3>(stage.cars[2], "car3", nearMissPoints),
            NearMissTrigger<NearMissC4>(stage.cars[3], "car4", nearMissPoints)
        };
        // The first road piece is built and then taken out of the scene as the prefab, together
        // with its Road parent. The second stays in the scene. Both point roadPrefab at the
        // prefab's Road transform.
        RoadTrigger prefabTrigger = RoadPiece();
        EngineHost.Prefab(prefabTrigger.transform.parent.gameObject);
        stage.roadTrigger = RoadPiece();
        prefabTrigger.roadPrefab = stage.roadTrigger.roadPrefab = prefabTrigger.transform.parent;
        stage.modeTrigger = new GameObject("ModeTrigger").AddComponent<Trigger1Script>();
        GameObject fence = new GameObject("Fence") { tag = "Fence" };
        fence.transform.position = new Vector3(40, 0, 0);
        stage.fence = fence.AddComponent<FenceScript>();
        stage.lights = new GameObject("StreetLights").AddComponent<FlashScript>();
        // Five lights, each active, with intervals of 0.5 × i: 0.5, 1, 1.5, 2 and 2.5.
        for (int i = 1; i <= 5; i++)
        {
            Set(stage.lights, "Light" + i, Thing("Light" + i, true));
            Set(stage.lights, "interval" + i, 0.5f * i);
        }
        new GameObject("Windmill").AddComponent<RotatorScript>().speed = 30;
        GameObject wind = new GameObject("Wind");
        // Set at x = 0.01; its other is a separate Clouds object.
        wind.transform.position = new Vector3(0.01f, 0, 0);
        wind.AddComponent<MoveOtherObjectSameScript>().other = new GameObject("Clouds").transform;
        return stage;
    }

    /// <summary>
    /// Builds one car: an inactive object tagged Player at x = 73 with a Rigidbody, an Animator and
    /// a Collider, then the script T, filled from the shared HUD pairs and the six stats.
    /// </summary>
    static GameObject Car<T>(string name, object[] hud, float maxSpeed, float finalVelocity, float accelerationRate, float tiltspeed, float decelerationBrakeRate, float nitroRate) where T : Component, new()
    {
        GameObject car = Thing(name, false);
        car.tag = "Player";
        car.transform.position = new Vector3(73, 0, 0);
        car.AddComponent<Rigidbody>();
        car.AddComponent<Animator>();
        car.AddComponent<Collider>();
        T script = car.AddComponent<T>();
        // hud holds name, value pairs, so the step is 2 and the field name is at i.
        for (int i = 0; i < hud.Length; i += 2)
        {
            Set(script, (string)hud[i], hud[i + 1]);
        }
        object[] stats = { "maxSpeed", maxSpeed, "finalVelocity", finalVelocity, "accelerationRate", accelerationRate, "tiltspeed", tiltspeed, "decelerationBrakeRate", decelerationBrakeRate, "nitroRate", nitroRate };
        for (int i = 0; i < stats.Length; i += 2)
        {
            Set(script, (string)stats[i], stats[i + 1]);
        }
        // Body and its Wheel are active children, so they wake when the car is switched on. The
        // named parts below are inactive children.
        GameObject body = Child(car, "Body", true);
        Child(body, "Wheel", true).AddComponent<WheelRotator>();
        foreach (string part in new[] { "brakeLight1", "brakeLight2", "driftMarks", "driftMarks_R", "driftMarks_L", "nitroEffect", "cam2", "cam3" })
        {
            Set(script, part, Child(car, part, false));
        }
        Set(script, "carBody", body);
        // The camera is a separate active object, not a child of the car. It follows the car's
        // transform with i, j and k set to 73, 6 and 14.
        GameObject cam1 = Thing(name + "Camera", true);
        CameraFollowScript follow = cam1.AddComponent<CameraFollowScript>();
        follow.player = car.transform;
        follow.i = 73;
        follow.j = 6;
        follow.k = 14;
        Set(script, "cam1", cam1);
        // Ten separate sources named after the car, for example Car1Sound0 to Car1Sound9.
        Set(script, "audioClip", Enumerable.Range(0, 10).Select(i => Sound(name + "Sound" + i)).ToArray());
        return car;
    }

    /// <summary>
    /// Adds T to an active child named NearMiss under the car. carField differs by class (car1 to
    /// car4), so the caller passes it.
    /// </summary>
    static T NearMissTrigger<T>(GameObject car, string carField, Text points) where T : Component, new()
    {
        T nearMiss = Child(car, "NearMiss", true).AddComponent<T>();
        Set(nearMiss, carField, car);
        Set(nearMiss, "nearMissPointsText", points);
        Set(nearMiss, "nearMissUp", Hint("NearMissUp"));
        Set(nearMiss, "audioClip", Sound("NearMiss"));
        return nearMiss;
    }

    /// <summary>
    /// Builds a traffic prefab tagged EnemyCar with a collider of radius 2. movingXSpeed is half
    /// the speed; the Bus gets 120 and 60.
    /// </summary>
    static GameObject Traffic<T>(string name, float movingSpeed) where T : Component, new()
    {
        GameObject car = EngineHost.Prefab(new GameObject(name) { tag = "EnemyCar" });
        car.AddComponent<Collider>().radius = 2;
        T mover = car.AddComponent<T>();
        object[] values = { "movingSpeed", movingSpeed, "movingXSpeed", movingSpeed / 2, "frontDistance", 40f, "rightSideDistance", 6f, "leftSideDistance", 6f, "moveLeftRightSpeed", 10f };
        for (int i = 0; i < values.Length; i += 2)
        {
            // This GetField sees only public fields. Names that T does not declare publicly are
            // skipped instead of making Set throw.
            if (typeof(T).GetField((string)values[i]) != null)
            {
                Set(mover, (string)values[i], values[i + 1]);
            }
        }
        return car;
    }

    static RoadTrigger RoadPiece()
    {
        // Each call makes a new Road object with an active RoadTrigger child at (73, 0, 740).
        RoadTrigger trigger = Child(new GameObject("Road"), "RoadTrigger", true).AddComponent<RoadTrigger>();
        trigger.transform.position = new Vector3(73, 0, 740);
        return trigger;
    }

    /// <summary>
    /// Adds the purchase and rewarded-ad components to the given manager and returns a new inactive
    /// coin-shop panel.
    /// </summary>
    static GameObject Shop(GameObject manager)
    {
        manager.AddComponent<IAPManager>();
        // The video ad id set on RewardAd.
        manager.AddComponent<RewardAd>().videoAdID = "rewarded-video";
        return Thing("BuyCoinsPanel", false);
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        GameObject child = Thing(name, active);
        child.transform.parent = parent.transform;
        return child;
    }

    static GameObject Hint(string name)
    {
        GameObject hint = Thing(name, false);
        // Hints start inactive, with durationInactive set to 1.
        hint.AddComponent<InActiveByTime>().durationInactive = 1;
        return hint;
    }

    static GameObject Thing(string name, bool active)
    {
        GameObject thing = new GameObject(name);
        // The active flag is set right after creation, so an inactive object is never active in
        // the scene.
        thing.SetActive(active);
        return thing;
    }

    static GameObject[] Things(string name, int count)
    {
        // Names are numbered from 1 to count.
        return Enumerable.Range(1, count).Select(i => Thing(name + i, false)).ToArray();
    }

    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static Image Bar(string name)
    {
        Image bar = new GameObject(name).AddComponent<Image>();
        // Bars start empty; the loading and nitro scripts fill them.
        bar.fillAmount = 0;
        return bar;
    }

    static AudioSource Sound(string name)
    {
        return new GameObject(name).AddComponent<AudioSource>();
    }

    /// <summary>
    /// Sets a field by name, public or serialized private, as the inspector does.
    /// </summary>
    static void Set(Component component, string field, object value)
    {
        // GetField with these flags finds public fields and private fields of the component's own
        // class, but not private fields declared in a base class. A name it can't find gives null
        // and a NullReferenceException; a value of the wrong type makes SetValue throw.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }
}
