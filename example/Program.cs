// The start: does the host's part of the game on the engine stand-in. It builds each scene as it
// loads, runs frames and presses the buttons that a player would press, printing each screen.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Holds what Scenes.Build returned for the scene loaded last. The casts below only hold if the
    /// expected build index has loaded by then.
    /// </summary>
    static object screen;

    public static void Main()
    {
        // Reset runs first. It clears the objects, the prefs, the ad count and the timers, and
        // seeds Random with 0, so every run prints the same lines.
        EngineHost.Reset();
        // The hook is set before scene 0 is built, so every later load replaces screen with the
        // new scene's objects, in whichever frame the load lands.
        EngineHost.sceneLoaded = index => screen = Scenes.Build(index);
        screen = Scenes.Build(0);
        // One frame gives the new components their Start and first Update before any label is
        // read.
        EngineHost.RunFrames(1);

        TitleSceneManagerScript title = (TitleSceneManagerScript)screen;
        Console.WriteLine("Title: coins " + title.coinsText.text + ", best score " + title.highScoreText.text);
        SceneLoaderScript play = title.GetComponent<SceneLoaderScript>();
        play.LoadScene();
        Console.WriteLine("Play: loading panel shown " + play.loadingPanel.activeSelf);
        RunUntilLoaded(1);
        Console.WriteLine("Loading bar filled to " + play.loadingImg.fillAmount);

        // This cast holds only because the hook rebuilt screen when index 1 became active.
        SelectionSceneManagerScript selection = (SelectionSceneManagerScript)screen;
        selection.Forward();
        EngineHost.RunFrames(1);
        selection.Next();
        Console.WriteLine("Car selection: car 2 (price " + selection.car2PriceText.text + ") not purchased, panel shown " + selection.NotPurchasedPanel.activeSelf);
        selection.okBtnNotPPanel();
        selection.Previous();
        Console.WriteLine("Car selection: car 1, CarNumber " + PlayerPrefs.GetInt("CarNumber"));
        selection.Next();
        RunUntilLoaded(2);

        ((StageSelectionSceneScript)screen).CityBtn();
        Console.WriteLine("Stage: " + PlayerPrefs.GetString("MODE"));
        RunUntilLoaded(3);

        ModeSelectionScript modes = (ModeSelectionScript)screen;
        Console.WriteLine("Mode selection: City panel shown " + modes.CityPanel.activeSelf);
        modes.OneWay();
        RunUntilLoaded(4);
        Console.WriteLine("Mode: " + PlayerPrefs.GetString("WAY") + ", loading bar filled to " + modes.loadingImg.fillAmount);

        // Build index 4 falls to Scenes.City, which returns a Stage rather than a script.
        Scenes.Stage city = (Scenes.Stage)screen;
        EngineHost.RunFrames(1);
        Car1Script car = city.cars[0].GetComponent<Car1Script>();
        Console.WriteLine("City: Car1 switched on " + city.cars[0].activeSelf);
        car.PointerEnterAccelerator();
        // Five steps of two seconds: second takes the values 2, 4, 6, 8 and 10. At the default
        // frame length of 1/60 s, each RunSeconds(2) runs 120 frames.
        for (int second = 2; second <= 10; second += 2)
        {
            EngineHost.RunSeconds(2);
            Console.WriteLine("  after " + second + " s: speed " + car.speedText.text + " km/h, score " + car.scoreText.text + ", distance " + car.distanceText.text + ", traffic " + GameObject.FindGameObjectsWithTag("EnemyCar").Length);
        }
        GameObject enemy = GameObject.FindGameObjectWithTag("EnemyCar");
        // The engine loop only moves bodies by their velocity and raises no collisions, so the
        // crash is sent by hand: the first car tagged EnemyCar, with a relative velocity of 30
        // along z.
        car.gameObject.SendMessage("OnCollisionEnter", new Collision(enemy, new Vector3(0, 0, 30)));
        EngineHost.RunFrames(1);
        Console.WriteLine("Hit " + enemy.name + ": crash panel shown " + car.crashPanel.activeSelf + ", time scale " + Time.timeScale);
        car.NoBtn();
        RunUntilLoaded(6);

        GameFinishManagerScript results = (GameFinishManagerScript)screen;
        Console.WriteLine("Results: score " + results.scoreText.text + " (" + results.scoreCoinsText.text + " coins), near misses " + results.nearMissPointsText.text + " (" + results.nearMissCoinsText.text + " coins), distance " + results.distanceText.text + " (" + results.distanceCoinsText.text + " coins): " + results.coinsText.text + " coins earned");
        results.HomeBtn();
        Console.WriteLine("Home: interstitial ads shown " + GoogleMobileAds.Api.InterstitialAd.shownCount);
        RunUntilLoaded(0);

        title = (TitleSceneManagerScript)screen;
        Console.WriteLine("Title: coins " + title.coinsText.text + ", best score " + title.highScoreText.text);
    }

    /// <summary>
    /// Runs frames until that build index is active, stopping after 10 frames even if it never is,
    /// then runs one more frame so the new scene's components start. A load made through
    /// EngineHost.LoadAsync lands in the fourth frame: progress goes 0.3, 0.6, 0.9, then the scene
    /// switches.
    /// </summary>
    static void RunUntilLoaded(int index)
    {
        for (int frame = 0; frame < 10 && SceneManager.GetActiveScene().buildIndex != index; frame++)
        {
            EngineHost.RunFrames(1);
        }
        EngineHost.RunFrames(1);
        Console.WriteLine("-- scene " + SceneManager.GetActiveScene().buildIndex);
    }
}
