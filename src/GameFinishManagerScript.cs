/*
 * Shows the results of a finished run and pays them out: Start reads the run's score, near misses
 * and distance from PlayerPrefs, converts each to coins, adds the total to the saved coins,
 * deletes the run keys and updates the stored high score. The buttons then show an interstitial ad
 * and load either the main menu or the scene for the stage saved under MODE, with a fill image
 * tracking the asynchronous load. The ad is requested in Awake and again in Start, and each
 * request replaces the previous ad object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GameFinishManagerScript : MonoBehaviour
{
    AsyncOperation async;                           //Asynchronous loading

    private InterstitialAd interstitial;

    public GameObject loadingPanel;
    public Image loadingImg;

    //Texts
    public Text scoreText;
    public Text coinsText;
    public Text nearMissPointsText;
    public Text nearMissCoinsText;
    public Text distanceText;
    public Text distanceCoinsText;
    public Text scoreCoinsText;

    private float score;
    private int coins;
    private int nearMiss;
    private float distance;

    private int distanceInt;
    private int nearMissCoins;
    private int distanceCoins;
    private int currentCoins;
    private int savedCoins;

    private string stage;

    private float highScore;
    private float currentHighScore;

    public AudioSource audioClip;

    private bool loadScene;

    void Awake()
    {
        // The ad is requested this early so it has time to load before a button shows it.
        RequestInterstitial();
    }

    // Use this for initialization
    void Start ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // MODE later picks the replay scene; a missing float or int key reads as 0.
        stage = PlayerPrefs.GetString("MODE");
        score = PlayerPrefs.GetFloat("SCORE");
        savedCoins = PlayerPrefs.GetInt("COINS");
        nearMiss = PlayerPrefs.GetInt("NEARMISS");
        distance = PlayerPrefs.GetFloat("DISTANCE");

        scoreText.text = score.ToString();
        // The cast happens before the division, so coins come from whole points: a score of 1234.5
        // gives 1234 / 100 = 12.
        int scoreCoins = (int)score / 100;
        scoreCoinsText.text = scoreCoins.ToString();

        nearMissPointsText.text = nearMiss.ToString();
        nearMissCoins = nearMiss * 5;
        nearMissCoinsText.text = nearMissCoins.ToString();

        distanceInt = (int)distance;
        distanceText.text = distanceInt.ToString();
        // Distance is truncated before scaling, so 7.8 gives 7 * 5 = 35 coins.
        distanceCoins = (int)distance * 5;
        distanceCoinsText.text = distanceCoins.ToString("f0");

        // This is the sum of the three labelled parts: with score 1234.5, 3 near misses and
        // distance 7.8, it is 12 + 15 + 35 = 62.
        coins = ((int) score /100) + nearMissCoins + distanceCoins;
        coinsText.text = coins.ToString();

        // Coins are added to the saved total, and the run values paid are cleared so that a run is
        // paid once.
        currentCoins = coins + savedCoins;
        PlayerPrefs.SetInt("COINS", currentCoins);
        // With these keys deleted, reopening this scene without a new run reads all three as 0.
        PlayerPrefs.DeleteKey("SCORE");
        PlayerPrefs.DeleteKey("NEARMISS");
        PlayerPrefs.DeleteKey("DISTANCE");

        // CHS holds the best score; both branches write it back, so the key exists after any
        // finished run.
        currentHighScore = PlayerPrefs.GetFloat("CHS");
        highScore = score;
        if (highScore > currentHighScore)
        {
            currentHighScore = highScore;
            PlayerPrefs.SetFloat("CHS", currentHighScore);
        }
        else
        {
            PlayerPrefs.SetFloat("CHS", currentHighScore);
        }

       
        RequestInterstitial();
    }
	
	// Update is called once per frame
	void Update ()
    {
        //Back button - PC
	    if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape returns to scene 0 and clears WAY as HomeBtn does, but it shows no ad.
            PlayerPrefs.DeleteKey("WAY");
            SceneManager.LoadScene(0);
            
        }
    }

    public void LoadScene(int scene) //Loading scene
    {
        // HomeBtn and ReplayBtn both end here: this plays the click sound, shows the loading panel
        // and starts the coroutine that loads by build index.
        audioClip.Play();
        loadingPanel.SetActive(true);
        loadScene = true;
        StartCoroutine(LoadNewScene(scene));
    }

    IEnumerator LoadNewScene(int scene) //Asynchronous loading
    {
        // The coroutine starts the load here and then polls it once per frame.
        async = SceneManager.LoadSceneAsync(scene); //When scene is done loding, it changes

        while (!async.isDone)
        {
            // Unity reports load progress only up to 0.9 before activation, so dividing by 0.9
            // maps that range onto a full bar; 0.45 shows half.
            float progress = Mathf.Clamp01(async.progress / 0.9f); //to see the loading
            loadingImg.fillAmount = progress;
            yield return null;
        }
    }

    public void HomeBtn() //call in main menu
    {
        // Clears the WAY key, which ModeSelectionScript writes when a mode is chosen.
        PlayerPrefs.DeleteKey("WAY");
        ShowAd();
        audioClip.Play();
        LoadScene(0);
    }

    public void ReplayBtn() //load game scene
    {
        ShowAd();
        audioClip.Play();
        // Stage names map to build indices: City 4, Desert 7, Winter 8, Village 9. Any other MODE
        // value loads nothing, though the ad and the sound still run.
        if (stage == "City")
        {
            loadingPanel.SetActive(true);
            LoadScene(4);
        }
        else if (stage == "Desert")
        {
            loadingPanel.SetActive(true);
            LoadScene(7);
        }
        else if (stage == "Winter")
        {
            loadingPanel.SetActive(true);
            LoadScene(8);
        }
        else if (stage == "Village")
        {
            loadingPanel.SetActive(true);
            LoadScene(9);
        }
    }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }

    private void ShowAd()
    {
        // When no ad is loaded, a fresh request replaces the current one and Show is called on
        // that new ad right away.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else
        {
            RequestInterstitial();
            this.interstitial.Show();
        }
    }
}
