/*
 * Runs an upgrade shop for one car with five stats: speed, acceleration, handling, brakes and
 * nitro. Each stat has a level from 0 to 12, a price and a row of level images, and all of these
 * are kept in PlayerPrefs. Start reads the levels, prices and coins back, lights the level images
 * and fills the price and coin texts. Update then refreshes the five stat boxes every frame from
 * the stat keys, and loads scene 0 on Escape. Each public Upgrade method checks coins and level,
 * charges the price, raises level and price, saves level, price and coins, and writes the stat
 * value the new level maps to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour whose Inspector fields supply the image rows, the price and coin texts, the
/// per-upgrade price steps, the audio source and the stat boxes. Start and the Upgrade methods use
/// all of these directly, so each must be assigned before Start runs.
/// </summary>
public class Car4UpgradeScript : MonoBehaviour
{
    [Header("Speed Upgrade Images")]
    public GameObject[] SpeedImages;

    [Header("Acceleration Upgrade Images")]
    public GameObject[] AccelerationImages;

    [Header("Handling Upgrade Images")]
    public GameObject[] HandlingImages;

    [Header("Brake Upgrade Images")]
    public GameObject[] BrakeImages;

    [Header("Nitro Upgrade Images")]
    public GameObject[] NitroImages;

    /// <summary>
    /// Switched on whenever an Upgrade call is refused, whether for too few coins or for a level
    /// already at 12; nothing in this class switches it off again.
    /// </summary>
    public GameObject notEnoughCoinsPanel;

    /// <summary>
    /// Current speed level, 0 to 12, read from MAXSPEEDC4 in Start and rewritten on each speed
    /// purchase; it decides how many SpeedImages are lit.
    /// </summary>
    float MaxSpeedvalue;// value of upgradearray
    /// <summary>
    /// Acceleration level, read from and saved to MAXACCELERATIONC4 in the same way as the speed
    /// level.
    /// </summary>
    float MaxAccelerationvalue;//value of upgradearray
    /// <summary>
    /// Handling level, kept under MAXHANDLINGC4.
    /// </summary>
    float MaxHandlingvalue;//value of upgradearray
    /// <summary>
    /// Braking level, kept under MAXBRAKINGC4.
    /// </summary>
    float MaxBrakingvalue;//value of upgradearray
    /// <summary>
    /// Nitro level, kept under MAXNITROC4.
    /// </summary>
    float MaxNitrovalue;//value of upgradearray

    [Header("Price of Upgrade Settings")]
    public Text MaxSpeedPriceText;
    public Text AccelerationPriceText;
    public Text HandlingPriceText;
    public Text BrakePriceText;
    public Text NitroPriceText;


    [Header("Increasing Coins After Upgrade Settings")]
    public float coinsToIncreaseAfterMaxSpeedUpgrade;// amount of price to increase after upgrade
    /// <summary>
    /// Each step is added to the matching static price after a purchase. A value of 0 keeps that
    /// price flat. Fractions carry into the stored price but are cut off when coins are charged,
    /// because the charge casts the price to int.
    /// </summary>
    public float coinsToIncreaseAfterAccelerationUpgrade;
    public float coinsToIncreaseAfterHandlingUpgrade;
    public float coinsToIncreaseAfterBrakeUpgrade;
    public float coinsToIncreaseAfterNitroUpgrade;

    [Header("Coins of Player")]
    public Text CoinsText;
    /// <summary>
    /// Coin balance loaded from the COINS key in Start. Each purchase subtracts from it and saves
    /// it back, so a change made to COINS elsewhere after Start is not picked up until this
    /// component starts again.
    /// </summary>
    int coins;

    /// <summary>
    /// Current prices, declared static so they outlive this component and are shared by all of its
    /// instances. Start assigns every one of them, from PlayerPrefs or a default, so a value left
    /// over from an earlier scene is always replaced.
    /// </summary>
    static float MAXSPEEDINITPRICEC4;
    static float ACCELERATIONINITPRICEC4;
    static float HandlingInitPriceC4;
    static float BRAKINGINITPRICEC4;
    static float NITROINITPRICEC4;

    /// <summary>
    /// Level caps. Start sets all five to 12, matching the 12 image slots per row and the 12
    /// entries of each stat table in the Upgrade methods.
    /// </summary>
    float maxSpeedVal;
    float maxAccelVal;
    float maxHandlingVal;
    float maxBrakingVal;
    float maxNitroVal;

    public AudioSource audioClip;

    /// <summary>
    /// Base top speed. Each speed purchase resets it to 300 before adding the level bonus, so the
    /// value written to the speed key depends only on the new level.
    /// </summary>
    float maxSpeed = 300.0f;//variable of car script 

    /// <summary>
    /// Base acceleration rate, reset to 12 before each acceleration purchase adds its bonus.
    /// </summary>
    float accelerationRate = 12.0f;//variable of car script 

    /// <summary>
    /// Base handling value, reset to 400 before each handling purchase adds its bonus.
    /// </summary>
    float tiltspeed = 400.0f; //variable of car script in upgradeispart

    /// <summary>
    /// Base brake rate, reset to 15 before each brake purchase adds its bonus.
    /// </summary>
    float decelerationBrakeRate = 15;//variable of car script in upgradeispart

    /// <summary>
    /// Base nitro rate, reset to 90 before each nitro purchase adds its bonus.
    /// </summary>
    float nitroRate = 90;//variable of car script in upgradeispart

    /// <summary>
    /// Stat boxes. Start writes them once from the MS4 to MN4 keys; Update writes them every frame
    /// from the keys the Upgrade methods set.
    /// </summary>
    public Text speedBoxText;
    public Text accelerationBoxText;
    public Text handlingBoxText;
    public Text brakingBoxText;
    public Text nitroBoxText;

    /// <summary>
    /// Restores the shop from PlayerPrefs in a fixed order: level images, then prices, then coins,
    /// then the stat boxes. A missing key reads as 0, which gives no lit images, the default
    /// prices, zero coins and the base stat texts.
    /// </summary>
    void Start()
    {
        maxSpeed = 300.0f;//initial value of speed assigned 

        accelerationRate = 12.0f; //initial value of acceleration assigened

        tiltspeed = 400.0f; //initial valye of tiltspeed

        decelerationBrakeRate = 15;//initial value of brake assigned 

        nitroRate = 90; //initial value of nitro assigned

        //start of assiginigng upgradearray values in order to remember
        MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC4");
        // Lights the first MaxSpeedvalue images. A level of 0, or anything that is not a whole
        // number from 1 to 12, leaves the row as it was set in the scene.
        SetSpeedUpgradeImages(MaxSpeedvalue);

        MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC4");
        SetAccelerationUpgradeImages(MaxAccelerationvalue);

        MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC4");
        SetHandlingUpgradeImages(MaxHandlingvalue);

        MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC4");
        SetBrakeUpgradeImages(MaxBrakingvalue);

        MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC4");
        SetNitroUpgradeImages(MaxNitrovalue);
        //end of assiginigng upgradearray values in order to remember
        Debug.Log("before set" + MAXSPEEDINITPRICEC4);

        //start of assiginigng priceupdateprefb values in order to remember
        if (PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC4") <= 0.0f)
        {
            // GetFloat returns 0 for a missing key, so a first visit lands here and gets the
            // starting price of 1600. This default is not saved until the first speed purchase
            // writes the key.
            MAXSPEEDINITPRICEC4 = 1600;//price of this upgrade
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC4.ToString();
        }
        else
        {
            // A stored price is put into the text first and then parsed back into the static, so
            // the text and the static end up holding the same value.
            MaxSpeedPriceText.text = PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC4").ToString();

            // Logs the static before it is reassigned: 0 on the first Start in a process,
            // otherwise the price left by an earlier instance.
            Debug.Log("after ppfs set" + MAXSPEEDINITPRICEC4);
            MAXSPEEDINITPRICEC4 = float.Parse(MaxSpeedPriceText.text);
            Debug.Log("after text set" + MAXSPEEDINITPRICEC4);
        }

        // Same pattern as speed: a stored price of 0 or less, including a missing key, falls back
        // to 1400.
        if (PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC4") <= 0.0f)
        {
            ACCELERATIONINITPRICEC4 = 1400;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC4.ToString();
        }
        else
        {
            AccelerationPriceText.text = PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC4").ToString();
            Debug.Log("after ppfs set" + ACCELERATIONINITPRICEC4);
            ACCELERATIONINITPRICEC4 = float.Parse(AccelerationPriceText.text);
            Debug.Log("after text set" + ACCELERATIONINITPRICEC4);
        }

        // This key uses mixed case, unlike the other price keys. PlayerPrefs keys are
        // case-sensitive, so it must match UpgradeHandling exactly. The default here is 1800.
        if (PlayerPrefs.GetFloat("HandlingInitPriceC4") <= 0.0f)
        {
            HandlingInitPriceC4 = 1800;
            HandlingPriceText.text = HandlingInitPriceC4.ToString();
        }
        else
        {
            HandlingPriceText.text = PlayerPrefs.GetFloat("HandlingInitPriceC4").ToString();
            HandlingInitPriceC4 = float.Parse(HandlingPriceText.text);
        }

        // A missing or non-positive stored brake price falls back to 1900.
        if (PlayerPrefs.GetFloat("BRAKINGINITPRICEC4") <= 0.0f)
        {
            BRAKINGINITPRICEC4 = 1900;
            BrakePriceText.text = BRAKINGINITPRICEC4.ToString();
        }
        else
        {
            BrakePriceText.text = PlayerPrefs.GetFloat("BRAKINGINITPRICEC4").ToString();
            BRAKINGINITPRICEC4 = float.Parse(BrakePriceText.text);
        }

        // A missing or non-positive stored nitro price falls back to 2100.
        if (PlayerPrefs.GetFloat("NITROINITPRICEC4") <= 0.0f)
        {
            NITROINITPRICEC4 = 2100;
            NitroPriceText.text = NITROINITPRICEC4.ToString();
        }
        else
        {
            NitroPriceText.text = PlayerPrefs.GetFloat("NITROINITPRICEC4").ToString();
            NITROINITPRICEC4 = float.Parse(NitroPriceText.text);
        }
        //end of assiginigng priceupdateprefb values in order to remember

        //start of assiginigng coin values in order to remember

        coins = PlayerPrefs.GetInt("COINS");
        // Shown once here; after that only the purchase methods change it.
        CoinsText.text = coins.ToString();

        //end of assiginigng coin values in order to remember

        //limiting topspeed and handling etc with a integer
        maxSpeedVal = 12;
        maxAccelVal = 12;
        maxHandlingVal = 12;
        maxBrakingVal = 12;
        maxNitroVal = 12;
        //end of assigned limitation

        float MSVal = PlayerPrefs.GetFloat("MS4");
        // This class reads MS4 to MN4 but never writes them. A missing key gives 0, which leads to
        // the fallback texts below.
        float MAVal = PlayerPrefs.GetFloat("MA4");
        float MHVal = PlayerPrefs.GetFloat("MH4");
        float MBVal = PlayerPrefs.GetFloat("MB4");
        float MNVal = PlayerPrefs.GetFloat("MN4");

        // These bare numbers are replaced straight away by the formatted texts below.
        speedBoxText.text = MSVal.ToString();
        accelerationBoxText.text = MAVal.ToString();
        handlingBoxText.text = MHVal.ToString();
        brakingBoxText.text = MBVal.ToString();
        nitroBoxText.text = MNVal.ToString();


        //bottom text timeadded
        if (MSVal <= 0.0f)
        {
            // A value of 0 or a missing key shows the base top speed of 300.
            speedBoxText.text = "300KMH";
        }
        else
        {
            speedBoxText.text = MSVal + "KMH";
        }

        if (MAVal <= 0.0f)
        {
            accelerationBoxText.text = "0%";
        }
        else
        {
            // The stat is divided by 7 and shown to one decimal place by rounding ten times the
            // quotient, then dividing by ten. Example: 3.5 / 7 = 0.5, times 10 is 5, which shows
            // as 0.5%.
            accelerationBoxText.text = (Mathf.Round(MAVal / 7.0f * 10) / 10.0f) + "%";
        }

        if (MHVal <= 0.0f)
        {
            handlingBoxText.text = "0%";
        }
        else
        {
            // Same rounding with divisor 310. Example: 93 / 310 = 0.3, times 10 is 3, which shows
            // as 0.3%.
            handlingBoxText.text = (Mathf.Round(MHVal / 310.0f * 10) / 10.0f) + "%";
        }

        if (MBVal <= 0.0f)
        {
            brakingBoxText.text = "0%";
        }
        else
        {
            // Divisor 8. Example: 4 / 8 = 0.5, times 10 is 5, which shows as 0.5%.
            brakingBoxText.text = (Mathf.Round(MBVal / 8.0f * 10) / 10.0f) + "%";
        }

        if (MNVal <= 0.0f)
        {
            nitroBoxText.text = "0%";
        }
        else
        {
            // Divisor 30. Example: 12 / 30 = 0.4, times 10 is 4, which shows as 0.4%.
            nitroBoxText.text = (Mathf.Round(MNVal / 30.0f * 10) / 10.0f) + "%";
        }


        //bottom text timeadded end
    }// end of void start

    // Update is called once per frame realtime main Loop
    void Update()
    {

        // Escape loads the scene at build index 0. Each purchase saves level, price and coins at
        // the moment it happens, so nothing has to be written before leaving.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }




        // Runs every frame after Start and overwrites the stat boxes Start filled. It reads the
        // keys that the Upgrade methods write (speed, acceleration, handling, braking, nitro), so
        // a purchase shows up in the boxes on the next frame.
        if (PlayerPrefs.GetFloat("speed") <= 0.0f)
        {
            speedBoxText.text = "300KMH";
        }
        else
        {
            // The f0 format drops the decimals. Example: a stored 325 shows as 325KMH.
            speedBoxText.text = PlayerPrefs.GetFloat("speed").ToString("f0") + "KMH";
        }

        if (PlayerPrefs.GetFloat("acceleration") <= 0.0f)
        {
            accelerationBoxText.text = "0%";
        }
        else
        {
            // Same one-decimal rounding as in Start, with divisor 18. Example: 14 / 18 ≈ 0.78, and
            // ten times that rounds to 8, which shows as 0.8%.
            accelerationBoxText.text = (Mathf.Round(PlayerPrefs.GetFloat("acceleration") / 18.0f * 10) / 10.0f) + "%";
        }

        if (PlayerPrefs.GetFloat("handling") <= 0.0f)
        {
            handlingBoxText.text = "0%";
        }
        else
        {
            // Divisor 460. Example: the level 6 value of 430 gives 430 / 460 ≈ 0.935, and ten
            // times that rounds to 9, which shows as 0.9%.
            handlingBoxText.text = (Mathf.Round(PlayerPrefs.GetFloat("handling") / 460.0f * 10) / 10.0f) + "%";
        }

        if (PlayerPrefs.GetFloat("braking") <= 0.0f)
        {
            brakingBoxText.text = "0%";
        }
        else
        {
            // Divisor 33. Example: 21 / 33 ≈ 0.636, and ten times that rounds to 6, which shows as
            // 0.6%.
            brakingBoxText.text = (Mathf.Round(PlayerPrefs.GetFloat("braking") / 33.0f * 10) / 10.0f) + "%";
        }

        if (PlayerPrefs.GetFloat("nitro") <= 0.0f)
        {
            nitroBoxText.text = "0%";
        }
        else
        {
            // Divisor 120. Example: 100 / 120 ≈ 0.833, and ten times that rounds to 8, which shows
            // as 0.8%.
            nitroBoxText.text = (Mathf.Round(PlayerPrefs.GetFloat("nitro") / 120.0f * 10) / 10.0f) + "%";
        }


    }// end of void Update

    /// <summary>
    /// Buys one speed level. It goes ahead only when coins strictly exceed the price and the level
    /// is below the cap of 12. Otherwise it shows notEnoughCoinsPanel, including when the level is
    /// already full.
    /// </summary>
    public void UpgradeMaxSpeed()
    {

        // The coin test is strict. Example: with a price of 1600, a balance of exactly 1600 is
        // refused, while 1601 passes and leaves 1 coin.
        if (coins > MAXSPEEDINITPRICEC4 && MaxSpeedvalue < maxSpeedVal)
        {
            audioClip.Play();//audio play
            // Reloads the level from PlayerPrefs before incrementing. The cap test above used the
            // field, which Start loaded from this same key and which each purchase writes back.
            MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC4");// assinged
            MaxSpeedvalue++;//next upgrade operation
            // Called after the increment so the new image is lit. The earlier images are already
            // active and are simply set active again.
            SetSpeedUpgradeImages(MaxSpeedvalue);
            // The float price is cut to an int when charged. Example: a price of 1600 against 2000
            // coins leaves 400.
            coins = coins - (int)MAXSPEEDINITPRICEC4;// coins operation
            CoinsText.text = coins.ToString();
            // Each upgrade raises its price after a purchase, by its own Inspector amount.
            MAXSPEEDINITPRICEC4 += coinsToIncreaseAfterMaxSpeedUpgrade;// price increases
            // Shows the raised price, which is the one the next purchase will charge.
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC4.ToString();
            // Level, price and coins are saved together, so a later Start restores the same shop
            // state.
            PlayerPrefs.SetFloat("MAXSPEEDC4", MaxSpeedvalue);//saved
            PlayerPrefs.SetFloat("MAXSPEEDINITPRICEC4", MAXSPEEDINITPRICEC4);//saved
            PlayerPrefs.SetInt("COINS", coins);//saved


            // The bonus is added to the base maxSpeed of 300, so step 5 gives 300 + 62.5 = 362.5
            // whether the steps before it were bought in this session or earlier.
            maxSpeed = 300.0f;
            // Exact float comparison matches here because the level is a whole number, raised by
            // one from the stored whole number.
            if (MaxSpeedvalue == 1.0f)
            {
                maxSpeed = maxSpeed + 12.5f;
            }
            else if (MaxSpeedvalue == 2.0f)
            {
                maxSpeed = maxSpeed + 25.0f;
            }
            else if (MaxSpeedvalue == 3.0f)
            {
                maxSpeed = maxSpeed + 37.5f;
            }
            else if (MaxSpeedvalue == 4.0f)
            {
                maxSpeed = maxSpeed + 50.0f;
            }
            else if (MaxSpeedvalue == 5.0f)
            {
                maxSpeed = maxSpeed + 62.5f;
            }
            else if (MaxSpeedvalue == 6.0f)
            {
                maxSpeed = maxSpeed + 75.0f;
            }
            else if (MaxSpeedvalue == 7.0f)
            {
                maxSpeed = maxSpeed + 87.5f;
            }
            else if (MaxSpeedvalue == 8.0f)
            {
                maxSpeed = maxSpeed + 100.0f;
            }
            else if (MaxSpeedvalue == 9.0f)
            {
                maxSpeed = maxSpeed + 112.5f;
            }
            else if (MaxSpeedvalue == 10.0f)
            {
                maxSpeed = maxSpeed + 125.0f;
            }
            else if (MaxSpeedvalue == 11.0f)
            {
                maxSpeed = maxSpeed + 137.5f;
            }
            else if (MaxSpeedvalue == 12.0f)
            {
                maxSpeed = maxSpeed + 150.0f;
            }

            // Written to the speed key that Update reads every frame, so the speed box changes on
            // the next frame.
            PlayerPrefs.SetFloat("speed", maxSpeed);

        }//end of if coins
        else
        {
            //display insufficient
            notEnoughCoinsPanel.SetActive(true);
        }


    }//end of void upradeMaxSpeed


    /// <summary>
    /// Buys one acceleration level with the same sequence as UpgradeMaxSpeed: strict coin test,
    /// level below 12, charge, raise the price by coinsToIncreaseAfterAccelerationUpgrade, save,
    /// then store the new rate.
    /// </summary>
    public void UpgradeAcceleration()
    {

        // Example: with a price of 1400 and 1500 coins the purchase goes ahead and leaves 100
        // coins.
        if (coins > ACCELERATIONINITPRICEC4 && MaxAccelerationvalue < maxAccelVal)
        {
            audioClip.Play();
            // Reloaded from the saved key so the increment builds on the stored level.
            MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC4");
            MaxAccelerationvalue++;
            SetAccelerationUpgradeImages(MaxAccelerationvalue);
            // The cast cuts off any fraction that the price steps have added before the charge is
            // taken.
            coins = coins - (int)ACCELERATIONINITPRICEC4;
            CoinsText.text = coins.ToString();
            ACCELERATIONINITPRICEC4 += coinsToIncreaseAfterAccelerationUpgrade;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC4.ToString();
            // Saved before the rate is computed, so the level survives even though the rate table
            // has no entry above 12.
            PlayerPrefs.SetFloat("MAXACCELERATIONC4", MaxAccelerationvalue);
            PlayerPrefs.SetFloat("ACCELERATIONINITPRICEC4", ACCELERATIONINITPRICEC4);
            PlayerPrefs.SetInt("COINS", coins);

            // The bonus for each step is added onto the base rate of 12. The table is not evenly spaced: steps 4 and 5 both add 2.0 and step 7 adds 3.5.
            accelerationRate = 12.0f;
            if (MaxAccelerationvalue == 1.0f)
            {
                accelerationRate = accelerationRate + 0.5f;
            }
            else if (MaxAccelerationvalue == 2.0f)
            {
                accelerationRate = accelerationRate + 1.0f;
            }
            else if (MaxAccelerationvalue == 3.0f)
            {
                accelerationRate = accelerationRate + 1.5f;
            }
            else if (MaxAccelerationvalue == 4.0f)
            {
                accelerationRate = accelerationRate + 2.0f;
            }
            else if (MaxAccelerationvalue == 5.0f)
            {
                accelerationRate = accelerationRate + 2.0f;
            }
            else if (MaxAccelerationvalue == 6.0f)
            {
                accelerationRate = accelerationRate + 2.5f;
            }
            else if (MaxAccelerationvalue == 7.0f)
            {
                accelerationRate = accelerationRate + 3.5f;
            }
            else if (MaxAccelerationvalue == 8.0f)
            {
                accelerationRate = accelerationRate + 4.0f;
            }
            else if (MaxAccelerationvalue == 9.0f)
            {
                accelerationRate = accelerationRate + 4.5f;
            }
            else if (MaxAccelerationvalue == 10.0f)
            {
                accelerationRate = accelerationRate + 5.0f;
            }
            else if (MaxAccelerationvalue == 11.0f)
            {
                accelerationRate = accelerationRate + 5.5f;
            }
            else if (MaxAccelerationvalue == 12.0f)
            {
                accelerationRate = accelerationRate + 6.0f;
            }

            // Example: level 7 stores 12 + 3.5 = 15.5, which Update shows as 15.5 / 18 ≈ 0.86,
            // rounded to 0.9%.
            PlayerPrefs.SetFloat("acceleration", accelerationRate);
        }
        else
        {
            //display insufficient
            notEnoughCoinsPanel.SetActive(true);
        }


    }//end of void Upgrade Acceleration


    /// <summary>
    /// Buys one handling level with the same sequence as the other upgrades. Its price is kept
    /// under the mixed-case key HandlingInitPriceC4, which must match the one Start reads.
    /// </summary>
    public void UpgradeHandling()
    {

        // Refused when coins do not exceed the handling price, which starts at 1800, or when the
        // level has reached 12.
        if (coins > HandlingInitPriceC4 && MaxHandlingvalue < maxHandlingVal)
        {
            audioClip.Play();
            // Reloaded from MAXHANDLINGC4 so the increment builds on the saved level.
            MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC4");
            MaxHandlingvalue++;
            SetHandlingUpgradeImages(MaxHandlingvalue);
            // Example: a price of 1800 against 2500 coins leaves 700.
            coins = coins - (int)HandlingInitPriceC4;
            CoinsText.text = coins.ToString();
            HandlingInitPriceC4 += coinsToIncreaseAfterHandlingUpgrade;
            HandlingPriceText.text = HandlingInitPriceC4.ToString();
            PlayerPrefs.SetFloat("MAXHANDLINGC4", MaxHandlingvalue);
            // Saved under the same mixed-case key that Start checks.
            PlayerPrefs.SetFloat("HandlingInitPriceC4", HandlingInitPriceC4);
            PlayerPrefs.SetInt("COINS", coins);

            // Each step adds five times its number to the base tiltspeed of 400. Example: step 3
            // gives 415.
            tiltspeed = 400.0f;
            if (MaxHandlingvalue == 1.0f)
            {
                tiltspeed = tiltspeed + 5.0f;
            }
            else if (MaxHandlingvalue == 2.0f)
            {
                tiltspeed = tiltspeed + 10.0f;
            }
            else if (MaxHandlingvalue == 3.0f)
            {
                tiltspeed = tiltspeed + 15.0f;
            }
            else if (MaxHandlingvalue == 4.0f)
            {
                tiltspeed = tiltspeed + 20.0f;
            }
            else if (MaxHandlingvalue == 5.0f)
            {
                tiltspeed = tiltspeed + 25.0f;
            }
            else if (MaxHandlingvalue == 6.0f)
            {
                tiltspeed = tiltspeed + 30.0f;
            }
            else if (MaxHandlingvalue == 7.0f)
            {
                tiltspeed = tiltspeed + 35.0f;
            }
            else if (MaxHandlingvalue == 8.0f)
            {
                tiltspeed = tiltspeed + 40.0f;
            }
            else if (MaxHandlingvalue == 9.0f)
            {
                tiltspeed = tiltspeed + 45.0f;
            }
            else if (MaxHandlingvalue == 10.0f)
            {
                tiltspeed = tiltspeed + 50.0f;
            }
            else if (MaxHandlingvalue == 11.0f)
            {
                tiltspeed = tiltspeed + 55.0f;
            }
            else if (MaxHandlingvalue == 12.0f)
            {
                tiltspeed = tiltspeed + 60.0f;
            }

            // Example: level 3 stores 415, which Update shows as 415 / 460 ≈ 0.902, rounded to
            // 0.9%.
            PlayerPrefs.SetFloat("handling", tiltspeed);
        }
        else
        {
            //display insufficient
            notEnoughCoinsPanel.SetActive(true);
        }

    }//end of void Upgrade Handling

    /// <summary>
    /// Buys one brake level with the same sequence as the other upgrades. The starting price is
    /// 1900, and each purchase raises it by coinsToIncreaseAfterBrakeUpgrade.
    /// </summary>
    public void UpgradeBraking()
    {

        // Needs more coins than the brake price and a level below 12; otherwise the panel is
        // shown.
        if (coins > BRAKINGINITPRICEC4 && MaxBrakingvalue < maxBrakingVal)
        {
            audioClip.Play();
            // Reloaded from MAXBRAKINGC4 so the increment builds on the saved level.
            MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC4");
            MaxBrakingvalue++;
            SetBrakeUpgradeImages(MaxBrakingvalue);
            // The float price is cut to an int when charged.
            coins = coins - (int)BRAKINGINITPRICEC4;
            CoinsText.text = coins.ToString();
            BRAKINGINITPRICEC4 += coinsToIncreaseAfterBrakeUpgrade;
            BrakePriceText.text = BRAKINGINITPRICEC4.ToString();
            PlayerPrefs.SetFloat("MAXBRAKINGC4", MaxBrakingvalue);
            PlayerPrefs.SetFloat("BRAKINGINITPRICEC4", BRAKINGINITPRICEC4);
            PlayerPrefs.SetInt("COINS", coins);

            // Each step adds 1.5 times its number to the base brake rate of 15. Example: step 4
            // gives 21.
            decelerationBrakeRate = 15;
            if (MaxBrakingvalue == 1.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 1.5f;
            }
            else if (MaxBrakingvalue == 2.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 3.0f;
            }
            else if (MaxBrakingvalue == 3.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 4.5f;
            }
            else if (MaxBrakingvalue == 4.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 6.0f;
            }
            else if (MaxBrakingvalue == 5.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 7.5f;
            }
            else if (MaxBrakingvalue == 6.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 9.0f;
            }
            else if (MaxBrakingvalue == 7.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 10.5f;
            }
            else if (MaxBrakingvalue == 8.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 12.0f;
            }
            else if (MaxBrakingvalue == 9.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 13.5f;
            }
            else if (MaxBrakingvalue == 10.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 15.0f;
            }
            else if (MaxBrakingvalue == 11.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 16.5f;
            }
            else if (MaxBrakingvalue == 12.0f)
            {
                decelerationBrakeRate = decelerationBrakeRate + 18.0f;
            }

            // Example: level 4 stores 21, which Update shows as 21 / 33 ≈ 0.64, rounded to 0.6%.
            PlayerPrefs.SetFloat("braking", decelerationBrakeRate);

        }
        else
        {
            //display insufficient
            notEnoughCoinsPanel.SetActive(true);
        }

    }//end of void Upgrade Braking

    /// <summary>
    /// Buys one nitro level with the same sequence as the other upgrades. The starting price is
    /// 2100, and each purchase raises it by coinsToIncreaseAfterNitroUpgrade.
    /// </summary>
    public void UpgradeNitro()
    {

        // Needs more coins than the nitro price and a level below 12; otherwise the panel is
        // shown.
        if (coins > NITROINITPRICEC4 && MaxNitrovalue < maxNitroVal)
        {
            audioClip.Play();
            // Reloaded from MAXNITROC4 so the increment builds on the saved level.
            MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC4");
            MaxNitrovalue++;
            SetNitroUpgradeImages(MaxNitrovalue);
            // Example: a price of 2100 against 3000 coins leaves 900.
            coins = coins - (int)NITROINITPRICEC4;
            CoinsText.text = coins.ToString();
            NITROINITPRICEC4 += coinsToIncreaseAfterNitroUpgrade;
            NitroPriceText.text = NITROINITPRICEC4.ToString();
            PlayerPrefs.SetFloat("MAXNITROC4", MaxNitrovalue);
            PlayerPrefs.SetFloat("NITROINITPRICEC4", NITROINITPRICEC4);
            PlayerPrefs.SetInt("COINS", coins);

            // Each step adds five times its number to the base nitroRate of 90. Example: step 2
            // gives 100.
            nitroRate = 90;
            if (MaxNitrovalue == 1.0f)
            {
                nitroRate = nitroRate + 5;
            }
            else if (MaxNitrovalue == 2.0f)
            {
                nitroRate = nitroRate + 10;
            }
            else if (MaxNitrovalue == 3.0f)
            {
                nitroRate = nitroRate + 15;
            }
            else if (MaxNitrovalue == 4.0f)
            {
                nitroRate = nitroRate + 20;
            }
            else if (MaxNitrovalue == 5.0f)
            {
                nitroRate = nitroRate + 25;
            }
            else if (MaxNitrovalue == 6.0f)
            {
                nitroRate = nitroRate + 30;
            }
            else if (MaxNitrovalue == 7.0f)
            {
                nitroRate = nitroRate + 35;
            }
            else if (MaxNitrovalue == 8.0f)
            {
                nitroRate = nitroRate + 40;
            }
            else if (MaxNitrovalue == 9.0f)
            {
                nitroRate = nitroRate + 45;
            }
            else if (MaxNitrovalue == 10.0f)
            {
                nitroRate = nitroRate + 50;
            }
            else if (MaxNitrovalue == 11.0f)
            {
                nitroRate = nitroRate + 55;
            }
            else if (MaxNitrovalue == 12.0f)
            {
                nitroRate = nitroRate + 60;
            }

            // Example: level 6 stores 120, which Update shows as 120 / 120 = 1, times 10 is 10,
            // then divided by 10, so the box reads 1%.
            PlayerPrefs.SetFloat("nitro", nitroRate);
        }
        else
        {
            //display insufficient
            notEnoughCoinsPanel.SetActive(true);
        }

    }//end of void Upgrade Nitro


    /// <summary>
    /// Lights the first val images of SpeedImages by matching val against each whole number from 1
    /// to 12. It only switches images on, never off. A value of 0, a negative, a fraction or
    /// anything above 12 matches no branch and changes nothing.
    /// </summary>
    void SetSpeedUpgradeImages(float val)
    {
        if (val == 1.0f)
        {
            // Level 1 lights only the first slot.
            SpeedImages[0].SetActive(true);
        }
        else if (val == 2.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
        }
        else if (val == 3.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
        }
        else if (val == 4.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
        }
        else if (val == 5.0f)
        {
            // Each branch repeats all the activations of the lower branches and adds the next
            // index.
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
        }
        else if (val == 6.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
        }
        else if (val == 7.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
        }
        else if (val == 8.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
            SpeedImages[7].SetActive(true);
        }
        else if (val == 9.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
            SpeedImages[7].SetActive(true);
            SpeedImages[8].SetActive(true);
        }
        else if (val == 10.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
            SpeedImages[7].SetActive(true);
            SpeedImages[8].SetActive(true);
            SpeedImages[9].SetActive(true);
        }
        else if (val == 11.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
            SpeedImages[7].SetActive(true);
            SpeedImages[8].SetActive(true);
            SpeedImages[9].SetActive(true);
            SpeedImages[10].SetActive(true);
        }
        else if (val == 12.0f)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
            SpeedImages[7].SetActive(true);
            SpeedImages[8].SetActive(true);
            SpeedImages[9].SetActive(true);
            SpeedImages[10].SetActive(true);
            // Level 12 reaches index 11, so SpeedImages must hold at least 12 elements or this
            // line throws an IndexOutOfRangeException.
            SpeedImages[11].SetActive(true);
        }
    }//end of void SpeedUpgradeImages

    /// <summary>
    /// Same on-only lighting as SetSpeedUpgradeImages, applied to BrakeImages. Start calls it with
    /// the saved brake level, and UpgradeBraking calls it with the new one.
    /// </summary>
    void SetBrakeUpgradeImages(float val)
    {
        if (val == 1.0f)
        {
            BrakeImages[0].SetActive(true);
        }
        else if (val == 2.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
        }
        else if (val == 3.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
        }
        else if (val == 4.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
        }
        else if (val == 5.0f)
        {
            // Level 5 lights indices 0 to 4.
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
        }
        else if (val == 6.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
        }
        else if (val == 7.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
        }
        else if (val == 8.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
            BrakeImages[7].SetActive(true);
        }
        else if (val == 9.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
            BrakeImages[7].SetActive(true);
            BrakeImages[8].SetActive(true);
        }
        else if (val == 10.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
            BrakeImages[7].SetActive(true);
            BrakeImages[8].SetActive(true);
            BrakeImages[9].SetActive(true);
        }
        else if (val == 11.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
            BrakeImages[7].SetActive(true);
            BrakeImages[8].SetActive(true);
            BrakeImages[9].SetActive(true);
            BrakeImages[10].SetActive(true);
        }
        else if (val == 12.0f)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
            BrakeImages[7].SetActive(true);
            BrakeImages[8].SetActive(true);
            BrakeImages[9].SetActive(true);
            BrakeImages[10].SetActive(true);
            // Index 11 is reached only at level 12, so BrakeImages needs at least 12 elements.
            BrakeImages[11].SetActive(true);
        }
    }//end of void SetBrakeUpgradeImages

    /// <summary>
    /// Same on-only lighting, applied to AccelerationImages. A level outside the whole numbers 1 to
    /// 12 leaves the row untouched.
    /// </summary>
    void SetAccelerationUpgradeImages(float val)
    {
        if (val == 1.0f)
        {
            AccelerationImages[0].SetActive(true);
        }
        else if (val == 2.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
        }
        else if (val == 3.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
        }
        else if (val == 4.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
        }
        else if (val == 5.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
        }
        else if (val == 6.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
        }
        else if (val == 7.0f)
        {
            // Level 7 lights indices 0 to 6.
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
        }
        else if (val == 8.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
            AccelerationImages[7].SetActive(true);
        }
        else if (val == 9.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
            AccelerationImages[7].SetActive(true);
            AccelerationImages[8].SetActive(true);
        }
        else if (val == 10.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
            AccelerationImages[7].SetActive(true);
            AccelerationImages[8].SetActive(true);
            AccelerationImages[9].SetActive(true);
        }
        else if (val == 11.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
            AccelerationImages[7].SetActive(true);
            AccelerationImages[8].SetActive(true);
            AccelerationImages[9].SetActive(true);
            AccelerationImages[10].SetActive(true);
        }
        else if (val == 12.0f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
            AccelerationImages[7].SetActive(true);
            AccelerationImages[8].SetActive(true);
            AccelerationImages[9].SetActive(true);
            AccelerationImages[10].SetActive(true);
            // Index 11 is reached only at level 12, so AccelerationImages needs at least 12
            // elements.
            AccelerationImages[11].SetActive(true);
        }
    }//end of void SetAccelerationUpgradeImages



    /// <summary>
    /// Same on-only lighting, applied to HandlingImages. It is called from Start and from
    /// UpgradeHandling after the level has been incremented.
    /// </summary>
    void SetHandlingUpgradeImages(float val)
    {
        if (val == 1.0f)
        {
            HandlingImages[0].SetActive(true);
        }
        else if (val == 2.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
        }
        else if (val == 3.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
        }
        else if (val == 4.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
        }
        else if (val == 5.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
        }
        else if (val == 6.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
        }
        else if (val == 7.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
        }
        else if (val == 8.0f)
        {
            // Level 8 lights indices 0 to 7.
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
        }
        else if (val == 9.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
            HandlingImages[8].SetActive(true);
        }
        else if (val == 10.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
            HandlingImages[8].SetActive(true);
            HandlingImages[9].SetActive(true);
        }
        else if (val == 11.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
            HandlingImages[8].SetActive(true);
            HandlingImages[9].SetActive(true);
            HandlingImages[10].SetActive(true);
        }
        else if (val == 12.0f)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
            HandlingImages[8].SetActive(true);
            HandlingImages[9].SetActive(true);
            HandlingImages[10].SetActive(true);
            // Index 11 is reached only at level 12, so HandlingImages needs at least 12 elements.
            HandlingImages[11].SetActive(true);
        }
    }//end of void SetHandlingUpgradeImages

    /// <summary>
    /// Same on-only lighting, applied to NitroImages. It is called from Start and from UpgradeNitro
    /// after the level has been incremented.
    /// </summary>
    void SetNitroUpgradeImages(float val)
    {
        if (val == 1.0f)
        {
            NitroImages[0].SetActive(true);
        }
        else if (val == 2.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
        }
        else if (val == 3.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
        }
        else if (val == 4.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
        }
        else if (val == 5.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
        }
        else if (val == 6.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
        }
        else if (val == 7.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
        }
        else if (val == 8.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
            NitroImages[7].SetActive(true);
        }
        else if (val == 9.0f)
        {
            // Level 9 lights indices 0 to 8.
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
            NitroImages[7].SetActive(true);
            NitroImages[8].SetActive(true);
        }
        else if (val == 10.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
            NitroImages[7].SetActive(true);
            NitroImages[8].SetActive(true);
            NitroImages[9].SetActive(true);
        }
        else if (val == 11.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
            NitroImages[7].SetActive(true);
            NitroImages[8].SetActive(true);
            NitroImages[9].SetActive(true);
            NitroImages[10].SetActive(true);
        }
        else if (val == 12.0f)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
            NitroImages[7].SetActive(true);
            NitroImages[8].SetActive(true);
            NitroImages[9].SetActive(true);
            NitroImages[10].SetActive(true);
            // Index 11 is reached only at level 12, so NitroImages needs at least 12 elements.
            NitroImages[11].SetActive(true);
        }
    }//end of void SetNitroUpgradeImages



}// end of class
