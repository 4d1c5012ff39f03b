/*
 * Drives the car selection screen. Forward and Previous cycle an index through the car models,
 * show that car's info and buy panels, and save the choice under CarNumber. Ownership is kept in
 * the PlayerPrefs keys CAR2LOCKED to CAR4LOCKED, where 1 means bought; Update rereads them every
 * frame into the isCarNLocked flags and hides the buy panels of cars already bought. The buy
 * buttons spend the coin count cached in Start, save the new total and the unlock key, and refresh
 * the coin text on all four upgrade scripts. Upgrade, Next and Back check the index and lock flags
 * to open an upgrade panel, start play in scene 2, or return to scene 0.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionSceneManagerScript : MonoBehaviour
{
    /// <summary>
    /// Forward and Previous deactivate the model at the old index and activate the one at the new
    /// index.
    /// </summary>
    public GameObject[] Cars;
    public GameObject Car1Panel;
    public GameObject Car2Panel;
    public GameObject Car3Panel;
    public GameObject Car4Panel;

    /// <summary>
    /// Purchase panels exist for cars 2 to 4 only; Upgrade and Next never check a lock for index 0.
    /// </summary>
    public GameObject Buy2Panel;
    public GameObject Buy3Panel;
    public GameObject Buy4Panel;
    public GameObject Car1UpgradePanel;
    public GameObject Car2UpgradePanel;
    public GameObject Car3UpgradePanel;
    public GameObject Car4UpgradePanel;
    /// <summary>
    /// Shown by Next when the chosen car is still locked; okBtnNotPPanel hides it together with the
    /// three purchase confirmations.
    /// </summary>
    public GameObject NotPurchasedPanel;
    public GameObject PurchasedC2Panel;
    public GameObject PurchasedC3Panel;
    public GameObject PurchasedC4Panel;
    public Text car2PriceText;
    public Text car3PriceText;
    public Text car4PriceText;
    /// <summary>
    /// Set each frame by Update from the CARnLOCKED keys: true whenever the key is not 1, including
    /// an unset key, which reads as 0.
    /// </summary>
    bool isCar2Locked;
    bool isCar3Locked;
    bool isCar4Locked;
    /// <summary>
    /// Read once in Start; after that only the buy methods change it, and they also save it.
    /// </summary>
    int coins;
    /// <summary>
    /// Shown as text in Start, compared as floats when buying, but truncated to int when subtracted
    /// from coins.
    /// </summary>
    public float car2Price;
    public float car3Price;
    public float car4Price;
    public Car1UpgradeScript car1us;
    public Car2UpgradeScript car2us;
    public Car3UpgradeScript car3us;
    public Car4UpgradeScript car4us;
    public GameObject buyCoinsPanel;
    public AudioSource[] audioClips;
    /// <summary>
    /// Starts at 0; Forward wraps it to 0 once it reaches Cars.Length, and Previous wraps it to 3
    /// when it drops below zero.
    /// </summary>
    int index;
    // Start is called before the first frame update
    void Start()
    {
        // Resets the time scale to 1 so anything driven by scaled time runs at normal speed on
        // this screen.
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // index is still 0 here, so the first car is saved as the choice and its panel is shown.
        PlayerPrefs.SetInt("CarNumber", index);
        Car1Panel.SetActive(true);
        coins = PlayerPrefs.GetInt("COINS");
        car2PriceText.text = car2Price.ToString();
        car3PriceText.text = car3Price.ToString();
        car4PriceText.text = car4Price.ToString();
        //GetComponent
        car1us = GetComponent<Car1UpgradeScript>();
        car2us = GetComponent<Car2UpgradeScript>();
        car3us = GetComponent<Car3UpgradeScript>();
        car4us = GetComponent<Car4UpgradeScript>();
    }

    // Update is called once per frame
    void Update()
    { 
        // A value of 1 means the car was bought, so the flag clears and its buy panel is hidden.
        // Any other value, including the 0 of an unset key, keeps the car locked.
        if (PlayerPrefs.GetInt("CAR2LOCKED") == 1)
        {
            isCar2Locked = false;
            if (Buy2Panel.activeInHierarchy)
            {
                Buy2Panel.SetActive(false);
            }
        }
        else
        {
            isCar2Locked = true;
        }
        if (PlayerPrefs.GetInt("CAR3LOCKED") == 1)
        {
            isCar3Locked = false;
            Buy3Panel.SetActive(false);
        }
        else
        {
            isCar3Locked = true;
        }
        if (PlayerPrefs.GetInt("CAR4LOCKED") == 1)
        {
            isCar4Locked = false;
            Buy4Panel.SetActive(false);
        }
        else
        {
            isCar4Locked = true;
        }
    }
    public void Forward()
    {
        audioClips[0].Play();
        Cars[index].SetActive(false);
        index++;
        // Wraps past the last model to the first; with four models, index 3 steps to 0.
        if (index == Cars.Length)
        {
            index = 0;
        }
		Cars[index].SetActive(true);
        // Shows only the panels for the new slot. A buy panel opened here for a car already owned
        // is hidden again by Update on the next frame.
        if (index == 0)
        {
            Car1Panel.SetActive(true);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);
        }
        else if (index == 1)
        {
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(true);
            Buy2Panel.SetActive(true);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);
        }
        else if (index == 2)
        {
            Debug.Log("into 2");
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(true);
            Buy3Panel.SetActive(true);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);
            Debug.Log(Car3Panel.activeInHierarchy);
        }
        else if(index == 3)
        {
            Debug.Log("into 3");
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(true);
            Buy4Panel.SetActive(true);
        }
        // Saves the choice and closes every upgrade panel, since an open one would belong to the
        // previous car.
        PlayerPrefs.SetInt("CarNumber", index); 
        Car1UpgradePanel.SetActive(false);
        Car2UpgradePanel.SetActive(false);
        Car3UpgradePanel.SetActive(false);
        Car4UpgradePanel.SetActive(false);
    }
    
    public void Previous()
    {
        audioClips[0].Play();
        Cars[index].SetActive(false);
        index--;
        // Stepping back from 0 wraps to 3, the highest slot the panel branches cover: 0 becomes 3,
        // then 3 becomes 2.
        if (index < 0)
        {
            index = 3;
        }
		Cars[index].SetActive(true);
        if (index == 0)
        {
            Car1Panel.SetActive(true);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);
        }
        else if (index == 1)
        {
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(true);
            Buy2Panel.SetActive(true);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);
        }
        else if (index == 2)
        {
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(true);
            Buy3Panel.SetActive(true);
            Car4Panel.SetActive(false);
            Buy4Panel.SetActive(false);

        }
        else if (index == 3)
        {
            Debug.Log("into 2");
            Car1Panel.SetActive(false);
            Car2Panel.SetActive(false);
            Buy2Panel.SetActive(false);
            Car3Panel.SetActive(false);
            Buy3Panel.SetActive(false);
            Car4Panel.SetActive(true);
            Buy4Panel.SetActive(true);
        }
        PlayerPrefs.SetInt("CarNumber", index); 
        Car1UpgradePanel.SetActive(false);
        Car2UpgradePanel.SetActive(false);
        Car3UpgradePanel.SetActive(false);
        Car4UpgradePanel.SetActive(false);
    }
    public void Upgrade()
    {
        audioClips[0].Play();
        // Works as a toggle. If any upgrade panel is open, a press closes them all; otherwise it
        // opens the panel for the current car. Cars 2 to 4 get a panel only once bought, so
        // pressing on a locked car does nothing.
        if (Car1UpgradePanel.activeSelf || Car2UpgradePanel.activeSelf || Car3UpgradePanel.activeSelf || Car4UpgradePanel.activeSelf)
        {
            Car1UpgradePanel.SetActive(false);
            Car2UpgradePanel.SetActive(false);
            Car3UpgradePanel.SetActive(false);
            Car4UpgradePanel.SetActive(false);
        }
        else if(index == 0)
        {
            Car1UpgradePanel.SetActive(true);
        }
		else if (index == 1 && !isCar2Locked)
        {
           Car2UpgradePanel.SetActive(true);
        }
        else if (index == 2 && !isCar3Locked)
        {
            Car3UpgradePanel.SetActive(true);
        }
        else if (index == 3 && !isCar4Locked)
        {
            Car4UpgradePanel.SetActive(true);
        }

    }
    public void BuyCar2Btn()
    {
        audioClips[1].Play();
        // Example: with 1000 coins and a price of 750, the check passes, 250 is saved under COINS
        // and CAR2LOCKED is set to 1. With too few coins, only the sound plays.
        if (coins >= car2Price)
        {
            PlayerPrefs.SetInt("CAR2LOCKED", 1);
            coins = coins - (int)car2Price;
            PlayerPrefs.SetInt("COINS", coins);
            car1us.CoinsText.text = coins.ToString();
            car2us.CoinsText.text = coins.ToString();
            car3us.CoinsText.text = coins.ToString();
            car4us.CoinsText.text = coins.ToString();
            // The buy panel hides at once and a confirmation opens; isCar2Locked itself turns
            // false only on the next Update.
            Buy2Panel.SetActive(false);
            PurchasedC2Panel.SetActive(true);

        }
    }
    public void BuyCar3Btn()
    {
        audioClips[1].Play();
        // Same purchase flow as car 2, using CAR3LOCKED and car3Price.
        if (coins >= car3Price)
        {
            PlayerPrefs.SetInt("CAR3LOCKED", 1);
            coins = coins - (int)car3Price;
            PlayerPrefs.SetInt("COINS", coins);
            car1us.CoinsText.text = coins.ToString();
            car2us.CoinsText.text = coins.ToString();
            car3us.CoinsText.text = coins.ToString();
            car4us.CoinsText.text = coins.ToString();
            Buy3Panel.SetActive(false);
            PurchasedC3Panel.SetActive(true);

        }
    }
    public void BuyCar4Btn()
    {
        audioClips[1].Play();
        // Same purchase flow for car 4, using CAR4LOCKED and car4Price.
        if (coins >= car4Price)
        {
            PlayerPrefs.SetInt("CAR4LOCKED", 1);
            coins = coins - (int)car4Price;
            PlayerPrefs.SetInt("COINS", coins);
            car1us.CoinsText.text = coins.ToString();
            car2us.CoinsText.text = coins.ToString();
            car3us.CoinsText.text = coins.ToString();
            car4us.CoinsText.text = coins.ToString();
            Buy4Panel.SetActive(false);
            PurchasedC4Panel.SetActive(true);

        }
    }
    public void okBtnNotPPanel()
    {
        audioClips[0].Play();
        NotPurchasedPanel.SetActive(false);
        PurchasedC2Panel.SetActive(false);
        PurchasedC3Panel.SetActive(false);
        PurchasedC4Panel.SetActive(false);
    }
    public void Back()
    {
        audioClips[0].Play();
        // Closes any open upgrade panels first; the scene changes to 0 only when none is open.
        if (Car1UpgradePanel.activeSelf || Car2UpgradePanel.activeSelf || Car3UpgradePanel.activeSelf || Car4UpgradePanel.activeSelf)
        {
            Car1UpgradePanel.SetActive(false);
            Car2UpgradePanel.SetActive(false);
            Car3UpgradePanel.SetActive(false);
            Car4UpgradePanel.SetActive(false);
        }
        else
        {
            SceneManager.LoadScene(0);
        }
    }
    public void Next()
    {
        audioClips[0].Play();
        // Car 1 always goes on to scene 2. Cars 2 to 4 go on only when unlocked; otherwise the
        // not-purchased notice opens.
        if (index == 0)
        {
            SceneManager.LoadScene(2);
        }
        if (index == 1)
        {
            if (isCar2Locked == true)
            {
                NotPurchasedPanel.SetActive(true);
            }
            else
            {
                SceneManager.LoadScene(2);
            }
        }
        else if (index == 2)
        {
            if (isCar3Locked == true)
            {
                NotPurchasedPanel.SetActive(true);
            }
            else
            {
                SceneManager.LoadScene(2);
            }
        }
        else if (index == 3)
        {
            if (isCar4Locked == true)
            {
                NotPurchasedPanel.SetActive(true);
            }
            else
            {
                SceneManager.LoadScene(2);
            }
        }
    }
    public void BuyCoins()
    {
        buyCoinsPanel.SetActive(true);
    }
}
