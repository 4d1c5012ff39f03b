/*
 * Title screen: shows the saved coin count and the CHS float as text, and opens and closes the
 * buy-coins and quit popups.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class TitleSceneManagerScript : MonoBehaviour
{
    public Text coinsText;
    public Text highScoreText;
    public GameObject buyCoinsPanel;
     public GameObject quitPanel;

    // Start is called before the first frame update
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.orientation = ScreenOrientation.AutoRotation;
        coinsText.text = PlayerPrefs.GetInt("COINS").ToString();
        highScoreText.text = PlayerPrefs.GetFloat("CHS").ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape opens the quit confirmation, the same as QuitBtn; YesBtn then exits the
        // application and NoBtn closes the popup.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
             quitPanel.SetActive(true);
        }
    }
    public void BuyCoins()
    {
        buyCoinsPanel.SetActive(true);


    }
    public void CloseBtn()
    {
        buyCoinsPanel.SetActive(false);

    }
    public void QuitBtn()
    {
        quitPanel.SetActive(true);
    }
    public void YesBtn()
    {
        Application.Quit();
    }
    public void NoBtn()
    {
        quitPanel.SetActive(false);
    }
  
   



}
