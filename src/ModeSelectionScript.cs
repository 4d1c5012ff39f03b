/*
 * Runs the mode selection screen for the stage saved under MODE. Start shows that stage's panel
 * and the saved coin total, and it caches the stage name. Each mode button highlights its image,
 * plays the click sound, saves its mode name under WAY and loads the stage's scene asynchronously
 * while a fill image tracks progress. Escape and BackBtn return to scene 2 without the loading
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModeSelectionScript : MonoBehaviour
{
    AsyncOperation async;                           //Asynchronous loading

    public GameObject loadingPanel;
    public Image loadingImg;

    public GameObject activeImg1;
    public GameObject activeImg2;
    public GameObject activeImg3;
    public GameObject activeImg4;

    private bool loadScene;

    //Texts
    public Text coinsText;

    private string stage;

    public AudioSource audioClip;

    public GameObject CityPanel;
    public GameObject DesertPanel;
    public GameObject WinterPanel;
    public GameObject VillagePanel;

    // Use this for initialization
    void Start ()
    {
        // Exactly one of the four panels is activated; if MODE matches none of the names, all four
        // keep the state set in the scene.
        if (PlayerPrefs.GetString("MODE") == "City")
        {
            CityPanel.SetActive(true);
            DesertPanel.SetActive(false);
            WinterPanel.SetActive(false);
            VillagePanel.SetActive(false);
        }

        else if (PlayerPrefs.GetString("MODE") == "Desert")
        {
            DesertPanel.SetActive(true);
            CityPanel.SetActive(false);
            WinterPanel.SetActive(false);
            VillagePanel.SetActive(false);
        }

        else if (PlayerPrefs.GetString("MODE") == "Winter")
        {
            WinterPanel.SetActive(true);
            DesertPanel.SetActive(false);
            CityPanel.SetActive(false);
            VillagePanel.SetActive(false);
        }

        else if (PlayerPrefs.GetString("MODE") == "Village")
        {
            VillagePanel.SetActive(true);
            WinterPanel.SetActive(false);
            DesertPanel.SetActive(false);
            CityPanel.SetActive(false);
        }

        // Stops the screen from dimming while the player picks a mode.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // A missing COINS key reads as 0, so a new player sees 0.
        coinsText.text = PlayerPrefs.GetInt("COINS").ToString();
        // Cached here because the mode buttons choose the scene from it.
        stage = PlayerPrefs.GetString("MODE");
    }

    // Update is called once per frame
    void Update ()
    {
        //Back button - PC
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads scene 2 at once, with no loading panel and no sound.
            SceneManager.LoadScene(2);
        }
    }

    //Loading scene
    public void LoadScene(int scene)
    {
        // All four mode buttons use this path: it plays the click sound, shows the loading panel
        // and starts the asynchronous load.
        audioClip.Play();
        loadingPanel.SetActive(true);
        loadScene = true;
        StartCoroutine(LoadNewScene(scene));
    }

    //Asynchronous loading
    IEnumerator LoadNewScene(int scene)
    {
        // This starts the load; the loop below then updates the bar once per frame until the load
        // is done.
        async = SceneManager.LoadSceneAsync(scene); //When scene is done loding, it changes

        while (!async.isDone)
        {
            // Progress stops at 0.9 until the scene activates, so dividing by 0.9 fills the bar;
            // for example, 0.72 shows 0.8.
            float progress = Mathf.Clamp01(async.progress / 0.9f); //to see the loading
            loadingImg.fillAmount = progress;
            yield return null;
        }
    }

    /// <summary>
    /// Highlights the first image, saves OneWay under WAY and loads the current stage's scene.
    /// </summary>
    public void OneWay()
    {
        activeImg1.SetActive(true);
        audioClip.Play();
        // WAY is written before the load starts, so the value is already stored when the game
        // scene opens.
        PlayerPrefs.SetString("WAY", "OneWay");
        // Scene index by stage: City 4, Desert 7, Winter 8, Village 9. An unknown stage still
        // saves WAY and lights the image, but it loads nothing.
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

    /// <summary>
    /// Works like OneWay but saves TwoWay; its stage-to-scene mapping has to stay in step with the
    /// other buttons and with ReplayBtn on the finish screen.
    /// </summary>
    public void TwoWay()
    {
        activeImg2.SetActive(true);
        audioClip.Play();
        PlayerPrefs.SetString("WAY","TwoWay");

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

    /// <summary>
    /// Works the same way, saving TimeAttack under WAY and highlighting the third image.
    /// </summary>
    public void TimeAttack()
    {
        activeImg3.SetActive(true);
        audioClip.Play();
        PlayerPrefs.SetString("WAY", "TimeAttack");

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

    /// <summary>
    /// Works the same way, saving FreeRide under WAY and highlighting the fourth image.
    /// </summary>
    public void FreeRide()
    {
        activeImg4.SetActive(true);
        audioClip.Play();
        PlayerPrefs.SetString("WAY", "FreeRide");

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

    /// <summary>
    /// Returns to scene 2 directly, the same as the Escape key.
    /// </summary>
    public void BackBtn()
    {
        audioClip.Play();
        SceneManager.LoadScene(2);
    }

    
}
