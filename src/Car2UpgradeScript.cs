/*
 * Runs the upgrade shop for one car: it shows five upgrade tracks (speed, acceleration, handling,
 * braking, nitro), sells levels for coins and saves everything in PlayerPrefs. Start loads each
 * track's level, price and the coin balance, lights the matching number of level images and fills
 * the price labels. Each Upgrade method checks coins and the level cap, then raises the level,
 * charges the price, raises the next price, saves level, price and coins, and finally writes a
 * derived stat value. Update re-reads those stat values every frame to fill the readout labels,
 * and handles Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Car2UpgradeScript : MonoBehaviour
{

	/// <summary>
	/// Each image array is indexed from 0 to 11 by its setter, so it needs at least 12 entries for
	/// a track to reach level 12.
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
	/// Shown by every Upgrade method whenever its guard fails, which covers both too few coins and
	/// a track already at its cap.
	/// </summary>
	public GameObject notEnoughCoinsPanel;

	/// <summary>
	/// Current purchased level per track, read from PlayerPrefs in Start; a missing key reads as 0,
	/// which lights no images.
	/// </summary>
	private float MaxSpeedvalue;
	private float MaxAccelerationvalue;
	private float MaxHandlingvalue;
	private float MaxBrakingvalue;
	private float MaxNitrovalue;

	/// <summary>
	/// Price labels; Start fills them and also parses some back into the static price fields, so
	/// label and field hold the same number.
	/// </summary>
	[Header("Price of Upgrade Settings")]
	public Text MaxSpeedPriceText;
	public Text AccelerationPriceText;
	public Text HandlingPriceText;
	public Text BrakePriceText;
	public Text NitroPriceText;

	/// <summary>
	/// Set in the Inspector; each purchase adds the matching amount to that track's price before
	/// the new price is saved.
	/// </summary>
	[Header("Increasing Coins After Upgrade Settings")]
	public float coinsToIncreaseAfterMaxSpeedUpgrade;
	public float coinsToIncreaseAfterAccelerationUpgrade;
	public float coinsToIncreaseAfterHandlingUpgrade;
	public float coinsToIncreaseAfterBrakeUpgrade;
	public float coinsToIncreaseAfterNitroUpgrade;


	[Header("Coins of Player")]
	public Text CoinsText;
	/// <summary>
	/// Coin balance, loaded from the "COINS" key in Start and written back there after every
	/// purchase.
	/// </summary>
	private int coins;

	/// <summary>
	/// Current price per track. Being static, these values are shared by all instances and keep
	/// their last value across scene loads until Start sets them again.
	/// </summary>
	private static float MAXSPEEDINITPRICEC2;
	private static float ACCELERATIONINITPRICEC2;
	private static float HandlingInitPriceC2;
	private static float BRAKINGINITPRICEC2;
	private static float NITROINITPRICEC2;



	/// <summary>
	/// Base stat values; each Upgrade method resets its stat to this base before adding the offset
	/// for the new level.
	/// </summary>
	private float maxSpeed = 180.0f;
	private float accelerationRate = 5.0f;
	private float tiltspeed = 300.0f;
	private float decelerationBrakeRate = 4;
	private float nitroRate = 30;

	/// <summary>
	/// Level caps, all set to 12 at the end of Start; a purchase is allowed only while the track's
	/// level is below its cap.
	/// </summary>
	private float maxSpeedVal;
	private float maxAccelVal;
	private float maxHandlingVal;
	private float maxBrakingVal;
	private float maxNitroVal;

	/// <summary>
	/// Played once at the start of each successful purchase.
	/// </summary>
	public AudioSource audioClip;

	/// <summary>
	/// Readout labels rewritten every frame by Update from the saved stat keys.
	/// </summary>
	public Text speedBoxText;
	public Text accelerationBoxText;
	public Text handlingBoxText;
	public Text brakingBoxText;
	public Text nitroBoxText;


	// Use this for initialization
	void Start()
	{
		// These bases are set again before each purchase adds its offset. The stored stat is
		// therefore always the base plus the offset for the level just bought, not a running total.
		maxSpeed = 180.0f;
		accelerationRate = 5.0f;
		tiltspeed = 300.0f;
		decelerationBrakeRate = 4;
		nitroRate = 30;


		// Each level is loaded and its images lit straight away, so the bars match saved progress
		// before any purchase.
		MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC2");
		SetSpeedUpgradeImages(MaxSpeedvalue);

		MaxAccelerationvalue = PlayerPrefs.GetFloat ("MAXACCELERATIONC2");
		SetAccelerationUpgradeImages(MaxAccelerationvalue);

		MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC2");
		SetHandlingUpgradeImages(MaxHandlingvalue);

		MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC2");
		SetBrakeUpgradeImages(MaxBrakingvalue);

		MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC2");
		SetNitroUpgradeImages(MaxNitrovalue);



		// Logs the static price before Start assigns it, which can still hold a value from an
		// earlier load of this scene.
		Debug.Log("before set" + MAXSPEEDINITPRICEC2);
		// A missing or non-positive saved price falls back to 1200, and only the label and static
		// field are set; nothing is saved until the first purchase.
		if (PlayerPrefs.GetFloat("MAXSPEEDINITPRICEC2") <= 0)
		{
			MAXSPEEDINITPRICEC2 = 1200;
			MaxSpeedPriceText.text = MAXSPEEDINITPRICEC2.ToString ();
		}
		else
		{
			// The saved price goes into the label first and is then parsed back from the label
			// text, so the static field ends up equal to what the label shows.
			MaxSpeedPriceText.text = PlayerPrefs.GetFloat ("MAXSPEEDINITPRICEC2").ToString ();
			Debug.Log ("after ppfs set" + MAXSPEEDINITPRICEC2);
			MAXSPEEDINITPRICEC2 = float.Parse (MaxSpeedPriceText.text);
			Debug.Log ("after text set" + MAXSPEEDINITPRICEC2);
		}




		// A missing or non-positive saved price falls back to 1000.
		if (PlayerPrefs.GetFloat("ACCELERATIONINITPRICEC2") <= 0)
		{
			ACCELERATIONINITPRICEC2 = 1000;
			AccelerationPriceText.text = ACCELERATIONINITPRICEC2.ToString ();
		}
		else
		{
			AccelerationPriceText.text = PlayerPrefs.GetFloat ("ACCELERATIONINITPRICEC2").ToString ();
			Debug.Log ("after ppfs set" + ACCELERATIONINITPRICEC2);
			ACCELERATIONINITPRICEC2 = float.Parse (AccelerationPriceText.text);
			Debug.Log ("after text set" + ACCELERATIONINITPRICEC2);
		}





		// A missing or non-positive saved price falls back to 1400. The key spelling here must
		// match the one UpgradeHandling saves under, or the saved price would never be found.
		if (PlayerPrefs.GetFloat("HandlingInitPriceC2") <= 0)
		{
			HandlingInitPriceC2 = 1400;
			HandlingPriceText.text = HandlingInitPriceC2.ToString ();
		}
		else
		{
			HandlingPriceText.text = PlayerPrefs.GetFloat("HandlingInitPriceC2").ToString ();
			HandlingInitPriceC2 = float.Parse (HandlingPriceText.text.ToString ());
		}




		// A missing or non-positive price falls back to 1500.
		if (PlayerPrefs.GetFloat("BRAKINGINITPRICEC2") <= 0)
		{
			BRAKINGINITPRICEC2 = 1500;
			BrakePriceText.text = BRAKINGINITPRICEC2.ToString ();
		}
		else
		{
			BrakePriceText.text = PlayerPrefs.GetFloat("BRAKINGINITPRICEC2").ToString ();
			BRAKINGINITPRICEC2 = float.Parse (BrakePriceText.text);
		}




		// A missing or non-positive saved price falls back to 1700.
		if (PlayerPrefs.GetFloat("NITROINITPRICEC2") <= 0)
		{
			NITROINITPRICEC2 = 1700;
			NitroPriceText.text = NITROINITPRICEC2.ToString ();
		}
		else
		{
			NitroPriceText.text = PlayerPrefs.GetFloat("NITROINITPRICEC2").ToString ();
			NITROINITPRICEC2 = float.Parse (NitroPriceText.text);
		}




		// Coins default to 0 when the "COINS" key has never been written.
		coins = PlayerPrefs.GetInt ("COINS");
		CoinsText.text = coins.ToString ();


		// The caps are assigned last, after all levels and prices are loaded; the guards in the
		// Upgrade methods compare against these values.
		maxSpeedVal = 12;
		maxAccelVal = 12;
		maxHandlingVal = 12;
		maxBrakingVal = 12;
		maxNitroVal = 12;
	}

	/// <summary>
	/// Runs every frame, so the readouts pick up a stat written by an Upgrade method on the next
	/// frame without any direct call.
	/// </summary>
	void Update()
	{

		// Escape leaves the shop by loading the scene at build index 0.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene(0);
		}

		//		SPEED
		if (PlayerPrefs.GetFloat("speed") <= 0)
		{
			// The "speed" key is written only by UpgradeMaxSpeed, so before the first speed
			// purchase the readout shows the 180 base as fixed text.
			speedBoxText.text = "180KMH";
		}
		else
		{
			// "f0" drops decimals, so a stored 187.5 shows with no fraction digits and 195 shows
			// as "195KMH".
			speedBoxText.text = PlayerPrefs.GetFloat("speed").ToString("f0") + "KMH";
		}



		//		ACCELERATION
		if (PlayerPrefs.GetFloat("acceleration") <= 0)
		{
			// Before any acceleration purchase the key is missing, GetFloat returns 0, and this
			// branch shows "0%".
			accelerationBoxText.text = "0%";
		}
		else
		{
			// The stored rate is divided by 11, multiplied by 10, rounded and divided by 10. A
			// stored 7 gives 7/11*10 = 6.36, which rounds to 6 and then shows as "0.6%". The
			// divisor 11 equals the rate stored at level 12.
			accelerationBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("acceleration") / 11 * 10) / 10 + "%";
		}


		//		HANDLING
		if (PlayerPrefs.GetFloat("handling") <= 0)
		{
			// Shown until the first handling purchase writes the "handling" key.
			handlingBoxText.text = "0%";
		}
		else
		{
			// Same scheme with divisor 360: a stored 315 gives 315/360*10 = 8.75, which rounds to
			// 9 and shows as "0.9%". 360 equals the tilt speed stored at level 12.
			handlingBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("handling") / 360 * 10) / 10 + "%";
		}



		//		BRAKING
		if (PlayerPrefs.GetFloat("braking") <= 0)
		{
			// Shown until the first braking purchase writes the "braking" key.
			brakingBoxText.text = "0%";

		}
		else
		{
			// Divisor 14: a stored 5.2 gives 5.2/14*10 = 3.71, which rounds to 4 and shows as
			// "0.4%".
			brakingBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("braking") / 14 * 10) / 10 + "%";
		}


		//		NITRO
		if (PlayerPrefs.GetFloat("nitro") <= 0)
		{
			// Shown until the first nitro purchase writes the "nitro" key.
			nitroBoxText.text = "0%";

		}
		else
		{
			// Divisor 60: a stored 50 gives 50/60*10 = 8.33, which rounds to 8 and shows as
			// "0.8%".
			nitroBoxText.text = Mathf.Round(PlayerPrefs.GetFloat("nitro") / 60 * 10) / 10 + "%";
		}
	}


	/// <summary>
	/// Buys one speed level. The order is: check, play sound, raise level, update images, charge
	/// coins, raise price, save, then recompute and save the stat. Meant to be wired to a UI
	/// button, as it is public and takes no arguments.
	/// </summary>
	public void UpgradeMaxSpeed()
	{
		// The coin comparison is strict, so coins equal to the price are refused: with 1200 coins
		// and a price of 1200 the panel is shown. The level test uses the in-memory level against
		// the cap of 12.
		if (coins > MAXSPEEDINITPRICEC2 && MaxSpeedvalue < maxSpeedVal)
		{

			audioClip.Play();

			// The level is re-read from PlayerPrefs before it is increased, so the value saved
			// below is the stored level plus one.
			MaxSpeedvalue = PlayerPrefs.GetFloat("MAXSPEEDC2");
			MaxSpeedvalue++;

			// Images are only ever switched on, so lighting the new level also keeps the earlier
			// ones lit.
			SetSpeedUpgradeImages(MaxSpeedvalue);

			// The float price is truncated to int before it is subtracted; a price of 1250.7 would
			// take 1250 coins.
			coins = coins - (int)MAXSPEEDINITPRICEC2;

			CoinsText.text = coins.ToString();


			// The next price is the old one plus the Inspector increment. For example, 1200 plus
			// an increment of 300 gives 1500 for the next level.
			MAXSPEEDINITPRICEC2 = MAXSPEEDINITPRICEC2 + coinsToIncreaseAfterMaxSpeedUpgrade;

			MaxSpeedPriceText.text = MAXSPEEDINITPRICEC2.ToString ();


			// The level, price and coin balance are all saved together, so the next Start restores
			// the same state.
			PlayerPrefs.SetFloat ("MAXSPEEDC2", MaxSpeedvalue);
			PlayerPrefs.SetFloat ("MAXSPEEDINITPRICEC2", MAXSPEEDINITPRICEC2);
			PlayerPrefs.SetInt("COINS", coins);


			// maxSpeed is reset to 180 here, so each branch adds its level's offset to the base
			// once. Buying level 2 gives 180 + 15 = 195, stored under "speed".
			maxSpeed = 180.0f;
			// Each level adds 7.5 to the 180 base, so level 12 stores 270. A level outside 1 to 12
			// matches no branch and leaves 180.
			if (MaxSpeedvalue == 1)
				maxSpeed = maxSpeed + 7.5f;
			else if (MaxSpeedvalue == 2)
				maxSpeed = maxSpeed + 15;
			else if (MaxSpeedvalue == 3)
				maxSpeed = maxSpeed + 22.5f;
			else if (MaxSpeedvalue == 4)
				maxSpeed = maxSpeed + 30;
			else if (MaxSpeedvalue == 5)
				maxSpeed = maxSpeed + 37.5f;
			else if (MaxSpeedvalue == 6)
				maxSpeed = maxSpeed + 45;
			else if (MaxSpeedvalue == 7)
				maxSpeed = maxSpeed + 52.5f;
			else if (MaxSpeedvalue == 8)
				maxSpeed = maxSpeed + 60;
			else if (MaxSpeedvalue == 9)
				maxSpeed = maxSpeed + 67.5f;
			else if (MaxSpeedvalue == 10)
				maxSpeed = maxSpeed + 75f;
			else if (MaxSpeedvalue == 11)
				maxSpeed = maxSpeed + 82.5f;
			else if (MaxSpeedvalue == 12)
				maxSpeed = maxSpeed + 90;

			// This is the only place the "speed" key is written; Update reads it for the km/h
			// readout.
			PlayerPrefs.SetFloat("speed", maxSpeed);
		}

		else
		{
			// Reached whenever the guard above fails; the panel is only activated here, never
			// hidden.
			notEnoughCoinsPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Buys one acceleration level, following the same steps and order as UpgradeMaxSpeed, with its
	/// own keys, price and image array.
	/// </summary>
	public void UpgradeAcceleration()
	{
		// A strict coin comparison is used, with a cap of 12 from Start; if either test fails, the
		// panel is shown instead.
		if (coins > ACCELERATIONINITPRICEC2 && MaxAccelerationvalue < maxAccelVal)
		{

			audioClip.Play();

			// The saved level is incremented rather than the in-memory one, which matches what
			// Start loaded.
			MaxAccelerationvalue = PlayerPrefs.GetFloat("MAXACCELERATIONC2");
			MaxAccelerationvalue++;

			SetAccelerationUpgradeImages(MaxAccelerationvalue);


			coins = coins - (int)ACCELERATIONINITPRICEC2;

			CoinsText.text = coins.ToString();
			// The price rises by the acceleration increment after the charge, so the current
			// purchase is billed at the old price.
			ACCELERATIONINITPRICEC2 = ACCELERATIONINITPRICEC2 + coinsToIncreaseAfterAccelerationUpgrade;
			AccelerationPriceText.text = ACCELERATIONINITPRICEC2.ToString();



			PlayerPrefs.SetFloat ("MAXACCELERATIONC2", MaxAccelerationvalue);
			PlayerPrefs.SetFloat("ACCELERATIONINITPRICEC2", ACCELERATIONINITPRICEC2);
			PlayerPrefs.SetInt("COINS", coins);


			// Each level is worth 0.5 more than the last, added to the base of 5. Level 4 stores
			// 5 + 2 = 7.
			accelerationRate = 5.0f;
			// At level 12 the stored rate is 5 + 6 = 11.
			if (MaxAccelerationvalue == 1)
				accelerationRate = accelerationRate + 0.5f;
			else if (MaxAccelerationvalue == 2)
				accelerationRate = accelerationRate + 1f;
			else if (MaxAccelerationvalue == 3)
				accelerationRate = accelerationRate + 1.5f;
			else if (MaxAccelerationvalue == 4)
				accelerationRate = accelerationRate + 2f;
			else if (MaxAccelerationvalue == 5)
				accelerationRate = accelerationRate + 2.5f;
			else if (MaxAccelerationvalue == 6)
				accelerationRate = accelerationRate + 3f;
			else if (MaxAccelerationvalue == 7)
				accelerationRate = accelerationRate + 3.5f;
			else if (MaxAccelerationvalue == 8)
				accelerationRate = accelerationRate + 4f;
			else if (MaxAccelerationvalue == 9)
				accelerationRate = accelerationRate + 4.5f;
			else if (MaxAccelerationvalue == 10)
				accelerationRate = accelerationRate + 5f;
			else if (MaxAccelerationvalue == 11)
				accelerationRate = accelerationRate + 5.5f;
			else if (MaxAccelerationvalue == 12)
				accelerationRate = accelerationRate + 6f;

			// Update divides this value by 11 for its percentage readout.
			PlayerPrefs.SetFloat("acceleration", accelerationRate);
		}
		else
		{
			notEnoughCoinsPanel.SetActive(true);
		}
	}


	/// <summary>
	/// Buys one handling level, following the same steps and order as UpgradeMaxSpeed.
	/// </summary>
	public void UpgradeHandling()
	{
		// The guard compares coins strictly against the handling price, and the level against its
		// cap of 12.
		if (coins > HandlingInitPriceC2 && MaxHandlingvalue < maxHandlingVal)
		{

			audioClip.Play();

			MaxHandlingvalue = PlayerPrefs.GetFloat("MAXHANDLINGC2");
			MaxHandlingvalue++;

			SetHandlingUpgradeImages(MaxHandlingvalue);

			// The price is truncated to int when it is charged.
			coins = coins - (int)HandlingInitPriceC2;
			CoinsText.text = coins.ToString();
			HandlingInitPriceC2 = HandlingInitPriceC2 + coinsToIncreaseAfterHandlingUpgrade;
			HandlingPriceText.text = HandlingInitPriceC2.ToString();


			PlayerPrefs.SetFloat ("MAXHANDLINGC2", MaxHandlingvalue);
			// The saved price key must be spelled exactly as Start reads it, or Start would fall
			// back to 1400 on the next load.
			PlayerPrefs.SetFloat("HandlingInitPriceC2", HandlingInitPriceC2);
			PlayerPrefs.SetInt("COINS", coins);

			// Each level adds 5 to the base tilt speed of 300. Level 3 stores 315.
			tiltspeed = 300.0f;
			// At level 12 the stored tilt speed is 300 + 60 = 360, the divisor used by Update.
			if (MaxHandlingvalue == 1)
				tiltspeed = tiltspeed + 5;
			else if (MaxHandlingvalue == 2)
				tiltspeed = tiltspeed + 10;
			else if (MaxHandlingvalue == 3)
				tiltspeed = tiltspeed + 15f;
			else if (MaxHandlingvalue == 4)
				tiltspeed = tiltspeed + 20;
			else if (MaxHandlingvalue == 5)
				tiltspeed = tiltspeed + 25f;
			else if (MaxHandlingvalue == 6)
				tiltspeed = tiltspeed + 30;
			else if (MaxHandlingvalue == 7)
				tiltspeed = tiltspeed + 35f;
			else if (MaxHandlingvalue == 8)
				tiltspeed = tiltspeed + 40;
			else if (MaxHandlingvalue == 9)
				tiltspeed = tiltspeed + 45f;
			else if (MaxHandlingvalue == 10)
				tiltspeed = tiltspeed + 50f;
			else if (MaxHandlingvalue == 11)
				tiltspeed = tiltspeed + 55f;
			else if (MaxHandlingvalue == 12)
				tiltspeed = tiltspeed + 60;

			// The stored tilt speed is read back by Update each frame.
			PlayerPrefs.SetFloat("handling", tiltspeed );
		}
		else
		{
			notEnoughCoinsPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Buys one braking level, following the same steps and order as UpgradeMaxSpeed.
	/// </summary>
	public void UpgradeBraking()
	{
		// The guard compares coins strictly against the braking price, and the level against its
		// cap of 12.
		if (coins > BRAKINGINITPRICEC2 && MaxBrakingvalue < maxBrakingVal)
		{

			audioClip.Play();

			// The level is re-read from PlayerPrefs and incremented, then saved under the same key
			// below.
			MaxBrakingvalue = PlayerPrefs.GetFloat("MAXBRAKINGC2");
			MaxBrakingvalue++;

			SetBrakeUpgradeImages(MaxBrakingvalue);

			coins = coins - (int)BRAKINGINITPRICEC2;

			CoinsText.text = coins.ToString();
			// The price rises only after the charge, so this purchase is billed at the old price.
			BRAKINGINITPRICEC2 = BRAKINGINITPRICEC2 + coinsToIncreaseAfterBrakeUpgrade;
			BrakePriceText.text = BRAKINGINITPRICEC2.ToString();


			PlayerPrefs.SetFloat ("MAXBRAKINGC2", MaxBrakingvalue);
			PlayerPrefs.SetFloat("BRAKINGINITPRICEC2", BRAKINGINITPRICEC2);
			PlayerPrefs.SetInt("COINS", coins);


			// Each branch adds its offset to the base of 4. Level 2 stores 4 + 1.2 = 5.2.
			decelerationBrakeRate = 4;
			// Each branch adds its listed offset to the base of 4; level 6 stores 7.6 and level 12
			// stores 10.
			if (MaxBrakingvalue == 1)
				decelerationBrakeRate = decelerationBrakeRate + 0.6f;
			else if (MaxBrakingvalue == 2)
				decelerationBrakeRate = decelerationBrakeRate + 1.2f;
			else if (MaxBrakingvalue == 3)
				decelerationBrakeRate = decelerationBrakeRate + 1.8f;
			else if (MaxBrakingvalue == 4)
				decelerationBrakeRate = decelerationBrakeRate + 2.4f;
			else if (MaxBrakingvalue == 5)
				decelerationBrakeRate = decelerationBrakeRate + 3f;
			else if (MaxBrakingvalue == 6)
				decelerationBrakeRate = decelerationBrakeRate + 3.6f;
			else if (MaxBrakingvalue == 7)
				decelerationBrakeRate = decelerationBrakeRate + 3.5f;
			else if (MaxBrakingvalue == 8)
				decelerationBrakeRate = decelerationBrakeRate + 4f;
			else if (MaxBrakingvalue == 9)
				decelerationBrakeRate = decelerationBrakeRate + 4.5f;
			else if (MaxBrakingvalue == 10)
				decelerationBrakeRate = decelerationBrakeRate + 5f;
			else if (MaxBrakingvalue == 11)
				decelerationBrakeRate = decelerationBrakeRate + 5.5f;
			else if (MaxBrakingvalue == 12)
				decelerationBrakeRate = decelerationBrakeRate + 6f;

			// Update divides this value by 14 for the braking percentage.
			PlayerPrefs.SetFloat("braking", decelerationBrakeRate);
		}
		else
		{
			notEnoughCoinsPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Buys one nitro level, following the same steps and order as UpgradeMaxSpeed.
	/// </summary>
	public void UpgradeNitro()
	{
		// The guard compares coins strictly against the nitro price, and the level against its cap
		// of 12.
		if (coins > NITROINITPRICEC2 && MaxNitrovalue < maxNitroVal)
		{

			audioClip.Play();

			MaxNitrovalue = PlayerPrefs.GetFloat("MAXNITROC2");
			MaxNitrovalue++;

			SetNitroUpgradeImages(MaxNitrovalue);


			coins = coins - (int)NITROINITPRICEC2;

			CoinsText.text = coins.ToString();
			// The nitro price rises by its Inspector increment and is saved right after.
			NITROINITPRICEC2 = NITROINITPRICEC2 + coinsToIncreaseAfterNitroUpgrade;
			NitroPriceText.text = NITROINITPRICEC2.ToString();


			PlayerPrefs.SetFloat ("MAXNITROC2", MaxNitrovalue);
			PlayerPrefs.SetFloat("NITROINITPRICEC2", NITROINITPRICEC2);
			PlayerPrefs.SetInt("COINS", coins);


			// Each level adds 5 to the base nitro rate of 30. Level 4 stores 50.
			nitroRate = 30;
			// At level 12 the stored rate is 30 + 60 = 90.
			if (MaxNitrovalue == 1)
				nitroRate = nitroRate + 5;
			else if (MaxNitrovalue == 2)
				nitroRate = nitroRate + 10;
			else if (MaxNitrovalue == 3)
				nitroRate = nitroRate + 15;
			else if (MaxNitrovalue == 4)
				nitroRate = nitroRate + 20;
			else if (MaxNitrovalue == 5)
				nitroRate = nitroRate + 25;
			else if (MaxNitrovalue == 6)
				nitroRate = nitroRate + 30;
			else if (MaxNitrovalue == 7)
				nitroRate = nitroRate + 35;
			else if (MaxNitrovalue == 8)
				nitroRate = nitroRate + 40;
			else if (MaxNitrovalue == 9)
				nitroRate = nitroRate + 45;
			else if (MaxNitrovalue == 10)
				nitroRate = nitroRate + 50;
			else if (MaxNitrovalue == 11)
				nitroRate = nitroRate + 55;
			else if (MaxNitrovalue == 12)
				nitroRate = nitroRate + 60;

			// Update divides this value by 60 for the nitro percentage.
			PlayerPrefs.SetFloat("nitro", nitroRate);
		}
		else
		{
			notEnoughCoinsPanel.SetActive(true);
		}
	}






	/// <summary>
	/// Lights the first val speed images, so val 3 activates indices 0, 1 and 2. The level is
	/// compared exactly, so only whole values 1 to 12 light anything, and images are never hidden.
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
			// Index 11 is the last one used, so the array must hold at least 12 images.
			SpeedImages[11].SetActive(true);
		}
	}

	/// <summary>
	/// Lights the first val braking images in the same way as the speed setter, with the same range
	/// of 1 to 12.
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
	/// Lights the first val acceleration images; a value of 0, as for a missing key, lights none.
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
	/// Lights the first val handling images; a value above 12 matches no branch and lights none.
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
	/// Lights the first val nitro images, using the same scheme as the other four setters.
	/// </summary>
	private void SetNitroUpgradeImages(float val)
	{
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
