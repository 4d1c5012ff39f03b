/*
 * Stage picker. Each stage button plays the click sound, saves the stage name under the MODE key,
 * activates that stage's image and loads scene 3. Next saves City like CityBtn but leaves the
 * images alone. Escape and Back both return to scene 1, and the coin total is only displayed here,
 * never changed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class StageSelectionSceneScript : MonoBehaviour
{
    public Text coinsText;


    public GameObject ImgV;
    public GameObject ImgW;
    public GameObject ImgD;
    public GameObject ImgC;
    public AudioSource audioClip;
    // Start is called before the first frame update
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // An unset COINS key shows as 0.
        coinsText.text = PlayerPrefs.GetInt("COINS").ToString();

    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(1);
        }
    }
    public void Next()
    {
        audioClip.Play();
        PlayerPrefs.SetString("MODE", "City");
        SceneManager.LoadScene(3);
    }
    public void Back()
    {
        SceneManager.LoadScene(1);
    }
    public void VillageBtn()
    {
        audioClip.Play();
        PlayerPrefs.SetString("MODE", "Village");
        // Only the chosen stage's image is turned on and the other three are turned off before the
        // scene switch.
        ImgV.SetActive(true);
        ImgW.SetActive(false);
        ImgD.SetActive(false);
        ImgC.SetActive(false);
        SceneManager.LoadScene(3);

    }
    public void WinterBtn()
    {
        audioClip.Play();
        PlayerPrefs.SetString("MODE", "Winter");
        ImgV.SetActive(false);
        ImgW.SetActive(true);
        ImgD.SetActive(false);
        ImgC.SetActive(false);
        SceneManager.LoadScene(3);


    }
    public void DesertBtn()
    {
        audioClip.Play();
        PlayerPrefs.SetString("MODE", "Desert");
        ImgV.SetActive(false);
        ImgW.SetActive(false);
        ImgD.SetActive(true);
        ImgC.SetActive(false);
        SceneManager.LoadScene(3);


    }
    public void CityBtn()
    {
        audioClip.Play();
        PlayerPrefs.SetString("MODE", "City");
        ImgV.SetActive(false);
        ImgW.SetActive(false);
        ImgD.SetActive(false);
        ImgC.SetActive(true);
        SceneManager.LoadScene(3);

    }
}
