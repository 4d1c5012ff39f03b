/*
 * Drives a player car in a Unity scene. Start reads saved upgrade levels and the game mode from
 * PlayerPrefs, adds bonuses to the inspector base values, and starts coroutines that place traffic
 * and time pickups 1000 units ahead of the car. Each Update moves the car along its local Z by
 * currentVelocity, changes the displayed speedKPH and score, and counts down time in TimeAttack,
 * while FixedUpdate sets sideways rigidbody velocity from device tilt. UI pointer handlers set the
 * accelerate, brake and boost flags that Update polls. Pause, back and crash paths save
 * currentVelocity under "currv" and zero it along with initialVelocity, and the resume handlers
 * restore it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Car3Script : MonoBehaviour
{
    private Rigidbody rb;
    /// <summary>
    /// Multiplied with the raw accelerometer vector in FixAcceleration before steering uses it.
    /// </summary>
    private Quaternion calibrationQuaternion;

    /// <summary>
    /// Set in FixedUpdate from tilt and read in Update for drift marks and the animator.
    /// </summary>
    private bool rotateRight, rotateLeft; //car motion
    /// <summary>
    /// Mirror the accelerate and brake flags but are only passed to the animator.
    /// </summary>
    private bool isBrake, isAccel; //lights animation

    private Animator myAnim;

    public GameObject carBody;
    public float tiltspeed;
    public float initialVelocity;
    public float finalVelocity;
    /// <summary>
    /// Distance moved per frame at 60 fps. Update clamps it every frame between initialVelocity and
    /// finalVelocity.
    /// </summary>
    public float currentVelocity;
    public float accelerationRate;
    public float decelerationRate;
    public float decelerationBrakeRate;
    public float nitroRate;
    private bool accelerate;
    private bool brake;
    private bool pressed;
    private bool isBoost;
    private bool isPaused;
    private string way;
    /// <summary>
    /// Shown speed, kept apart from currentVelocity. It picks the score tier and decides whether an
    /// EnemyCar hit ends the run.
    /// </summary>
    public float speedKPH = 25;


    public GameObject brakeLight1;
    public GameObject brakeLight2;
    public GameObject driftMarks;
    public GameObject driftMarks_R;
    public GameObject driftMarks_L;
    public GameObject nitroEffect;


    public Text speedText;
    public Text scoreText;
    public Text timeText;
    public Text distanceText;
    public GameObject pauseBtn;
    public GameObject playBtn;
    public GameObject backPanel;
    public GameObject scorePanel;
    public GameObject nearMissPanel;
    public GameObject timeLeftPanel;
    public GameObject crashPanel;
    public GameObject noCoinsPanel;




    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;

    /// <summary>
    /// Prefabs for modes other than TwoWay. TwoWay draws from vehiclesTW and vehiclesRev.
    /// </summary>
    public GameObject[] vehicles;
    public GameObject[] vehiclesTW;
    public GameObject[] vehiclesRev;

    public GameObject timeUp;
    public GameObject timeUpTxt;

    /// <summary>
    /// The distance from this object to the car gives the distance counter.
    /// </summary>
    public GameObject other;
    public float maxSpeed;
    public float minSpeed;

    private int score;

    /// <summary>
    /// A TimeUp pickup adds 5 only while 55 or less remains, so pickups never lift it above 60.
    /// </summary>
    private float timeLeft = 60;
    private float currentTime;
    private int timeLeftInt;

    private float timeSpent;
    private int timeSpentInt;

    private int distance;

    private int coins;
    private int shakeHashID = Animator.StringToHash("isShake");
    /// <summary>
    /// km/h added per second for each whole unit of currentVelocity.
    /// </summary>
    private const float UNITSPEEDKPH = 2.5f;
    // currentVelocity is the distance covered in one frame at this frame rate.
    private const float FRAMESPERSECOND = 60f;




    public Image _bar;
    /// <summary>
    /// Seconds between traffic spawns in Spawn. Update shortens it as distance grows.
    /// </summary>
    private float waitSpawnEnemyCar = 1f;

    /// <summary>
    /// Divides the drain rate. At 1 the bar loses 0.1 per second, so a full bar lasts about 9.5 s
    /// before the 0.05 cut-off.
    /// </summary>
    private float m_nitro_usage = 1f;

    /// <summary>
    /// Indices up to 9 are used below, so the array needs at least ten sources.
    /// </summary>
    public AudioSource[] audioClip;






    void Awake()
    {
        // Removes the object tagged Music when this car loads.
        Destroy(GameObject.FindGameObjectWithTag("Music"));
        Debug.Log(gameObject);
    }

    void Start()
    {
        // Stops the device dimming, since steering by tilt involves no touches.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Must run before anything reads maxSpeed, finalVelocity or the rates. It adds to the
        // inspector values, so a second call would add the bonuses twice.
        UpgradeC3();

        // timeScale is global and outlives scene loads, so a value of 0 left by a pause would
        // freeze this scene.
        Time.timeScale = 1f;
        isPaused = false;

        // Lower bound for the clamp in Update, so the car keeps moving at 2 units per frame unless
        // paused or crashed.
        initialVelocity = 2;
        coins = PlayerPrefs.GetInt("COINS");
        way = PlayerPrefs.GetString("WAY");
        rb = GetComponent<Rigidbody>();

        myAnim = GetComponent<Animator>();

        speedText.text = speedKPH.ToString();


        // TimeAttack also falls into the else below, so it gets traffic as well as pickups.
        if (way == "TimeAttack")
        {
            timeLeftPanel.SetActive(true);
            StartCoroutine(SpawnTime());
        }
        // FreeRide hides the score UI and starts no traffic.
        if (way == "FreeRide")
        {
            nearMissPanel.SetActive(false);
            scorePanel.SetActive(false);

        }
        else
        { 

            StartCoroutine(Spawn());
        }
    }
    /// <summary>
    /// Waits the current interval and spawns only while currentVelocity is at least 5. Otherwise it
    /// rechecks the next frame. The interval is read again on each pass, so changes from Update
    /// apply at the next wait. Scaled waits stall while timeScale is 0.
    /// </summary>
    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(waitSpawnEnemyCar);
        while (true)
        {

            if (currentVelocity >= 5f)
            {
                VehicleSpawner();

                yield return new WaitForSeconds(waitSpawnEnemyCar);
            }
            else
            {
                yield return new WaitForSeconds(0);
            }


        }
    }
    IEnumerator SpawnTime()
    {
        yield return new WaitForSeconds(7f);
        while (true)
        {

            if (currentVelocity >= 5f)
            {
                // Pickup lands at a random x between 47 and 103, 1000 units ahead.
                Vector3 timeUpPosition = new Vector3(Random.Range(47f, 103f), 0, transform.position.z + 1000);
                Instantiate(timeUp, timeUpPosition, Quaternion.Euler(0, -90, 0));


                yield return new WaitForSeconds(7f);
            }
            else
            {
                yield return new WaitForSeconds(0);
            }


        }
    }
    /// <summary>
    /// Spawns 1000 units ahead of the car. TwoWay places two cars: one from vehiclesRev with x
    /// between 44 and 68, using the first prefab's rotation, and one from vehiclesTW with x between
    /// 78 and 102. Other modes place one car from vehicles with x between 44 and 102. The integer
    /// Random.Range excludes its maximum, so the index stays in range. An empty array makes the
    /// indexing throw.
    /// </summary>
    void VehicleSpawner()
    {

        if (way == "TwoWay")
        {
            Vector3 vehicleRevPosition = new Vector3(Random.Range(68f, 44f), 0, transform.position.z + 1000);
            Instantiate(vehiclesRev[Random.Range(0, vehiclesRev.Length)], vehicleRevPosition, vehiclesRev[0].transform.rotation);

            Vector3 vehicleTwPosition = new Vector3(Random.Range(78f, 102f), 0, transform.position.z + 1000);
            Instantiate(vehiclesTW[Random.Range(0, vehiclesTW.Length)], vehicleTwPosition, Quaternion.identity);
        }
        else
        {
            Vector3 vehiclePosition = new Vector3(Random.Range(44f, 102f), 0, transform.position.z + 1000);
            Instantiate(vehicles[Random.Range(0, vehicles.Length)], vehiclePosition, Quaternion.identity);
        }


    }

    void Distance()
    {
        // Straight-line distance divided by 3600 and truncated. For example, 9000 units gives 2.
        // The result is saved under DISTANCE every frame.
        float tmpDistance = Vector3.Distance(other.transform.position, transform.position);
        distance = (int)(tmpDistance / 3600);
        PlayerPrefs.SetFloat("DISTANCE", distance);
        distanceText.text = distance.ToString("F1");
    }


    /// <summary>
    /// Needs more than 500 coins, so exactly 500 is refused. On success it deducts 500, saves the
    /// balance and resumes with the velocity saved at the crash. Otherwise timeScale stays 0 and
    /// noCoinsPanel is shown.
    /// </summary>
    public void YesBtn()
    {
        if (coins > 500)
        {
            coins -= 500;
            PlayerPrefs.SetInt("COINS", coins);
            crashPanel.SetActive(false);
            Time.timeScale = 1;
            currentVelocity = PlayerPrefs.GetFloat("currv");
            initialVelocity = 2;
            isPaused = false;
        }
        else
        {
            crashPanel.SetActive(false);
            noCoinsPanel.SetActive(true);
        }
    }
    public void NoBtn()
    {
        Time.timeScale = 1;
        // Loads the scene at build index 6.
        SceneManager.LoadScene(6);
    }
    void OnCollisionEnter(Collision collision)
    {
        // Costs 10 km/h and one velocity unit, but only when maxSpeed is at least 40 and
        // currentVelocity is at least 5. The clamp in Update keeps currentVelocity at or above
        // initialVelocity.
        if (collision.gameObject.CompareTag("Fence") && maxSpeed >= 40 && currentVelocity >= 5)
        {

            speedKPH -= 10;
            currentVelocity--;
            speedText.text = speedKPH.ToString();

        }
        if (collision.gameObject.CompareTag("EnemyCar"))
        {
            Debug.Log("enemycar");
            // A hit ends the run only at a shown speed of 55 or more. Slower contact just plays a
            // sound.
            if (speedKPH >= 55)
            {
                
                audioClip[7].Stop();
                audioClip[5].Play();
                // Clears every car tagged EnemyCar, so a paid continue starts on an empty road.
                GameObject[] enemyCar = GameObject.FindGameObjectsWithTag("EnemyCar");

                foreach (GameObject item in enemyCar)
                {
                    Destroy(item);
                }
                // With timeScale 0, deltaTime is 0, so Update still runs but moves nothing.
                Time.timeScale = 0;
                isPaused = true;
                crashPanel.SetActive(true);
                // Saved before zeroing so that YesBtn can restore it.
                PlayerPrefs.SetFloat("currv", currentVelocity);

                currentVelocity = 0;
                initialVelocity = 0;
                audioClip[8].Play();
            }
            else
            {
                audioClip[2].Play();
            }
        }
        // Outside this limit the pickup is left in place.
        if (collision.gameObject.CompareTag("TimeUp") && timeLeft <= 55)
        {
            audioClip[9].Play();   
            timeLeft += 5;
            timeUpTxt.SetActive(true);
            Destroy(collision.gameObject);
        }


    }

    /// <summary>
    /// Replaces the rigidbody velocity every physics step with a sideways-only value, so forward
    /// motion comes from transform.Translate in Update.
    /// </summary>
    void FixedUpdate()
    {
        //get the state of the horizontal axis in the accelerometer
        Vector3 acceleration = Input.acceleration;

        //limit the forward effect on the car for steering safety
        Vector3 adjustedAcceleration = FixAcceleration(acceleration);

        Vector3 direction = new Vector3(adjustedAcceleration.x, 0, 0);
        // For example, tilt x 0.3 with tiltspeed 20 gives 6 units per second sideways.
        rb.velocity = direction * tiltspeed;

        //zero out the Y-axis 
        rb.position = new Vector3(transform.position.x, 0, transform.position.z);

        //for drifting
        if (adjustedAcceleration.x > .1)
        {
            // Tilt within ±0.1 counts as straight.
            rotateRight = true;
            rotateLeft = false;

            if (transform.rotation.z > .2)
            {
                transform.Rotate(0, 0, 0);
            }
        }
        else if (adjustedAcceleration.x < -.1)
        {
            rotateRight = false;
            rotateLeft = true;
        }
        else
        {
            rotateLeft = false;
            rotateRight = false;
        }
    }

    /// <summary>
    /// Rotates the raw accelerometer vector by calibrationQuaternion.
    /// </summary>
    Vector3 FixAcceleration(Vector3 acceleration)
    {
        //Zero out the unity, accelerometers calibration is set at base,forward and left when initializing
        return calibrationQuaternion * acceleration;
    }


    void Update()
    {

        if (way == "TimeAttack")
        {
            // Scaled time, so the countdown stops while paused. Dropping below 0 loads scene 6.
            timeLeft -= Time.deltaTime;
            // Truncates, so 0.9 seconds shows as 0.
            timeLeftInt = (int)timeLeft;
            timeText.text = timeLeftInt.ToString();
            if (timeLeft < 0)
            {
                SceneManager.LoadScene(6);
            }
        }


        Distance();
        // Distances outside every band, such as 16 to 19 or under 2, assign nothing and keep the
        // previous interval, which starts at 1 s. For example, distance 12 sets 0.6 s.
        if (distance >= 2 && distance <= 4)
        {
            waitSpawnEnemyCar = 0.8f;
        }
        else if (distance >= 5 && distance <= 10)
        {
            waitSpawnEnemyCar = 0.7f;
        }
        else if (distance >= 11 && distance <= 15)
        {
            waitSpawnEnemyCar = 0.6f;
        }
        else if (distance >= 20 && distance <= 25)
        {
            waitSpawnEnemyCar = 0.5f;
        }
        else if (distance >= 30 && distance <= 35)
        {
            waitSpawnEnemyCar = 0.4f;
        }
        else if (distance >= 40 && distance <= 45)
        {
            waitSpawnEnemyCar = 0.4f;
        }
        else if (distance >= 50)
        {
            waitSpawnEnemyCar = 0.4f;
        }
        // AccelerateCar moves the car and IncreaseSpeed raises speedKPH. Above currentVelocity 10,
        // tilting left shows driftMarks_R and tilting right shows driftMarks_L.
        if (accelerate)
        {
            AccelerateCar();
            IncreaseSpeed();
            if (currentVelocity > 10)
            {
                if (rotateLeft == true)
                {
                    if (!audioClip[6].isPlaying)
                    {
                        audioClip[6].Play();
                    }
                    driftMarks_R.SetActive(true);
                    driftMarks_L.SetActive(false);
                }
                else if (rotateRight == true)
                {
                    if (!audioClip[6].isPlaying)
                    {
                        audioClip[6].Play();
                    }
                    driftMarks_L.SetActive(true);
                    driftMarks_R.SetActive(false);
                }
                else
                {
                    driftMarks_L.SetActive(false);
                    driftMarks_R.SetActive(false);
                }
            }
            else
            {
                driftMarks_L.SetActive(false);
                driftMarks_R.SetActive(false);
            }
        }
        else
        {
            // This nitro branch runs only while the accelerator is not held. The block after it
            // drains the bar while the accelerator is held.
            if (isBoost && _bar.fillAmount >= .05)
            {
                // Runs only without the accelerator. It raises speedKPH up to maxSpeed, drains the
                // bar and translates the car on top of the brake or coast translation below, so
                // boosting moves the car twice per frame. Dropping to 0.05 ends the boost.
                IncreaseNitroSpeed();
                _bar.fillAmount -= 0.1f / m_nitro_usage * Time.deltaTime;
                NitroAccelerateCar();
                if (_bar.fillAmount <= .05)
                {
                    PointerExitNitro();
                }
            }
            // No speed decay while the boost flag is set, even with an empty bar.
            if (isBoost == false)
            {
                DecreaseSpeed();
            }
            // Braking lowers both speeds and lays drift marks above velocity 8. Without braking
            // the car coasts through DecelerateCar.
            if (brake)
            {
                DecelerateBrakesCar();
                if (currentVelocity > 0)
                {
                    Debug.Log(driftMarks.activeSelf);
                    if(currentVelocity > 8)
                    {
                        driftMarks.SetActive(true);
                    }
                    // currentVelocity is a distance per frame at 60 fps, scaled by the frame's
                    // time, so travel speed does not depend on frame rate.
                    transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                else
                {
                    // When currentVelocity is 0 or less, the car moves at initialVelocity instead.
                    transform.Translate(0, 0, initialVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
            }
            else
            {
                driftMarks.SetActive(false);
                DecelerateCar();
                if (currentVelocity > 0)
                {
                    transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                else
                {
                    transform.Translate(0, 0, initialVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
            }
        }



        // With the accelerator held, the bar drains and the car gets an extra nitro translation,
        // but speedKPH still rises only through IncreaseSpeed.
        if (accelerate && isBoost && _bar.fillAmount >= .05)
        {
            _bar.fillAmount -= 0.1f / m_nitro_usage * Time.deltaTime;
            NitroAccelerateCar();
            if (_bar.fillAmount <= .05)
            {
                PointerExitNitro();
            }
        }



        // Applied after all changes this frame. After a pause both values are 0, so the car stays
        // at 0.
        currentVelocity = Mathf.Clamp(currentVelocity, initialVelocity, finalVelocity);

        myAnim.SetBool("isAccel", isAccel);
        myAnim.SetBool("isBrake", isBrake);

        myAnim.SetBool("moveRight", rotateRight);
        myAnim.SetBool("moveLeft", rotateLeft);

        // Score is added once per frame, not per second.
        if (isPaused == false && way != "FreeRide")
        {
            UpdateScore();
        }

        if (Input.GetKeyDown(KeyCode.Escape) && isPaused == false)
        {
            BackBtnPressed();
        }
    }

    void AccelerateCar()
    {

        // For example, rate 3 at deltaTime 0.02 adds 0.06.
        currentVelocity = currentVelocity + (accelerationRate * Time.deltaTime);

        // At 60 fps deltaTime is about 1/60, so the car moves currentVelocity units per frame. For
        // example, velocity 5 gives 300 units per second.
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);

    }
    /// <summary>
    /// Only lowers velocity. The caller does the translation.
    /// </summary>
    void DecelerateCar()
    {

        currentVelocity = currentVelocity - (decelerationRate * Time.deltaTime);


    }

    void DecelerateBrakesCar()
    {
        currentVelocity = currentVelocity - (decelerationBrakeRate * Time.deltaTime);

        // The floor is checked before subtracting, so speedKPH can sit below minSpeed for one
        // frame before it snaps back.
        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed;
        }
        else
        {
            // The whole term is frame-scaled, so at currentVelocity 8 one second drops speedKPH
            // by 25.
            speedKPH -= ((int)currentVelocity * UNITSPEEDKPH + 5) * Time.deltaTime;
            Debug.Log(currentVelocity);
        }


        speedText.text = speedKPH.ToString("F0");

    }
    void NitroAccelerateCar()
    {
        // PointerExitNitro turns the effect off.
        nitroEffect.SetActive(true);
        currentVelocity = currentVelocity + (nitroRate * Time.deltaTime);

        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
    }

    void IncreaseSpeed()
    {
        // The cast truncates, so velocity 4.9 counts as 4 and adds 10 km/h per second.
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;
        if (speedKPH >= maxSpeed)
        {
            // At the cap the shown speed jitters randomly within ±3 of maxSpeed each frame.
            speedKPH = Random.Range(maxSpeed - 3, maxSpeed + 3);
        }
        speedText.text = speedKPH.ToString("F0");
    }

    void IncreaseNitroSpeed()
    {
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;
        if (speedKPH >= maxSpeed)
        {
            // Unlike IncreaseSpeed, this clamps to maxSpeed exactly.
            speedKPH = maxSpeed;
        }
        speedText.text = speedKPH.ToString("F0");
    }

    void DecreaseSpeed()
    {
        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed;
        }
        else
        {
            // (int)currentVelocity * 2.5 minus 2.5, scaled by deltaTime. At currentVelocity 4
            // that is 7.5 per second.
            speedKPH -= ((int)currentVelocity * UNITSPEEDKPH -  UNITSPEEDKPH) * Time.deltaTime;
        }


        speedText.text = speedKPH.ToString("F0");
    }
    void UpdateScore()
    {
        // Adds 5 per frame above 50 up to 180, 6 up to 280 and 7 beyond. At 50 or less nothing is
        // added. The total is saved as a float under SCORE.
        if (speedKPH > 50 && speedKPH <= 180)
        {
            score += 5;
            scoreText.text = score.ToString();
            PlayerPrefs.SetFloat("SCORE", score);
        }
        else if (speedKPH > 180 && speedKPH <= 280)
        {
            score += 6;
            scoreText.text = score.ToString();
            PlayerPrefs.SetFloat("SCORE", score);
        }
        else if (speedKPH > 280)
        {
            score += 7;
            scoreText.text = score.ToString();
            PlayerPrefs.SetFloat("SCORE", score);
        }
    }

    /// <summary>
    /// Toggles based on which button is visible. It saves and zeroes velocity like the crash path.
    /// </summary>
    public void PauseBtnPressed()
    {
        if (pauseBtn.activeSelf)
        {
            Time.timeScale = 0f;
            PlayerPrefs.SetFloat("currv", currentVelocity);
            currentVelocity = 0;
            initialVelocity = 0;
            isPaused = true;

            playBtn.SetActive(true);
            pauseBtn.SetActive(false);
        }
        else if (playBtn.activeSelf)
        {
            Time.timeScale = 1;
            currentVelocity = PlayerPrefs.GetFloat("currv");
            initialVelocity = 2;
            isPaused = false;
            pauseBtn.SetActive(true);
            playBtn.SetActive(false);
        }

    }
    /// <summary>
    /// Same freeze as pause, but it shows backPanel. NoBtnPressed undoes it.
    /// </summary>
    private void BackBtnPressed()
    {
        Time.timeScale = 0f;
        PlayerPrefs.SetFloat("currv", currentVelocity);
        currentVelocity = 0;
        initialVelocity = 0;
        isPaused = true;
        backPanel.SetActive(true);
    }
    public void yesBtnPressed()
    {
        Time.timeScale = 1;
        // The load completes after this frame, so the DeleteKey below still runs.
        SceneManager.LoadScene(0);
        if (way == "FreeRide")
        {
            PlayerPrefs.DeleteKey("WAY");
        }
    }
    public void NoBtnPressed()
    {
        backPanel.SetActive(false);
        Time.timeScale = 1;
        currentVelocity = PlayerPrefs.GetFloat("currv");
        // Restores the same floor that Start sets.
        initialVelocity = 2;
        isPaused = false;
    }

    /// <summary>
    /// Pointer handlers set the flags that Update polls each frame.
    /// </summary>
    public void PointerEnterAccelerator()
    {
        
        audioClip[1].Stop();
        audioClip[0].Play();
        isAccel = true;
        accelerate = true;
    }
    public void PointerExitAccelerator()
    {
        
        audioClip[0].Stop();
        audioClip[1].Play();
        isAccel = false;
        accelerate = false;
    }
    public void PointerEnterBrake()
    {
        audioClip[3].Play();
        isBrake = true;
        brake = true;
        brakeLight1.SetActive(true);
        brakeLight2.SetActive(true);
    }
    public void PointerExitBrake()
    {
        audioClip[3].Stop();
        isBrake = false;
        brake = false;
        brakeLight1.SetActive(false);
        brakeLight2.SetActive(false);
    }

    public void PointerEnterNitro()
    {

        audioClip[0].Stop();
        audioClip[4].Play();
        // Set even with an empty bar. Update's 0.05 checks then block drain and movement, but the
        // flag still stops speed decay.
        isBoost = true;
    }
    public void PointerExitNitro()
    {
        // Restarts audioClip[0] whether or not the accelerator is held.
        audioClip[0].Play();
        audioClip[4].Stop();
        nitroEffect.SetActive(false);
        isBoost = false;
    }

    /// <summary>
    /// Reads five upgrade levels. A missing key reads as 0, which matches no branch and adds no
    /// bonus.
    /// </summary>
    void UpgradeC3()
    {
        float speed = PlayerPrefs.GetFloat("MAXSPEEDC3");
        float accel = PlayerPrefs.GetFloat("MAXACCELERATIONC3");
        float handle = PlayerPrefs.GetFloat("MAXHANDLINGC3");
        float braking = PlayerPrefs.GetFloat("MAXBRAKINGC3");
        float nitro = PlayerPrefs.GetFloat("MAXNITROC3");
        SpeedDeterminer(speed);
        AccelerationDeterminer(accel);
        HandlingDeterminer(handle);
        BrakeDeterminer(braking);
        NitroDeterminer(nitro);
    }
    /// <summary>
    /// Levels 1 to 12 add 7.5 times the level to maxSpeed and 0.5 times the level to finalVelocity.
    /// For example, level 4 adds 30 and 2. Other values add nothing. The result is saved as MS3.
    /// </summary>
    void SpeedDeterminer(float ms)
    {

        if (ms == 1)
        {
            maxSpeed += 7.5f;
            finalVelocity += .5f;
        }
        else if (ms == 2)
        {
            maxSpeed += 7.5f * 2f;
            finalVelocity += 1f;
        }
        else if (ms == 3)
        {
            maxSpeed += 7.5f * 3f;
            finalVelocity += 1.5f;
        }
        else if (ms == 4)
        {
            maxSpeed += 7.5f * 4f;
            finalVelocity += 2f;
        }
        else if (ms == 5)
        {
            maxSpeed += 7.5f * 5f;
            finalVelocity += 2.5f;
        }
        else if (ms == 6)
        {
            maxSpeed += 7.5f * 6f;
            finalVelocity += 3f;
        }
        else if (ms == 7)
        {
            maxSpeed += 7.5f * 7f;
            finalVelocity += 3.5f;
        }
        else if (ms == 8)
        {
            maxSpeed += 7.5f * 8f;
            finalVelocity += 4f;
        }
        else if (ms == 9)
        {
            maxSpeed += 7.5f * 9f;
            finalVelocity += 4.5f;
        }
        else if (ms == 10)
        {
            maxSpeed += 7.5f * 10f;
            finalVelocity += 5f;
        }
        else if (ms == 11)
        {
            maxSpeed += 7.5f * 11f;
            finalVelocity += 5.5f;
        }
        else if (ms == 12)
        {
            maxSpeed += 7.5f * 12f;
            finalVelocity += 6f;
        }

        PlayerPrefs.SetFloat("MS3", maxSpeed);
    }

    /// <summary>
    /// A lookup per level, not a fixed step. For example, level 4 adds 5 and level 5 adds 3. The
    /// result is saved as MB3.
    /// </summary>
    void BrakeDeterminer(float mb)
    {

        if (mb == 1)
        {
            decelerationBrakeRate += 2f;
        }
        else if (mb == 2)
        {
            decelerationBrakeRate += 3f;
        }
        else if (mb == 3)
        {
            decelerationBrakeRate += 4f;
        }
        else if (mb == 4)
        {
            decelerationBrakeRate += 5f;
        }
        else if (mb == 5)
        {
            decelerationBrakeRate += 3f;
        }
        else if (mb == 6)
        {
            decelerationBrakeRate += 3.5f;
        }
        else if (mb == 7)
        {
            decelerationBrakeRate += 4f;
        }
        else if (mb == 8)
        {
            decelerationBrakeRate += 4.5f;
        }
        else if (mb == 9)
        {
            decelerationBrakeRate += 5f;
        }
        else if (mb == 10)
        {
            decelerationBrakeRate += 5.5f;
        }
        else if (mb == 11)
        {
            decelerationBrakeRate += 5.5f;
        }
        else if (mb == 12)
        {
            decelerationBrakeRate += 6f;
        }

        PlayerPrefs.SetFloat("MB3", decelerationBrakeRate);
    }

    /// <summary>
    /// Adds 0.5 times the level for levels 1 to 12, then saves MA3.
    /// </summary>
    void AccelerationDeterminer(float ma)
    {

        if (ma == 1)
        {
            accelerationRate += .5f;
        }
        else if (ma == 2)
        {
            accelerationRate += 1f;
        }
        else if (ma == 3)
        {
            accelerationRate += 1.5f;
        }
        else if (ma == 4)
        {
            accelerationRate += 2f;
        }
        else if (ma == 5)
        {
            accelerationRate += 2.5f;
        }
        else if (ma == 6)
        {
            accelerationRate += 3f;
        }
        else if (ma == 7)
        {
            accelerationRate += 3.5f;
        }
        else if (ma == 8)
        {
            accelerationRate += 4f;
        }
        else if (ma == 9)
        {
            accelerationRate += 4.5f;
        }
        else if (ma == 10)
        {
            accelerationRate += 5f;
        }
        else if (ma == 11)
        {
            accelerationRate += 5.5f;
        }
        else if (ma == 12)
        {
            accelerationRate += 6f;
        }
        PlayerPrefs.SetFloat("MA3", accelerationRate);
    }

    /// <summary>
    /// Adds 5 times the level to the sideways tilt speed, then saves MH3.
    /// </summary>
    void HandlingDeterminer(float mh)
    {
        if (mh == 1)
        {
            tiltspeed += 5;
        }
        else if (mh == 2)
        {
            tiltspeed += 10;
        }
        else if (mh == 3)
        {
            tiltspeed += 15;
        }
        else if (mh == 4)
        {
            tiltspeed += 20;
        }
        else if (mh == 5)
        {
            tiltspeed += 25;
        }
        else if (mh == 6)
        {
            tiltspeed += 30;
        }
        else if (mh == 7)
        {
            tiltspeed += 35;
        }
        else if (mh == 8)
        {
            tiltspeed += 40;
        }
        else if (mh == 9)
        {
            tiltspeed += 45;
        }
        else if (mh == 10)
        {
            tiltspeed += 50;
        }
        else if (mh == 11)
        {
            tiltspeed += 55;
        }
        else if (mh == 12)
        {
            tiltspeed += 60;
        }
        PlayerPrefs.SetFloat("MH3", tiltspeed);
    }
    /// <summary>
    /// Adds 5 times the level for levels 1 to 12. For example, level 3 adds 15. Saves MN3.
    /// </summary>
    void NitroDeterminer(float mn)
    {
        if (mn == 1)
        {
            nitroRate += 5;
        }
        else if (mn == 2)
        {
            nitroRate += 10;
        }
        else if (mn == 3)
        {
            nitroRate += 15;
        }
        else if (mn == 4)
        {
            nitroRate += 20;
        }
        else if (mn == 5)
        {
            nitroRate += 25;
        }
        else if (mn == 6)
        {
            nitroRate += 30;
        }
        else if (mn == 7)
        {
            nitroRate += 35;
        }
        else if (mn == 8)
        {
            nitroRate += 40;
        }
        else if (mn == 9)
        {
            nitroRate += 45;
        }
        else if (mn == 10)
        {
            nitroRate += 50;
        }
        else if (mn == 11)
        {
            nitroRate += 55;
        }
        else if (mn == 12)
        {
            nitroRate += 60;
        }
        PlayerPrefs.SetFloat("MN3", nitroRate);
    }

    /// <summary>
    /// Cycles cam1 to cam2 to cam3 and back. If none is active, nothing changes.
    /// </summary>
    public void changeCam()
    {
        if (cam1.activeSelf == true)
        {
            cam2.SetActive(true);
            cam1.SetActive(false);
            cam3.SetActive(false);
        }
        else if (cam2.activeSelf == true)
        {
            cam3.SetActive(true);
            cam1.SetActive(false);
            cam2.SetActive(false);
        }
        else if (cam3.activeSelf == true)
        {
            cam1.SetActive(true);
            cam2.SetActive(false);
            cam3.SetActive(false);
        }
    }
}
