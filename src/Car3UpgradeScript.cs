/*
 * Runs a shop where the player spends saved coins to raise one car's speed, acceleration,
 * handling, braking and nitro, each up to twelve levels. Start reads each level, each price and
 * the coin total from PlayerPrefs, turns on the matching number of level images, and fills the
 * price and stat texts. Each public Upgrade method checks the coins and the level cap, charges the
 * current price, raises it, and saves the level, price and coins. It then works out the stat for
 * the new level and writes it to a stat key. Update reads those stat keys every frame to redraw
 * the five readouts, and loads scene 0 on Escape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The level and price keys used here end in C3. The five stat keys written after a purchase
/// (speed, acceleration, handling, braking, nitro) carry no such suffix, and Update reads them by
/// those exact names.
/// </summary>
public class Car3UpgradeScript : MonoBehaviour
{
    /// <summary>
    /// Each array holds the level markers for one stat. The Set methods reach index val - 1 for a
    /// level val, so every array needs twelve entries before its stat can reach level 12. A shorter
    /// array throws IndexOutOfRangeException once the level passes its length.
    /// </summary>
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
    /// Shown whenever a purchase is refused. That covers both too few coins and a stat already at
    /// its cap of 12. Nothing in this class hides it again.
    /// </summary>
    public GameObject notEnoughCoinsPanel;
    /// <summary>
    /// Current upgrade level of each stat, read in Start and raised by one per purchase. It is a
    /// float because it is stored with PlayerPrefs.SetFloat, so the == tests in the Set methods and
    /// the stat tables only match whole numbers from 1 to 12.
    /// </summary>
    private float MaxSpeedvalue;
    private float MaxAccelerationvalue;
    private float MaxHandlingvalue;
    private float MaxBrakingvalue;
    private float MaxNitrovalue;

    /// <summary>
    /// Base stats at level 0. Start assigns the same values again, and each Upgrade method resets
    /// its field to the same literal before adding the level bonus. These initialisers and those
    /// literals have to stay equal for the saved stats to agree.
    /// </summary>
    private float maxSpeed = 240;
    private float accelerationRate = 9;
    private float tiltspeed = 350;
    private float decelerationBrakeRate = 8;
    private float nitroRate = 60;

    [Header("Price of Upgrade Settings")]
    public Text MaxSpeedPriceText;
    public Text AccelerationPriceText;
    public Text HandlingPriceText;
    public Text BrakePriceText;
    public Text NitroPriceText;

    [Header("Increasing Coins After Upgrade Settings")]
    public float coinsToIncreaseAfterMaxSpeedUpgrade;
    public float coinsToIncreaseAfterAccelerationUpgrade;
    public float coinsToIncreaseAfterHandlingUpgrade;
    public float coinsToIncreaseAfterBrakeUpgrade;
    public float coinsToIncreaseAfterNitroUpgrade;

    [Header("Coins of Player")]
    public Text CoinsText;
    /// <summary>
    /// Coin balance, loaded from the int key COINS in Start. Every successful purchase subtracts
    /// the price from it and writes the result straight back to COINS.
    /// </summary>
    private int coins;

    /// <summary>
    /// Price of the next level of each stat. Being static, these are shared by all instances and
    /// survive a scene load, but Start overwrites all five on each visit. A visit therefore always
    /// begins from the saved price or the default, never from a leftover value.
    /// </summary>
    private static float MAXSPEEDINITPRICEC3;
    private static float ACCELERATIONINITPRICEC3;
    private static float HandlingInitPriceC3;
    private static float BRAKINGINITPRICEC3;
    private static float NITROINITPRICEC3;

    /// <summary>
    /// Level cap of each stat. A purchase needs the current level to be below it, so 12 is the
    /// highest level reachable. That matches the twelve branches in each stat table and in each Set
    /// method.
    /// </summary>
    private float maxSpeedVal;
    private float maxAccelVal;
    private float maxHandlingVal;
    private float maxBrakingVal;
    private float maxNitroVal;

    /// <summary>
    /// Played at the start of each successful purchase, before any level, coin or price changes.
    /// </summary>
    public AudioSource audioClip;

    /// <summary>
    /// Stat readouts. Start fills them from the keys MS3, MA3, MH3, MB3 and MN3, and Update
    /// rewrites all five every frame from the keys speed, acceleration, handling, braking and
    /// nitro.
    /// </summary>
    public Text speedBoxText;
    public Text accelerationBoxText;
    public Text handlingBoxText;
    public Text brakingBoxText;
    public Text nitroBoxText;

    /// <summary>
    /// Restores the screen from PlayerPrefs in this order: levels and their images, then prices,
    /// coins, caps and the stat readouts. GetFloat and GetInt return 0 for a key that was never
    /// saved. A first visit therefore starts every stat at level 0 with no images switched on and
    /// every price at its default.
    /// </summary>
    void Start()
    {
        // Sets the base stats to the same values as their initialisers. Each Upgrade method resets
        // its own stat again before computing the new value.
        maxSpeed = 240;
        accelerationRate = 9;
        tiltspeed = 350;
        decelerationBrakeRate = 8;
        nitroRate = 60;

        // A level of 0, as on a first visit, matches no branch in the Set method and turns nothing
        // on. Images that are already active in the scene keep their state.
        MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC3");
        SetSpeedUpgradeImages(MaxSpeedvalue);


        MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC3");
        SetAccelerationUpgradeImages(MaxAccelerationvalue);


        MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC3");
        SetHandlingUpgradeImages(MaxHandlingvalue);


        MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC3");
        SetBrakeUpgradeImages(MaxBrakingvalue);

        MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC3");
        SetNitroUpgradeImages(MaxNitrovalue);




        // Logs the static price before this Start assigns it. That is the value left by an earlier
        // load of the scene, or 0 in a fresh run.
        Debug.Log("before set" + MAXSPEEDINITPRICEC3);
        // A saved price of 0 or less, which includes a missing key, means the speed price has not
        // been set yet, so the default of 1400 is used. Otherwise the saved price is restored.
        if (PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC3") <= 0)
        {
            MAXSPEEDINITPRICEC3 = 1400f;
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC3.ToString();
        }
        else
        {
            // The saved price is written to the label first and then parsed back into the static
            // field, so the field and the label start out equal.
            MaxSpeedPriceText.text = PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC3").ToString();

            // Logged before the parse, so this still shows the static value from before this
            // Start.
            Debug.Log("after ppfs set" + MAXSPEEDINITPRICEC3); 
            MAXSPEEDINITPRICEC3 = float.Parse(MaxSpeedPriceText.text);

            Debug.Log("after text set" + MAXSPEEDINITPRICEC3);
        }

        // Same rule as for speed, with a default of 1200 when the saved acceleration price is 0 or
        // less.
        if (PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC3") <= 0)
        {
            ACCELERATIONINITPRICEC3 = 1200f;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC3.ToString();
        }
        else
        {
            AccelerationPriceText.text = PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC3").ToString();

            Debug.Log("after ppfs set" + ACCELERATIONINITPRICEC3);
            ACCELERATIONINITPRICEC3 = float.Parse(AccelerationPriceText.text);

            Debug.Log("after text set" + ACCELERATIONINITPRICEC3);
        }
        // The handling price key is spelled HandlingInitPriceC3, in mixed case unlike the other
        // four. UpgradeHandling writes the same spelling, and the two must stay identical for the
        // price to carry over between visits. The default here is 1600.
        if (PlayerPrefs.GetFloat("HandlingInitPriceC3") <= 0)
        {
            HandlingInitPriceC3 = 1600f;
            HandlingPriceText.text = HandlingInitPriceC3.ToString();
        }
        else
        {
            HandlingPriceText.text = PlayerPrefs.GetFloat("HandlingInitPriceC3").ToString();
            HandlingInitPriceC3 = float.Parse(HandlingPriceText.text);
        }
        // Braking price: the default is 1700 when the saved value is 0 or less, otherwise the
        // saved price is restored.
        if (PlayerPrefs.GetFloat("BRAKINGINITPRICEC3") <= 0)
        {
            BRAKINGINITPRICEC3 = 1700f;
            BrakePriceText.text = BRAKINGINITPRICEC3.ToString();
        }
        else
        {
            BrakePriceText.text = PlayerPrefs.GetFloat("BRAKINGINITPRICEC3").ToString();
            BRAKINGINITPRICEC3 = float.Parse(BrakePriceText.text);
        }
        // Nitro price: the default is 1900 when the saved value is 0 or less, otherwise the saved
        // price is restored.
        if (PlayerPrefs.GetFloat("NITROINITPRICEC3") <= 0)
        {
            NITROINITPRICEC3 = 1900f;
            NitroPriceText.text = NITROINITPRICEC3.ToString();
        }
        else
        {
            NitroPriceText.text = PlayerPrefs.GetFloat("NITROINITPRICEC3").ToString();
            NITROINITPRICEC3 = float.Parse(NitroPriceText.text);
        }

        // Coins are an int read with GetInt, while prices are floats. Each purchase compares the
        // two directly and truncates the price to int before subtracting it.
        coins = PlayerPrefs.GetInt("COINS");
        CoinsText.text = coins.ToString();

        // Every cap is 12. Raising one above 12 would let a level pass the last branch of its Set
        // method and of its stat table. That level would then turn on no new image and save the
        // stat at its base value.
        maxSpeedVal = 12;
        maxAccelVal = 12;
        maxHandlingVal = 12;
        maxBrakingVal = 12;
        maxNitroVal = 12;

        // These five keys are read here and written nowhere in this class. A missing key reads as
        // 0, which selects the fallback texts below.
        float speedVal = PlayerPrefs.GetFloat("MS3");
        float accelerationVal = PlayerPrefs.GetFloat("MA3");
        float handlingVal = PlayerPrefs.GetFloat("MH3");
        float brakeVal = PlayerPrefs.GetFloat("MB3");
        float nitroVal = PlayerPrefs.GetFloat("MN3");

        // Each readout first receives the plain number, which the branches that follow then
        // replace with the formatted text.
        speedBoxText.text = speedVal.ToString();
        accelerationBoxText.text = accelerationVal.ToString();
        handlingBoxText.text = handlingVal.ToString();
        brakingBoxText.text = brakeVal.ToString();
        nitroBoxText.text = nitroVal.ToString();

        // A speed of 0 or less shows the base of 240KMH. Any other value is shown exactly as
        // stored, with KMH appended and no rounding.
        if (speedVal <= 0)
        {
            speedBoxText.text = "240KMH";
        }
        else
        {
            speedBoxText.text = speedVal + "KMH";
        }

        // Any value of 0 or less shows 0%. Positive values are divided by a fixed number and
        // rounded to one decimal by multiplying by 10, rounding and dividing by 10.
        if (accelerationVal <= 0)
        {
            accelerationBoxText.text = "0%";
        }
        else
        {
            // Acceleration is divided by 7. For example, 10.5 gives 1.5, which becomes 15, rounds
            // to 15 and divides back to 1.5, so the text reads 1.5%.
            accelerationBoxText.text = Mathf.Round(accelerationVal / 7 * 10) / 10 + "%";
        }
        if (handlingVal <= 0)
        {
            handlingBoxText.text = "0%";
        }
        else
        {
            // Handling is divided by 310. For example, 360 gives 1.161, which becomes 11.61,
            // rounds to 12 and reads 1.2%.
            handlingBoxText.text = Mathf.Round(handlingVal / 310 * 10) / 10 + "%";
        }
        if (brakeVal <= 0)
        {
            brakingBoxText.text = "0%";
        }
        else
        {
            // Braking is divided by 8. For example, 11 gives 1.375, which becomes 13.75, rounds to
            // 14 and reads 1.4%.
            brakingBoxText.text = Mathf.Round(brakeVal / 8 * 10) / 10 + "%";
        }
        if (nitroVal <= 0)
        {
            nitroBoxText.text = "0%";
        }
        else
        {
            // Nitro is divided by 30. For example, 70 gives 2.333, which becomes 23.33, rounds to
            // 23 and reads 2.3%.
            nitroBoxText.text = Mathf.Round(nitroVal / 30 * 10) / 10 + "%";
        }
    }


    /// <summary>
    /// Runs every frame. Because the readouts are rebuilt here from the stat keys the Upgrade
    /// methods write, a purchase shows up in the readouts on the next frame with no separate
    /// refresh call. The divisors used here are 15, 410, 18 and 90, not the 7, 310, 8 and 30 used
    /// in Start.
    /// </summary>
    void Update()
    {
        // Loads the scene at build index 0. Nothing is saved at this point, because each purchase
        // has already written its level, price and coins when it happened.
        if (Input.GetKeyDown(KeyCode.Escape))
            SceneManager.LoadScene(0);

        // A speed of 0 or less shows the base of 240KMH. Otherwise the format "f0" prints no
        // decimals, so a saved 255 shows as 255KMH.
        if (PlayerPrefs.GetFloat("speed") <= 0)
        {
            speedBoxText.text = "240KMH";
        }
        else
        {
            speedBoxText.text = PlayerPrefs.GetFloat("speed").ToString("f0") + "KMH";

        }
        // Acceleration is divided by 15 and rounded to one decimal. For example, 10 gives 0.667,
        // which becomes 6.67, rounds to 7 and reads 0.7%.
        if (PlayerPrefs.GetFloat("acceleration") <= 0)
        {
            accelerationBoxText.text = "0%";
        }
        else
        {
            accelerationBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("acceleration") / 15 * 10) / 10 + "%";
        }
        // Handling is divided by 410. For example, a tiltspeed of 360 gives 0.878, which becomes
        // 8.78, rounds to 9 and reads 0.9%.
        if (PlayerPrefs.GetFloat("handling") <= 0)
        {
            handlingBoxText.text = "0%";
        }
        else
        {
            handlingBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("handling") / 410 * 10) / 10 + "%";
        }
        // Braking is divided by 18. For example, 11 gives 0.611, which becomes 6.11, rounds to 6
        // and reads 0.6%.
        if (PlayerPrefs.GetFloat("braking") <= 0)
        {
            brakingBoxText.text = "0%";
        }
        else
        {
            brakingBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("braking") / 18 * 10) / 10 + "%";
        }
        // Nitro is divided by 90. For example, 70 gives 0.778, which becomes 7.78, rounds to 8 and
        // reads 0.8%.
        if (PlayerPrefs.GetFloat("nitro") <= 0)
        {
            nitroBoxText.text = "0%";
        }
        else
        {
            nitroBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("nitro") / 90 * 10) / 10 + "%";
        }
    }


    /// <summary>
    /// Buys one speed level. Coins must be strictly greater than the price: with a price of 1400, a
    /// balance of 1400 is refused and 1401 passes. For example, 2000 coins, a price of 1400 and an
    /// increment of 200 leave 600 coins, a next price of 1600 and level 1, and save a speed of
    /// 247.5.
    /// </summary>
    public void UpgradeMaxSpeed()
    {
        // The cap is checked against the level held in memory, but the increment below starts from
        // the saved level. The two agree as long as nothing else changes MAXSPEEDC3 while this
        // screen is open.
        if (coins > MAXSPEEDINITPRICEC3 && MaxSpeedvalue < maxSpeedVal)
        {
            audioClip.Play();
            // Re-reads the level so that the increment builds on the value last saved.
            MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC3");
            MaxSpeedvalue++;
            // Turns on the images up to the new level. Images for earlier levels are already on
            // and are left as they are.
            SetSpeedUpgradeImages(MaxSpeedvalue);

            // The cast truncates the price, so a fractional price such as 1450.5 costs 1450 coins.
            coins -= (int)MAXSPEEDINITPRICEC3;
            CoinsText.text = coins.ToString();

            // The next price is the current price plus the Inspector increment. It is shown at
            // once and saved below, so the next visit resumes from it.
            MAXSPEEDINITPRICEC3 = MAXSPEEDINITPRICEC3 + coinsToIncreaseAfterMaxSpeedUpgrade;
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC3.ToString();

            // Level, price and coins are each written to PlayerPrefs as soon as they change.
            // PlayerPrefs.Save is not called here, so when the values reach disk is left to Unity.
            PlayerPrefs.SetFloat("MAXSPEEDC3", MaxSpeedvalue);
            PlayerPrefs.SetFloat("MAXSPEEDINITPRICEC3", MAXSPEEDINITPRICEC3);

            // Coins are saved as an int under COINS, the same key Start reads.
            PlayerPrefs.SetInt("COINS", coins);

            // Level n adds 7.5 × n to the base of 240, so level 2 gives 240 + 15 = 255 whether
            // level 1 was bought in this visit or an earlier one.
            maxSpeed = 240;
            // Only one branch can match. A level of 0 or above 12 matches none and leaves maxSpeed
            // at 240.
            if (MaxSpeedvalue == 1)
            {
                maxSpeed = maxSpeed + 7.5f;
            }
            if (MaxSpeedvalue == 2)
            {
                maxSpeed = maxSpeed + 15;
            }
            if (MaxSpeedvalue == 3)
            {
                maxSpeed = maxSpeed + 22.5f;
            }
            if (MaxSpeedvalue == 4)
            {
                maxSpeed = maxSpeed + 30;
            }
            if (MaxSpeedvalue == 5)
            {
                maxSpeed = maxSpeed + 37.5f;
            }
            if (MaxSpeedvalue == 6)
            {
                maxSpeed = maxSpeed + 45;
            }
            if (MaxSpeedvalue == 7)
            {
                maxSpeed = maxSpeed + 52.5f;
            }
            if (MaxSpeedvalue == 8)
            {
                maxSpeed = maxSpeed + 60;
            }
            if (MaxSpeedvalue == 9)
            {
                maxSpeed = maxSpeed + 67.5f;
            }
            if (MaxSpeedvalue == 10)
            {
                maxSpeed = maxSpeed + 75;
            }
            if (MaxSpeedvalue == 11)
            {
                maxSpeed = maxSpeed + 82.5f;
            }
            if (MaxSpeedvalue == 12)
            {
                maxSpeed = maxSpeed + 90;
            }
            // The stat for the new level is saved to "speed". Update reads it for the readout.
            PlayerPrefs.SetFloat("speed", maxSpeed);
        }
        else
        {
            // This path is taken both when coins are too few and when speed is already at level
            // 12. No coins, prices or saved keys change here.
            notEnoughCoinsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Buys one acceleration level, following the same steps as UpgradeMaxSpeed with its own price,
    /// increment and level key MAXACCELERATIONC3. For example, reaching level 3 saves 9 + 1.5 =
    /// 10.5 under the acceleration key.
    /// </summary>
    public void UpgradeAcceleration()
    {
        // Coins must exceed the acceleration price, and the level must still be below 12.
        if (coins > ACCELERATIONINITPRICEC3 && MaxAccelerationvalue < maxAccelVal)
        {
            audioClip.Play();
            // Re-reads the saved level so the increment builds on it.
            MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC3");
            MaxAccelerationvalue++;
            SetAccelerationUpgradeImages(MaxAccelerationvalue);

            // The cast truncates the price to a whole number of coins before it is subtracted.
            coins -= (int)ACCELERATIONINITPRICEC3;
            CoinsText.text = coins.ToString();
            ACCELERATIONINITPRICEC3 = ACCELERATIONINITPRICEC3 + coinsToIncreaseAfterAccelerationUpgrade;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC3.ToString();

            PlayerPrefs.SetFloat("MAXACCELERATIONC3", MaxAccelerationvalue);
            // The price written back is the raised price of the next level.
            PlayerPrefs.SetFloat("ACCELERATIONINITPRICEC3", ACCELERATIONINITPRICEC3);

            PlayerPrefs.SetInt("COINS", coins);

            // Level n adds 0.5 × n to the base 9, so level 2 gives 9 + 1 = 10.
            accelerationRate = 9;
            if (MaxAccelerationvalue == 1)
            {
                accelerationRate = accelerationRate + 0.5f;
            }
            if (MaxAccelerationvalue == 2)
            {
                accelerationRate = accelerationRate + 1;
            }
            if (MaxAccelerationvalue == 3)
            {
                accelerationRate = accelerationRate + 1.5f;
            }
            if (MaxAccelerationvalue == 4)
            {
                accelerationRate = accelerationRate + 2;
            }
            if (MaxAccelerationvalue == 5)
            {
                accelerationRate = accelerationRate + 2.5f;
            }
            if (MaxAccelerationvalue == 6)
            {
                accelerationRate = accelerationRate + 3;
            }
            if (MaxAccelerationvalue == 7)
            {
                accelerationRate = accelerationRate + 3.5f;
            }
            if (MaxAccelerationvalue == 8)
            {
                accelerationRate = accelerationRate + 4;
            }
            if (MaxAccelerationvalue == 9)
            {
                accelerationRate = accelerationRate + 4.5f;
            }
            if (MaxAccelerationvalue == 10)
            {
                accelerationRate = accelerationRate + 5;
            }
            if (MaxAccelerationvalue == 11)
            {
                accelerationRate = accelerationRate + 5.5f;
            }
            if (MaxAccelerationvalue == 12)
            {
                // Level 12 gives the top rate of 15. That equals the divisor Update uses, so fully
                // upgraded acceleration reads 15 / 15 = 1, which becomes 10, rounds to 10 and
                // reads 1%.
                accelerationRate = accelerationRate + 6;
            }
            // Saved under the acceleration key with no suffix, which Update reads every frame.
            PlayerPrefs.SetFloat("acceleration", accelerationRate);
        }
        else
        {
            // Refusal path: nothing is charged or saved.
            notEnoughCoinsPanel.SetActive(true);
        }

    }
    /// <summary>
    /// Buys one handling level, following the same steps, keyed MAXHANDLINGC3 for the level and
    /// HandlingInitPriceC3 for the price. For example, reaching level 4 saves a tiltspeed of 350 +
    /// 20 = 370.
    /// </summary>
    public void UpgradeHandling()
    {
        // The purchase needs coins strictly above the handling price and a handling level below
        // 12.
        if (coins > HandlingInitPriceC3 && MaxHandlingvalue < maxHandlingVal)
        {
            audioClip.Play();
            MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC3");
            MaxHandlingvalue++;
            SetHandlingUpgradeImages(MaxHandlingvalue);
            // The price is truncated to int before the coins are reduced.
            coins -= (int)HandlingInitPriceC3;
            CoinsText.text = coins.ToString();
            HandlingInitPriceC3 = HandlingInitPriceC3 + coinsToIncreaseAfterHandlingUpgrade;
            HandlingPriceText.text = HandlingInitPriceC3.ToString();

            PlayerPrefs.SetFloat("MAXHANDLINGC3", MaxHandlingvalue);
            // Saved under the mixed-case key that Start reads back on the next visit.
            PlayerPrefs.SetFloat("HandlingInitPriceC3", HandlingInitPriceC3);

            PlayerPrefs.SetInt("COINS", coins);

            // Level n adds 5 × n to the base tiltspeed of 350, so level 1 gives 355 and level 2
            // gives 360.
            tiltspeed = 350;
            if (MaxHandlingvalue == 1)
            {
                tiltspeed = tiltspeed + 5;
            }
            if (MaxHandlingvalue == 2)
            {
                tiltspeed = tiltspeed + 10;
            }
            if (MaxHandlingvalue == 3)
            {
                tiltspeed = tiltspeed + 15;
            }
            if (MaxHandlingvalue == 4)
            {
                tiltspeed = tiltspeed + 20;
            }
            if (MaxHandlingvalue == 5)
            {
                tiltspeed = tiltspeed + 25;
            }
            if (MaxHandlingvalue == 6)
            {
                tiltspeed = tiltspeed + 30;
            }
            if (MaxHandlingvalue == 7)
            {
                tiltspeed = tiltspeed + 35;
            }
            if (MaxHandlingvalue == 8)
            {
                tiltspeed = tiltspeed + 40;
            }
            if (MaxHandlingvalue == 9)
            {
                tiltspeed = tiltspeed + 45;
            }
            if (MaxHandlingvalue == 10)
            {
                tiltspeed = tiltspeed + 50;
            }
            if (MaxHandlingvalue == 11)
            {
                tiltspeed = tiltspeed + 55;
            }
            if (MaxHandlingvalue == 12)
            {
                // Level 12 gives 410. That equals Update's divisor for handling, so a fully
                // upgraded handling stat reads 1%.
                tiltspeed = tiltspeed + 60;
            }
            // Saved under the handling key, which Update divides by 410 for the readout.
            PlayerPrefs.SetFloat("handling", tiltspeed);
        }
        else
        {
            // Refused for too few coins or for handling already at level 12. Nothing is charged or
            // saved.
            notEnoughCoinsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Buys one braking level, following the same steps, keyed MAXBRAKINGC3 and BRAKINGINITPRICEC3
    /// and saving the stat under braking. The table below saves 13 at level 4 and 11 at level 5,
    /// and both levels 10 and 11 save 13.5.
    /// </summary>
    public void UpgradeBraking()
    {
        // The purchase needs coins strictly above the braking price and a braking level below 12.
        if (coins > BRAKINGINITPRICEC3 && MaxBrakingvalue < maxBrakingVal)
        {
            audioClip.Play();
            MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC3");
            MaxBrakingvalue++;
            SetBrakeUpgradeImages(MaxBrakingvalue);
            // The charge is the whole-number part of the braking price.
            coins -= (int)BRAKINGINITPRICEC3;
            CoinsText.text = coins.ToString();
            BRAKINGINITPRICEC3 = BRAKINGINITPRICEC3 + coinsToIncreaseAfterBrakeUpgrade;
            BrakePriceText.text = BRAKINGINITPRICEC3.ToString();

            PlayerPrefs.SetFloat("MAXBRAKINGC3", MaxBrakingvalue);
            PlayerPrefs.SetFloat("BRAKINGINITPRICEC3", BRAKINGINITPRICEC3);

            PlayerPrefs.SetInt("COINS", coins);

            // Steps are not one linear rule. Levels 1–4 add 2, 3, 4, 5; level 5 adds 3; then it
            // rises by 0.5 per level to 5.5 at levels 10 and 11, and 6 at level 12, each added to
            // the base of 8. For example, level 2 gives 8 + 3 = 11.
            decelerationBrakeRate = 8;
            if (MaxBrakingvalue == 1)
            {
                decelerationBrakeRate = decelerationBrakeRate + 2;
            }
            if (MaxBrakingvalue == 2)
            {
                decelerationBrakeRate = decelerationBrakeRate + 3;
            }
            if (MaxBrakingvalue == 3)
            {
                decelerationBrakeRate = decelerationBrakeRate + 4;
            }
            if (MaxBrakingvalue == 4)
            {
                decelerationBrakeRate = decelerationBrakeRate + 5;
            }
            if (MaxBrakingvalue == 5)
            {
                decelerationBrakeRate = decelerationBrakeRate + 3;
            }
            if (MaxBrakingvalue == 6)
            {
                decelerationBrakeRate = decelerationBrakeRate + 3.5f;
            }
            if (MaxBrakingvalue == 7)
            {
                decelerationBrakeRate = decelerationBrakeRate + 4;
            }
            if (MaxBrakingvalue == 8)
            {
                decelerationBrakeRate = decelerationBrakeRate + 4.5f;
            }
            if (MaxBrakingvalue == 9)
            {
                decelerationBrakeRate = decelerationBrakeRate + 5;
            }
            if (MaxBrakingvalue == 10)
            {
                decelerationBrakeRate = decelerationBrakeRate + 5.5f;
            }
            if (MaxBrakingvalue == 11)
            {
                decelerationBrakeRate = decelerationBrakeRate + 5.5f;
            }
            if (MaxBrakingvalue == 12)
            {
                // Level 12 saves 14. Update shows that as 14 / 18 = 0.778, which becomes 7.78,
                // rounds to 8 and reads 0.8%.
                decelerationBrakeRate = decelerationBrakeRate + 6;
            }
            // Saved under the braking key, which Update reads every frame.
            PlayerPrefs.SetFloat("braking", decelerationBrakeRate);
        }
        else
        {
            // Refused for too few coins or for braking already at level 12. Nothing is charged or
            // saved.
            notEnoughCoinsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Buys one nitro level, following the same steps, keyed MAXNITROC3 and NITROINITPRICEC3 and
    /// saving the stat under nitro.
    /// </summary>
    public void UpgradeNitro()
    {
        // The purchase needs coins strictly above the nitro price and a nitro level below 12.
        if (coins > NITROINITPRICEC3 && MaxNitrovalue < maxNitroVal)
        {
            audioClip.Play();
            MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC3");
            MaxNitrovalue++;
            SetNitroUpgradeImages(MaxNitrovalue);
            // The charge is the whole-number part of the nitro price.
            coins -= (int)NITROINITPRICEC3;
            CoinsText.text = coins.ToString();
            NITROINITPRICEC3 = NITROINITPRICEC3 + coinsToIncreaseAfterNitroUpgrade;
            NitroPriceText.text = NITROINITPRICEC3.ToString();

            PlayerPrefs.SetFloat("MAXNITROC3", MaxNitrovalue);
            PlayerPrefs.SetFloat("NITROINITPRICEC3", NITROINITPRICEC3);

            PlayerPrefs.SetInt("COINS", coins);

            // Level n adds 5 × n to the base nitroRate of 60, so level 2 gives 60 + 10 = 70.
            nitroRate = 60;
            if (MaxNitrovalue == 1)
            {
                nitroRate = nitroRate + 5;

            }
            if (MaxNitrovalue == 2)
            {
                nitroRate = nitroRate + 10;
            }
            if (MaxNitrovalue == 3)
            {
                nitroRate = nitroRate + 15;
            }
            if (MaxNitrovalue == 4)
            {
                nitroRate = nitroRate + 20;
            }
            if (MaxNitrovalue == 5)
            {
                nitroRate = nitroRate + 25;
            }
            if (MaxNitrovalue == 6)
            {
                nitroRate = nitroRate + 30;
            }
            if (MaxNitrovalue == 7)
            {
                nitroRate = nitroRate + 35;
            }
            if (MaxNitrovalue == 8)
            {
                nitroRate = nitroRate + 40;
            }
            if (MaxNitrovalue == 9)
            {
                nitroRate = nitroRate + 45;
            }
            if (MaxNitrovalue == 10)
            {
                nitroRate = nitroRate + 50;
            }
            if (MaxNitrovalue == 11)
            {
                nitroRate = nitroRate + 55;
            }
            // Level 12 saves 120. Update shows that as 120 / 90 = 1.333, which becomes 13.33,
            // rounds to 13 and reads 1.3%.
            if (MaxNitrovalue == 12)
            {
                nitroRate = nitroRate + 60;
            }
            // Saved under the nitro key, which Update divides by 90.
            PlayerPrefs.SetFloat("nitro", nitroRate);
        }
        else
        {
            // Refused for too few coins or for nitro already at level 12. Nothing is charged or
            // saved.
            notEnoughCoinsPanel.SetActive(true);
        }

    }

    /// <summary>
    /// Turns on the first val speed images for a whole val from 1 to 12; for example, 3 activates
    /// indices 0, 1 and 2. It only activates and never hides, so images that are already on stay
    /// on. A val of 0, a fractional value or anything above 12 changes nothing. Start calls it with
    /// the saved level and each purchase calls it with the new level.
    /// </summary>
    private void SetSpeedUpgradeImages(float val)
    {
        if (val == 1)
        {
            SpeedImages[0].SetActive(true);
        }
        else if (val == 2)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
        }
        else if (val == 3)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
        }
        else if (val == 4)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
        }
        else if (val == 5)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
        }
        else if (val == 6)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
        }
        else if (val == 7)
        {
            SpeedImages[0].SetActive(true);
            SpeedImages[1].SetActive(true);
            SpeedImages[2].SetActive(true);
            SpeedImages[3].SetActive(true);
            SpeedImages[4].SetActive(true);
            SpeedImages[5].SetActive(true);
            SpeedImages[6].SetActive(true);
        }
        else if (val == 8)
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
        else if (val == 9)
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
        else if (val == 10)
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
        else if (val == 11)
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
        else if (val == 12)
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
            SpeedImages[11].SetActive(true);
        }
    }

    /// <summary>
    /// Turns on the first val brake images using the same cumulative pattern. BrakeImages must hold
    /// at least val entries, or an IndexOutOfRangeException stops the rest of the caller's work.
    /// </summary>
    private void SetBrakeUpgradeImages(float val)
    {
        if (val == 1)
        {
            BrakeImages[0].SetActive(true);
        }
        else if (val == 2)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
        }
        else if (val == 3)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
        }
        else if (val == 4)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
        }
        else if (val == 5)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
        }
        else if (val == 6)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
        }
        else if (val == 7)
        {
            BrakeImages[0].SetActive(true);
            BrakeImages[1].SetActive(true);
            BrakeImages[2].SetActive(true);
            BrakeImages[3].SetActive(true);
            BrakeImages[4].SetActive(true);
            BrakeImages[5].SetActive(true);
            BrakeImages[6].SetActive(true);
        }
        else if (val == 8)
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
        else if (val == 9)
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
        else if (val == 10)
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
        else if (val == 11)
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
        else if (val == 12)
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
            BrakeImages[11].SetActive(true);
        }
    }

    /// <summary>
    /// Turns on the first val acceleration images for a whole val from 1 to 12. Other values do
    /// nothing, and no image is ever turned off here.
    /// </summary>
    private void SetAccelerationUpgradeImages(float val)
    {
        if (val == 1)
        {
            AccelerationImages[0].SetActive(true);
        }
        else if (val == 2)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
        }
        else if (val == 3)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
        }
        else if (val == 4)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
        }
        else if (val == 5)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
        }
        else if (val == 6)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
        }
        else if (val == 7)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);
        }
        else if (val == 8)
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
        else if (val == 9)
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
        else if (val == 10)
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
        else if (val == 11)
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
        else if (val == 12)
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
            AccelerationImages[11].SetActive(true);
        }
    }

    /// <summary>
    /// Turns on the first val handling images for a whole val from 1 to 12. Calling it again with
    /// the same level just sets the same images active again.
    /// </summary>
    private void SetHandlingUpgradeImages(float val)
    {
        if (val == 1)
        {
            HandlingImages[0].SetActive(true);
        }
        else if (val == 2)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
        }
        else if (val == 3)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
        }
        else if (val == 4)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
        }
        else if (val == 5)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
        }
        else if (val == 6)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
        }
        else if (val == 7)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
        }
        else if (val == 8)
        {
            HandlingImages[0].SetActive(true);
            HandlingImages[1].SetActive(true);
            HandlingImages[2].SetActive(true);
            HandlingImages[3].SetActive(true);
            HandlingImages[4].SetActive(true);
            HandlingImages[5].SetActive(true);
            HandlingImages[6].SetActive(true);
            HandlingImages[7].SetActive(true);
        }
        else if (val == 9)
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
        else if (val == 10)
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
        else if (val == 11)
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
        else if (val == 12)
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
            HandlingImages[11].SetActive(true);
        }
    }

    /// <summary>
    /// Turns on the first val nitro images using the same cumulative pattern. Both Start and
    /// UpgradeNitro rely on it to keep the markers in step with the saved level.
    /// </summary>
    private void SetNitroUpgradeImages(float val)
    {
        // A level of 1 lights only the first marker. Each later branch repeats the lower indices,
        // so the result depends on val alone and not on what was already on.
        if (val == 1)
        {
            NitroImages[0].SetActive(true);
        }
        else if (val == 2)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
        }
        else if (val == 3)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
        }
        else if (val == 4)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
        }
        else if (val == 5)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
        }
        else if (val == 6)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
        }
        else if (val == 7)
        {
            NitroImages[0].SetActive(true);
            NitroImages[1].SetActive(true);
            NitroImages[2].SetActive(true);
            NitroImages[3].SetActive(true);
            NitroImages[4].SetActive(true);
            NitroImages[5].SetActive(true);
            NitroImages[6].SetActive(true);
        }
        else if (val == 8)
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
        else if (val == 9)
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
        }
        else if (val == 10)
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
        else if (val == 11)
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
        else if (val == 12)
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
            NitroImages[11].SetActive(true);
        }
    }
}
