/*
 * Runs the upgrade shop for one car, where five stats (speed, acceleration, handling, braking and
 * nitro) each have a level from 0 to 12, a price for the next level and a row of level images, all
 * kept in PlayerPrefs between sessions. Start loads levels, prices and coins, switches on the
 * images for the stored levels and fills the price and coin texts. Start must run before any
 * purchase, because it also sets the level caps to 12. Each public Upgrade method checks coins and
 * cap, raises one level, charges the price, raises the next price, saves everything and writes the
 * resulting stat value under a lowercase key. Update reads those lowercase keys every frame to
 * fill the stat boxes, and Escape loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All lasting state lives in PlayerPrefs, and the instance fields act as a cache of it, filled in
/// Start. The Upgrade methods reload a level from PlayerPrefs before raising it, and Update reads
/// the stats straight from PlayerPrefs, so PlayerPrefs is treated as the source of truth.
/// </summary>
public class Car1UpgradeScript : MonoBehaviour
{
    /// <summary>
    /// The five image arrays are filled in the Inspector. Each Set...Images method indexes up to 11
    /// when a level reaches 12, so every array needs at least twelve entries in level order, index
    /// 0 for the first level.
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
    /// Activated by every Upgrade method whenever its purchase is refused. That covers both too few
    /// coins and a stat already at its cap. Nothing in this class hides the panel again.
    /// </summary>
    public GameObject notEnoughCoinsPanel;

    /// <summary>
    /// Current level of each stat, read from the MAX...C1 keys in Start. GetFloat returns 0 for a
    /// key that was never written, so a new player starts at level 0. The Upgrade methods compare
    /// these cached values with the caps before reloading them from PlayerPrefs.
    /// </summary>
    private float MaxSpeedvalue;
    private float MaxAccelerationvalue;
    private float MaxHandlingvalue;
    private float MaxBrakingvalue;
    private float MaxNitrovalue;

    [Header("Price of Upgrade Settings")]
    public Text MaxSpeedPriceText;
    public Text AccelerationPriceText;
    public Text HandlingPriceText;
    public Text BrakePriceText;
    public Text NitroPriceText;

    [Header("Increasing Coins After Upgrade Settings")]
    public float coinsToIncreaseAfterMaxSpeedUpgrade ;
    public float coinsToIncreaseAfterAccelerationUpgrade ;
    public float coinsToIncreaseAfterHandlingUpgrade ;
    public float coinsToIncreaseAfterBrakeUpgrade ;
    public float coinsToIncreaseAfterNitroUpgrade ;

    [Header("Coins of Player")]
    public Text CoinsText;
    /// <summary>
    /// Coin balance, loaded from the COINS key in Start and written back after every accepted
    /// purchase. Prices are floats and are cast to int when charged, so a fractional part of a
    /// price is not deducted. For example, a price of 1000.5 would take 1000 coins.
    /// </summary>
    int  coins;

    /// <summary>
    /// Prices of the next level of each stat. Being static, they are shared by every instance and
    /// keep their value when the scene reloads. Start overwrites each one from PlayerPrefs or from
    /// its default, so a purchase made after Start always sees the current stored price.
    /// </summary>
    static float MAXSPEEDINITPRICEC1;
    static float ACCELERATIONINITPRICEC1;
    static float  HandlingInitPriceC1;
    static float BRAKINGINITPRICEC1;
    static float NITROINITPRICEC1;
    /// <summary>
    /// Level caps for the five stats, set to 12 at the end of Start. Until then they are 0, and
    /// every Upgrade method would refuse, since no level is below 0. The value 12 matches the
    /// highest level the stat tables and image methods handle.
    /// </summary>
    float maxSpeedVal;
    float maxAccelVal ;
    float maxHandlingVal ;
    float maxBrakingVal ;
    float maxNitroVal;

    /// <summary>
    /// Played only on an accepted purchase, before any state changes.
    /// </summary>
    public AudioSource audioClip;
    /// <summary>
    /// Readouts rebuilt every frame by Update from the lowercase stat keys, not from this class's
    /// fields.
    /// </summary>
    public Text speedBoxText;
    public Text accelerationBoxText;
    public Text handlingBoxText;
    public Text brakingBoxText;
    public Text nitroBoxText;

    /// <summary>
    /// These are the base stats the upgrade bonuses are added to. Each purchase resets its stat to
    /// the base before adding the bonus of the new level.
    /// </summary>
    float maxSpeed = 120f;
    float accelerationRate = 1f;
    float tiltspeed = 250f;
    float decelerationBrakeRate = 2f;
    float nitroRate = 10f;

    private void Start()
    {
        // These match the field initializers. Each Upgrade method also resets its stat to the same
        // base before adding the bonus, so a base value has to be changed in all three places to
        // stay consistent.
        maxSpeed = 120f;
        accelerationRate = 1f;
        tiltspeed = 250f;
        decelerationBrakeRate = 2f;
        nitroRate = 10f;

        // Each Set...Images call only switches images on. Images already active in the scene stay
        // active even when the stored level is lower, and a stored 0 switches nothing on.
        MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC1");
        SetSpeedUpgradeImages(MaxSpeedvalue);

        MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC1");
        SetAccelerationUpgradeImages(MaxAccelerationvalue);

        MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC1");
        SetHandlingUpgradeImages(MaxHandlingvalue);

        MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC1");
        SetBrakeUpgradeImages(MaxBrakingvalue);

        MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC1");
        SetNitroUpgradeImages(MaxNitrovalue);

        // Logs the static price before this Start reassigns it. That is 0 on the first load in a
        // run, or the price left by an earlier instance after a scene reload.
        Debug.Log("before set" + MAXSPEEDINITPRICEC1);
        // A stored price of 0 or less selects the default, and this includes the 0 that GetFloat
        // returns for a key never written. For example, on a fresh install the price becomes 1000.
        // After one purchase with an increase of 250 the key holds 1250, and the else branch reads
        // it instead.
        if(PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC1") <= 0f)
        {
            MAXSPEEDINITPRICEC1 = 1000f;
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC1.ToString();
        }
        else
        {
            MaxSpeedPriceText.text = PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC1").ToString();
            Debug.Log("after ppfs set" + MAXSPEEDINITPRICEC1);
            // The static price is taken back from the text just written, so a stored 1250 becomes
            // "1250" and parses to 1250. ToString and float.Parse both use the current culture, so
            // the round trip agrees within one run.
            MAXSPEEDINITPRICEC1 = float.Parse(MaxSpeedPriceText.text);
            Debug.Log("after text set" + MAXSPEEDINITPRICEC1);
        }
        // Acceleration follows the same rule, with a default of 800 when nothing above 0 is
        // stored.
        if (PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC1") <= 0f)
        {
            ACCELERATIONINITPRICEC1 = 800f;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC1.ToString();
        }
        else
        {
            AccelerationPriceText.text = PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC1").ToString();
            Debug.Log("after ppfs set" + ACCELERATIONINITPRICEC1);
            ACCELERATIONINITPRICEC1 = float.Parse(AccelerationPriceText.text);
            Debug.Log("after text set" + ACCELERATIONINITPRICEC1);
        }
        // The handling price key is spelled HandlingInitPriceC1, and UpgradeHandling writes that
        // same key. A different spelling in either place would make Start fall back to the default
        // of 1200.
        if (PlayerPrefs.GetFloat("HandlingInitPriceC1") <= 0f)
        {
            HandlingInitPriceC1 = 1200f;
            HandlingPriceText.text = HandlingInitPriceC1.ToString();
        }
        else
        {
            HandlingPriceText.text = PlayerPrefs.GetFloat("HandlingInitPriceC1").ToString();
            HandlingInitPriceC1 = float.Parse(HandlingPriceText.text);
        }
        // Braking falls back to 1300 and nitro to 1500, under the same rule of 0 or less meaning
        // "use the default".
        if (PlayerPrefs.GetFloat("BRAKINGINITPRICEC1") <= 0f)
        {
            BRAKINGINITPRICEC1 = 1300f;
            BrakePriceText.text = BRAKINGINITPRICEC1.ToString();
        }
        else
        {
            BrakePriceText.text = PlayerPrefs.GetFloat("BRAKINGINITPRICEC1").ToString();
            BRAKINGINITPRICEC1 = float.Parse(BrakePriceText.text);
        }
        if (PlayerPrefs.GetFloat("NITROINITPRICEC1") <= 0f)
        {
            NITROINITPRICEC1 = 1500f;
            NitroPriceText.text = NITROINITPRICEC1.ToString();
        }
        else
        {
            NitroPriceText.text = PlayerPrefs.GetFloat("NITROINITPRICEC1").ToString();
            NITROINITPRICEC1 = float.Parse(NitroPriceText.text);
        }

        // GetInt returns 0 when COINS was never written. In that case every purchase is refused
        // until COINS holds more than a price.
        coins = PlayerPrefs.GetInt("COINS");
        CoinsText.text =  coins.ToString();


        // Set last, after all loading. The Upgrade methods compare levels against these caps, so
        // purchases can only succeed once Start has finished.
        maxSpeedVal = 12;
        maxAccelVal = 12;
        maxHandlingVal = 12;
        maxBrakingVal = 12 ;
        maxNitroVal = 12;
    }
    /// <summary>
    /// Runs every frame and re-reads the five stat keys from PlayerPrefs rather than the fields.
    /// The boxes therefore show whatever was last saved, including values saved in an earlier
    /// session.
    /// </summary>
    void Update()
    {
        // Escape leaves the shop by loading the scene at build index 0. Every purchase is written
        // to PlayerPrefs as it happens, so no unsaved shop state is dropped here.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
        // With no speed saved (the key reads as 0), the box shows the 120 base. Otherwise the
        // saved speed is shown with no decimals; for example, 128.8 is formatted by "f0" as
        // 129KMH.
        if(PlayerPrefs.GetFloat("speed") <= 0f)
        {
            speedBoxText.text = "120" + "KMH";
        }
        else
        {
            speedBoxText.text = (PlayerPrefs.GetFloat("speed").ToString("f0")) + "KMH";
        }
        if(PlayerPrefs.GetFloat("acceleration") <= 0f)
        {
            accelerationBoxText.text = "0" + "%";
        }
        else
        {
            // Each percentage divides the saved stat by a fixed number, multiplies by 10, rounds
            // and divides by 10, which leaves one decimal place. For example, acceleration 1.5
            // gives 1.5 / 7 = 0.214, times 10 is 2.14, rounded to 2, divided by 10 is 0.2, so the
            // box reads 0.2%. At level 12 the rate is 7, which gives 1%.
            accelerationBoxText.text = (((Mathf.Round((PlayerPrefs.GetFloat("acceleration") / 7) * 10))) / 10) + "%";
        }
        if (PlayerPrefs.GetFloat("handling") <= 0f)
        {
            handlingBoxText.text = "0" + "%";
        }
        else
        {
            // Handling after one purchase is 255, so 255 / 310 = 0.823, times 10 is 8.23, rounded
            // to 8, giving 0.8%. At level 12 the saved value is 310, which gives exactly 1%.
            handlingBoxText.text = (((Mathf.Round((PlayerPrefs.GetFloat("handling") / 310) * 10))) / 10) + "%";
        }
        if(PlayerPrefs.GetFloat("braking") <= 0f)
        {
            brakingBoxText.text = "0" + "%";
        }
        else
        {
            // Braking after one purchase is 2.5, so 2.5 / 8 = 0.3125, times 10 is 3.125, rounded
            // to 3, giving 0.3%. At level 12 the saved rate is 8, which gives 1%.
            brakingBoxText.text = (((Mathf.Round((PlayerPrefs.GetFloat("braking") / 8) * 10))) / 10) + "%";
        }
        if(PlayerPrefs.GetFloat("nitro") <= 0f)
        {
            nitroBoxText.text = "0" + "%";
        }
        else
        {
            // Nitro after one purchase is 12.5, so 12.5 / 30 = 0.417, times 10 is 4.17, rounded to
            // 4, giving 0.4%. At level 12 the saved rate is 40: 40 / 30 = 1.333, scaled to 13.33
            // and rounded to 13, which shows as 1.3%.
            nitroBoxText.text = (((Mathf.Round((PlayerPrefs.GetFloat("nitro") / 30) * 10))) / 10) + "%";
        }
    }

    /// <summary>
    /// Buys one speed level. The purchase needs coins strictly above the current price, so a
    /// balance equal to the price is refused, and the cached level must be below the cap of 12. On
    /// success the steps run in a fixed order: sound, level, images, charge, next price, saves,
    /// then the derived speed. The saved price is therefore the one for the following level.
    /// </summary>
    public void UpgradeMaxSpeed()
    {
        if (coins > MAXSPEEDINITPRICEC1 && MaxSpeedvalue < maxSpeedVal)
        {
            audioClip.Play();

            // The level is reloaded from PlayerPrefs before adding 1, so the saved level is what
            // gets raised. The cached value used in the guard is overwritten here.
            MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC1");

            MaxSpeedvalue = MaxSpeedvalue + 1f;

            // Called with the new level. For example, level 3 switches on images 0 to 2, and
            // images from earlier levels are switched on again with no further effect.
            SetSpeedUpgradeImages(MaxSpeedvalue);

            // The current price is charged before it is raised, so the player pays the price shown
            // at the moment of purchase.
            coins = coins - (int)MAXSPEEDINITPRICEC1;
            CoinsText.text = coins.ToString();

            // Each upgrade raises its price after a purchase, by the Inspector amount.
            // For example, 1000 plus an increase of 250 makes the next level cost 1250.
            MAXSPEEDINITPRICEC1 = MAXSPEEDINITPRICEC1 + coinsToIncreaseAfterMaxSpeedUpgrade;
            MaxSpeedPriceText.text = MAXSPEEDINITPRICEC1.ToString();

            // Level, next price and coins are saved together, and only when the purchase is
            // accepted. The log line echoes the level just saved.
            PlayerPrefs.SetFloat("MAXSPEEDC1", MaxSpeedvalue);
            Debug.Log(PlayerPrefs.GetFloat("MAXSPEEDC1"));
            PlayerPrefs.SetFloat("MAXSPEEDINITPRICEC1", MAXSPEEDINITPRICEC1);
            PlayerPrefs.SetInt("COINS", coins);


            // The bonus equals the new level times 8.8, added to the base maxSpeed. For example,
            // level 1 gives 120 + 8.8 = 128.8 and level 2 gives 120 + 17.6 = 137.6, whether bought
            // in one session or in two. Exact float comparison is reliable here because levels
            // only ever change by whole steps of 1f from 0.
            maxSpeed = 120f;
            if (MaxSpeedvalue == 1f)
            {
                maxSpeed += 8.8f;
            }
            else if (MaxSpeedvalue == 2f)
            {
                maxSpeed += 17.6f;
            }
            else if (MaxSpeedvalue == 3f)
            {
                maxSpeed += 26.400002f;
            }
            else if (MaxSpeedvalue == 4f)
            {
                maxSpeed += 35.2f;
            }
            else if (MaxSpeedvalue == 5f)
            {
                maxSpeed += 44f;
            }
            else if (MaxSpeedvalue == 6f)
            {
                maxSpeed += 52.800003f;
            }
            else if (MaxSpeedvalue == 7f)
            {
                maxSpeed += 61.600002f;
            }
            else if (MaxSpeedvalue == 8f)
            {
                maxSpeed += 70.4f;
            }
            else if (MaxSpeedvalue == 9f)
            {
                maxSpeed += 79.200005f;
            }
            else if (MaxSpeedvalue == 10f)
            {
                maxSpeed += 88f;
            }
            else if (MaxSpeedvalue == 11f)
            {
                maxSpeed += 96.8f;
            }
            else if (MaxSpeedvalue == 12f)
            {
                maxSpeed += 105.600006f;
            }

            // Saved under the lowercase key speed, which Update shows in the speed box. This key
            // changes only on a speed purchase, so before the first one it reads as 0 and Update
            // shows 120.
            PlayerPrefs.SetFloat("speed", maxSpeed);
        } 
        else
        {
            // Reached both when coins are not above the price and when the speed level is already
            // 12. The same panel appears in both cases, and nothing is charged or saved.
            notEnoughCoinsPanel.SetActive(true);
        }
                       
    }

    /// <summary>
    /// Same flow as UpgradeMaxSpeed, applied to acceleration. The guard checks coins above
    /// ACCELERATIONINITPRICEC1 and the cached level below 12, then the method reloads and raises
    /// the level, shows images, charges, raises and saves the price, and finally computes and saves
    /// the rate.
    /// </summary>
    public void UpgradeAcceleration()
    {
        if (coins > ACCELERATIONINITPRICEC1 && MaxAccelerationvalue < maxAccelVal)
        {
            audioClip.Play();

            // Reloaded from PlayerPrefs so that the increment starts from the saved level, not the
            // cached one.
            MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC1");

            MaxAccelerationvalue = MaxAccelerationvalue + 1f;

            // For level n this switches on acceleration images 0 to n - 1.
            SetAccelerationUpgradeImages(MaxAccelerationvalue);

            // The acceleration price is deducted here and raised by the Inspector amount, as the
            // speed price is.
            coins = coins - (int)ACCELERATIONINITPRICEC1;
            CoinsText.text = coins.ToString();
            ACCELERATIONINITPRICEC1 = ACCELERATIONINITPRICEC1 + coinsToIncreaseAfterAccelerationUpgrade;
            AccelerationPriceText.text = ACCELERATIONINITPRICEC1.ToString();

            // The level goes to MAXACCELERATIONC1, the next price to ACCELERATIONINITPRICEC1
            // (which Start reads back on the next load), and the balance to COINS.
            PlayerPrefs.SetFloat("MAXACCELERATIONC1", MaxAccelerationvalue);
            PlayerPrefs.SetFloat("ACCELERATIONINITPRICEC1", ACCELERATIONINITPRICEC1);
            PlayerPrefs.SetInt("COINS", coins);


            // The bonus is the new level times 0.5, added to the base rate. For example, reaching
            // level 1 gives 1 + 0.5 = 1.5.
            accelerationRate = 1f;
            if (MaxAccelerationvalue == 1f)
            {
                accelerationRate += 0.5f;
            }
            else if (MaxAccelerationvalue == 2f)
            {
                accelerationRate += 1f;
            }
            else if (MaxAccelerationvalue == 3f)
            {
                accelerationRate += 1.5f;
            }
            else if (MaxAccelerationvalue == 4f)
            {
                accelerationRate += 2f;
            }
            else if (MaxAccelerationvalue == 5f)
            {
                accelerationRate += 2.5f;
            }
            else if (MaxAccelerationvalue == 6f)
            {
                accelerationRate += 3f;
            }
            else if (MaxAccelerationvalue == 7f)
            {
                accelerationRate += 3.5f;
            }
            else if (MaxAccelerationvalue == 8f)
            {
                accelerationRate += 4f;
            }
            else if (MaxAccelerationvalue == 9f)
            {
                accelerationRate += 4.5f;
            }
            else if (MaxAccelerationvalue == 10f)
            {
                accelerationRate += 5f;
            }
            else if (MaxAccelerationvalue == 11f)
            {
                accelerationRate += 5.5f;
            }
            else if (MaxAccelerationvalue == 12f)
            {
                accelerationRate += 6f;
            }

            // Saved under acceleration for the Update readout. Level 12 gives 1 + 6 = 7, and 7 is
            // the number Update divides by, so the top level shows 1%.
            PlayerPrefs.SetFloat("acceleration", accelerationRate);
        }
        else
        {
            // A refused purchase leaves coins, level, price and every saved key untouched.
            notEnoughCoinsPanel.SetActive(true);
        }
                       
    }

    /// <summary>
    /// Buys one handling level with the same guard and order of steps as the other upgrades. The
    /// price is held in the static HandlingInitPriceC1 and saved under the PlayerPrefs key of the
    /// same spelling.
    /// </summary>
    public void UpgradeHandling()
    {
        if (coins > HandlingInitPriceC1 && MaxHandlingvalue < maxHandlingVal)
        {
            audioClip.Play();

            // Reloads the saved level so the increment starts from what PlayerPrefs holds.
            MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC1");

            MaxHandlingvalue = MaxHandlingvalue + 1f;

            SetHandlingUpgradeImages(MaxHandlingvalue);

            // The handling price is raised after the purchase.
            coins = coins - (int)HandlingInitPriceC1;
            CoinsText.text = coins.ToString();
            HandlingInitPriceC1 = HandlingInitPriceC1 + coinsToIncreaseAfterHandlingUpgrade;
            HandlingPriceText.text = HandlingInitPriceC1.ToString();

            // The price key written here is the one Start reads for handling. If the two spellings
            // differed, the price would reset to 1200 on the next load.
            PlayerPrefs.SetFloat("MAXHANDLINGC1", MaxHandlingvalue);
            PlayerPrefs.SetFloat("HandlingInitPriceC1", HandlingInitPriceC1);
            PlayerPrefs.SetInt("COINS", coins);


            // The bonus is the new level times 5, added to the base tilt speed. For example,
            // reaching level 1 gives 250 + 5 = 255.
            tiltspeed = 250f;
            if (MaxHandlingvalue == 1f)
            {
                tiltspeed += 5f;
            }
            else if (MaxHandlingvalue == 2f)
            {
                tiltspeed += 10f;
            }
            else if (MaxHandlingvalue == 3f)
            {
                tiltspeed += 15f;
            }
            else if (MaxHandlingvalue == 4f)
            {
                tiltspeed += 20f;
            }
            else if (MaxHandlingvalue == 5f)
            {
                tiltspeed += 25f;
            }
            else if (MaxHandlingvalue == 6f)
            {
                tiltspeed += 30f;
            }
            else if (MaxHandlingvalue == 7f)
            {
                tiltspeed += 35f;
            }
            else if (MaxHandlingvalue == 8f)
            {
                tiltspeed += 40f;
            }
            else if (MaxHandlingvalue == 9f)
            {
                tiltspeed += 45f;
            }
            else if (MaxHandlingvalue == 10f)
            {
                tiltspeed += 50f;
            }
            else if (MaxHandlingvalue == 11f)
            {
                tiltspeed += 55f;
            }
            else if (MaxHandlingvalue == 12f)
            {
                tiltspeed += 60f;
            }

            // Saved under handling for the Update readout. Level 12 gives 250 + 60 = 310, which
            // matches the number Update divides by.
            PlayerPrefs.SetFloat("handling", tiltspeed);
        }
        else
        {
            // Shown both for too few coins and for handling already at level 12.
            notEnoughCoinsPanel.SetActive(true);
        }
      
        
    }

    /// <summary>
    /// Buys one braking level. The guard, charge and saving mirror the other upgrades, with the
    /// price held in BRAKINGINITPRICEC1 and the level saved under MAXBRAKINGC1.
    /// </summary>
    public void UpgradeBraking()
    {
        if (coins > BRAKINGINITPRICEC1 && MaxBrakingvalue < maxBrakingVal)
        {
            audioClip.Play();

            // Reloads the saved braking level before adding 1.
            MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC1");

            MaxBrakingvalue = MaxBrakingvalue + 1f;

            SetBrakeUpgradeImages(MaxBrakingvalue);

            // The braking price is raised after the purchase.
            coins = coins - (int)BRAKINGINITPRICEC1;
            CoinsText.text = coins.ToString();
            BRAKINGINITPRICEC1 = BRAKINGINITPRICEC1 + coinsToIncreaseAfterBrakeUpgrade;
            BrakePriceText.text = BRAKINGINITPRICEC1.ToString();

            // All three keys are written only on an accepted purchase, so a refused attempt leaves
            // the stored state exactly as before.
            PlayerPrefs.SetFloat("MAXBRAKINGC1", MaxBrakingvalue);
            PlayerPrefs.SetFloat("BRAKINGINITPRICEC1", BRAKINGINITPRICEC1);
            PlayerPrefs.SetInt("COINS", coins);


            // The bonus is the new level times 0.5, added to the base brake rate. For example,
            // reaching level 1 gives 2 + 0.5 = 2.5.
            decelerationBrakeRate = 2f;
            if (MaxBrakingvalue == 1f)
            {
                decelerationBrakeRate += 0.5f;
            }
            else if (MaxBrakingvalue == 2f)
            {
                decelerationBrakeRate += 1f;
            }
            else if (MaxBrakingvalue == 3f)
            {
                decelerationBrakeRate += 1.5f;
            }
            else if (MaxBrakingvalue == 4f)
            {
                decelerationBrakeRate += 2f;
            }
            else if (MaxBrakingvalue == 5f)
            {
                decelerationBrakeRate += 2.5f;
            }
            else if (MaxBrakingvalue == 6f)
            {
                decelerationBrakeRate += 3f;
            }
            else if (MaxBrakingvalue == 7f)
            {
                decelerationBrakeRate += 3.5f;
            }
            else if (MaxBrakingvalue == 8f)
            {
                decelerationBrakeRate += 4f;
            }
            else if (MaxBrakingvalue == 9f)
            {
                decelerationBrakeRate += 4.5f;
            }
            else if (MaxBrakingvalue == 10f)
            {
                decelerationBrakeRate += 5f;
            }
            else if (MaxBrakingvalue == 11f)
            {
                decelerationBrakeRate += 5.5f;
            }
            else if (MaxBrakingvalue == 12f)
            {
                decelerationBrakeRate += 6f;
            }

            // Saved under braking for the Update readout. Level 12 gives 2 + 6 = 8, the number
            // Update divides by.
            PlayerPrefs.SetFloat("braking", decelerationBrakeRate);
        }
        else
        {
            // Shown both for too few coins and for braking already at level 12.
            notEnoughCoinsPanel.SetActive(true);
        }

    }

    /// <summary>
    /// Buys one nitro level, following the same order as the other upgrades. The price is held in
    /// NITROINITPRICEC1 and the level is saved under MAXNITROC1.
    /// </summary>
    public void UpgradeNitro()
    {
        if (coins > NITROINITPRICEC1 && MaxNitrovalue < maxNitroVal)
        {
            audioClip.Play();

            // Reloads the saved nitro level before adding 1.
            MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC1");

            MaxNitrovalue = MaxNitrovalue + 1f;

            SetNitroUpgradeImages(MaxNitrovalue);

            // The nitro price is raised after the purchase.
            coins = coins - (int)NITROINITPRICEC1;
            CoinsText.text = coins.ToString();
            NITROINITPRICEC1 = NITROINITPRICEC1 + coinsToIncreaseAfterNitroUpgrade;
            NitroPriceText.text = NITROINITPRICEC1.ToString();

            // The next price is saved so that Start can restore it instead of the 1500 default.
            PlayerPrefs.SetFloat("MAXNITROC1", MaxNitrovalue);
            PlayerPrefs.SetFloat("NITROINITPRICEC1", NITROINITPRICEC1);
            PlayerPrefs.SetInt("COINS", coins);


            // The bonus is the new level times 2.5, added to the base nitro rate. For example,
            // reaching level 1 gives 10 + 2.5 = 12.5.
            nitroRate = 10f;
            if (MaxNitrovalue == 1f)
            {
                nitroRate += 2.5f;
            }
            else if (MaxNitrovalue == 2f)
            {
                nitroRate += 5f;
            }
            else if (MaxNitrovalue == 3f)
            {
                nitroRate += 7.5f;
            }
            else if (MaxNitrovalue == 4f)
            {
                nitroRate += 10f;
            }
            else if (MaxNitrovalue == 5f)
            {
                nitroRate += 12.5f;
            }
            else if (MaxNitrovalue == 6f)
            {
                nitroRate += 15f;
            }
            else if (MaxNitrovalue == 7f)
            {
                nitroRate += 17.5f;
            }
            else if (MaxNitrovalue == 8f)
            {
                nitroRate += 20f;
            }
            else if (MaxNitrovalue == 9f)
            {
                nitroRate += 22.5f;
            }
            else if (MaxNitrovalue == 10f)
            {
                nitroRate += 25f;
            }
            else if (MaxNitrovalue == 11f)
            {
                nitroRate += 27.5f;
            }
            else if (MaxNitrovalue == 12f)
            {
                nitroRate += 30f;
            }

            // Saved under nitro for the Update readout. Level 12 gives 10 + 30 = 40.
            PlayerPrefs.SetFloat("nitro", nitroRate);
        }
        else
        {
            // Shown both for too few coins and for nitro already at level 12.
            notEnoughCoinsPanel.SetActive(true);
        }

    }

    /// <summary>
    /// Switches on the first val speed images, indices 0 to val - 1, for val from 1 to 12. No image
    /// is ever switched off, so a lower level does not hide images. A val of 0, or any value
    /// outside 1 to 12, changes nothing. This is called from Start with the stored level and from
    /// UpgradeMaxSpeed with the new one.
    /// </summary>
    void SetSpeedUpgradeImages(float val)
    {

            // Exact float comparison works because levels are whole numbers saved and read back as
            // floats. A fractional level would match no branch.
            if (val == 1f)
            {
                SpeedImages[0].SetActive(true);

            }
            else if (val == 2f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);

            }
            else if (val == 3f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);
                SpeedImages[2].SetActive(true);

            }
            else if (val == 4f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);
                SpeedImages[2].SetActive(true);
                SpeedImages[3].SetActive(true);

            }
            else if (val == 5f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);
                SpeedImages[2].SetActive(true);
                SpeedImages[3].SetActive(true);
                SpeedImages[4].SetActive(true);

            }
            else if (val == 6f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);
                SpeedImages[2].SetActive(true);
                SpeedImages[3].SetActive(true);
                SpeedImages[4].SetActive(true);
                SpeedImages[5].SetActive(true);

            }
            else if (val == 7f)
            {
                SpeedImages[0].SetActive(true);
                SpeedImages[1].SetActive(true);
                SpeedImages[2].SetActive(true);
                SpeedImages[3].SetActive(true);
                SpeedImages[4].SetActive(true);
                SpeedImages[5].SetActive(true);
                SpeedImages[6].SetActive(true);

            }
            else if (val == 8f)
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
            else if (val == 9f)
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
            else if (val == 10f)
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
            else if (val == 11f)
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
            else if (val == 12f)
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
                // Index 11 is the highest used, so SpeedImages must have at least twelve entries
                // before level 12 is reached.
                SpeedImages[11].SetActive(true);

            }
        

    }

    /// <summary>
    /// Switches on braking images 0 to val - 1 for val from 1 to 12. Other values change nothing,
    /// and images are never switched off. This is called from Start and from UpgradeBraking.
    /// </summary>
    void SetBrakeUpgradeImages(float val)
    {

            if (val == 1f)
            {
                BrakeImages[0].SetActive(true);

            }
            else if (val == 2f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);

            }
            else if (val == 3f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);
                BrakeImages[2].SetActive(true);

            }
            else if (val == 4f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);
                BrakeImages[2].SetActive(true);
                BrakeImages[3].SetActive(true);

            }
            else if (val == 5f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);
                BrakeImages[2].SetActive(true);
                BrakeImages[3].SetActive(true);
                BrakeImages[4].SetActive(true);

            }
            else if (val == 6f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);
                BrakeImages[2].SetActive(true);
                BrakeImages[3].SetActive(true);
                BrakeImages[4].SetActive(true);
                BrakeImages[5].SetActive(true);

            }
            else if (val == 7f)
            {
                BrakeImages[0].SetActive(true);
                BrakeImages[1].SetActive(true);
                BrakeImages[2].SetActive(true);
                BrakeImages[3].SetActive(true);
                BrakeImages[4].SetActive(true);
                BrakeImages[5].SetActive(true);
                BrakeImages[6].SetActive(true);

            }
            else if (val == 8f)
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
            else if (val == 9f)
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
            else if (val == 10f)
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
            else if (val == 11f)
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
            else if (val == 12f)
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
                // Level 12 needs BrakeImages to have at least twelve entries.
                BrakeImages[11].SetActive(true);

            }
       
    }

    /// <summary>
    /// Switches on acceleration images 0 to val - 1 for val from 1 to 12, using the same rules as
    /// the speed version. This is called from Start and from UpgradeAcceleration.
    /// </summary>
    void SetAccelerationUpgradeImages(float val)
    {
        if (val == 1f)
        {
            AccelerationImages[0].SetActive(true);

        }
        else if (val == 2f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);

        }
        else if (val == 3f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);

        }
        else if (val == 4f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);

        }
        else if (val == 5f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);

        }
        else if (val == 6f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);

        }
        else if (val == 7f)
        {
            AccelerationImages[0].SetActive(true);
            AccelerationImages[1].SetActive(true);
            AccelerationImages[2].SetActive(true);
            AccelerationImages[3].SetActive(true);
            AccelerationImages[4].SetActive(true);
            AccelerationImages[5].SetActive(true);
            AccelerationImages[6].SetActive(true);

        }
        else if (val == 8f)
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
        else if (val == 9f)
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
        else if (val == 10f)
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
        else if (val == 11f)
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
        else if (val == 12f)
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
            // Level 12 needs AccelerationImages to have at least twelve entries.
            AccelerationImages[11].SetActive(true);

        }
    }

    /// <summary>
    /// Switches on handling images 0 to val - 1 for val from 1 to 12. It never switches one off and
    /// ignores other values. The extra pair of braces only opens a block and has no effect on
    /// behaviour.
    /// </summary>
    void SetHandlingUpgradeImages(float val)
    {
            {
                if (val == 1f)
                {
                    HandlingImages[0].SetActive(true);

                }
                else if (val == 2f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);

                }
                else if (val == 3f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);
                    HandlingImages[2].SetActive(true);

                }
                else if (val == 4f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);
                    HandlingImages[2].SetActive(true);
                    HandlingImages[3].SetActive(true);

                }
                else if (val == 5f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);
                    HandlingImages[2].SetActive(true);
                    HandlingImages[3].SetActive(true);
                    HandlingImages[4].SetActive(true);

                }
                else if (val == 6f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);
                    HandlingImages[2].SetActive(true);
                    HandlingImages[3].SetActive(true);
                    HandlingImages[4].SetActive(true);
                    HandlingImages[5].SetActive(true);

                }
                else if (val == 7f)
                {
                    HandlingImages[0].SetActive(true);
                    HandlingImages[1].SetActive(true);
                    HandlingImages[2].SetActive(true);
                    HandlingImages[3].SetActive(true);
                    HandlingImages[4].SetActive(true);
                    HandlingImages[5].SetActive(true);
                    HandlingImages[6].SetActive(true);

                }
                else if (val == 8f)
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
                else if (val == 9f)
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
                else if (val == 10f)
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
                else if (val == 11f)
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
                else if (val == 12f)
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
                    // Level 12 needs HandlingImages to have at least twelve entries.
                    HandlingImages[11].SetActive(true);

                }


            }
        
    }

    /// <summary>
    /// Switches on nitro images 0 to val - 1 for val from 1 to 12. It ignores other values and
    /// never switches an image off. This is called from Start with the stored level and from
    /// UpgradeNitro with the new one.
    /// </summary>
    void SetNitroUpgradeImages(float val)
    {

      
            if (val == 1f)
            {
                NitroImages[0].SetActive(true);

            }
            else if (val == 2f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);

            }
            else if (val == 3f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);
                NitroImages[2].SetActive(true);

            }
            else if (val == 4f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);
                NitroImages[2].SetActive(true);
                NitroImages[3].SetActive(true);

            }
            else if (val == 5f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);
                NitroImages[2].SetActive(true);
                NitroImages[3].SetActive(true);
                NitroImages[4].SetActive(true);

            }
            else if (val == 6f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);
                NitroImages[2].SetActive(true);
                NitroImages[3].SetActive(true);
                NitroImages[4].SetActive(true);
                NitroImages[5].SetActive(true);

            }
            else if (val == 7f)
            {
                NitroImages[0].SetActive(true);
                NitroImages[1].SetActive(true);
                NitroImages[2].SetActive(true);
                NitroImages[3].SetActive(true);
                NitroImages[4].SetActive(true);
                NitroImages[5].SetActive(true);
                NitroImages[6].SetActive(true);

            }
            else if (val == 8f)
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
            else if (val == 9f)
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
            else if (val == 10f)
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
            else if (val == 11f)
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
            else if (val == 12f)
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
                // Level 12 needs NitroImages to have at least twelve entries, matching the cap set
                // in Start.
                NitroImages[11].SetActive(true);

            }
        
       
    }
}
