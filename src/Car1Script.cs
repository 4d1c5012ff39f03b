/*
 * Drives the player's car in a Unity endless-road game, for one of the modes "TimeAttack",
 * "FreeRide" or "TwoWay" read from PlayerPrefs. Start applies the saved upgrade levels, then
 * starts coroutines that spawn traffic and time pickups 1000 units ahead of the car. Each frame,
 * Update moves the car forward and changes currentVelocity (units per frame at 60 fps) and
 * speedKPH (the number shown). Which path it takes depends on whether the accelerator, nitro or
 * brake is held, and UI pointer handlers set those flags. FixedUpdate steers sideways from the
 * device tilt. Pause, back and crash screens share one flow: currentVelocity is saved under
 * "currv", set to zero with the clock stopped, then read back when play resumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Car1Script : MonoBehaviour
{
    //components:
    Rigidbody rb;
    Quaternion calibrationQuaternion; //rotasyon elde etmek icin

    //variables:
    [SerializeField] bool rotateRight, rotateLeft, isBrake, isAccel;
    Animator myAnim;
    public GameObject carBody;
    /// <summary>
    /// The rates are base values from the inspector; UpgradeC1 adds the upgrade bonuses to
    /// tiltspeed, accelerationRate, decelerationBrakeRate, nitroRate and finalVelocity once at
    /// Start. initialVelocity and finalVelocity are the lower and upper bounds Update clamps
    /// currentVelocity to.
    /// </summary>
    public float tiltspeed, initialVelocity, finalVelocity, currentVelocity, accelerationRate, decelerationRate, decelerationBrakeRate, nitroRate;
    /// <summary>
    /// Speed shown on screen, kept apart from currentVelocity. It is changed by the
    /// Increase/Decrease methods and by fence hits, and it decides crashes (55 and up) and score
    /// tiers.
    /// </summary>
    [SerializeField] public float speedKPH = 25;
    /// <summary>
    /// accelerate and brake are set only by the pointer handlers. isPaused and isDead block the
    /// Escape key, and isPaused also stops scoring.
    /// </summary>
    bool accelerate, brake, pressed, isBoost, isPaused, isDead;
    /// <summary>
    /// Countdown in seconds for TimeAttack. TimeUp pickups add 5, and only while it is 55 or less,
    /// so it never goes above 60.
    /// </summary>
    private float timeLeft = 60;
    /// <summary>
    /// Game mode string read from the "WAY" key. It decides which coroutines run, how traffic is
    /// placed and whether score is kept.
    /// </summary>
    string way;
    public GameObject brakeLight1, brakeLight2, driftMarks, driftMarks_R, driftMarks_L, nitroEffect;
    public Text speedText, scoreText, timeText, distanceText;
    public GameObject pauseBtn, playBtn, backPanel, scorePanel, nearMissPanel, timeLeftPanel, crashPanel, noCoinsPanel;
    public GameObject cam1, cam2, cam3;
    /// <summary>
    /// Prefab pools for traffic. vehicles is used in single-direction modes, and TwoWay uses
    /// vehiclesRev (oncoming, placed with vehiclesRev[0]'s rotation) and vehiclesTW.
    /// </summary>
    public GameObject[] vehicles, vehiclesTW, vehiclesRev;
    public GameObject timeUp, timeUpTxt;
    /// <summary>
    /// Reference object for the distance readout. The straight-line distance to it, divided by
    /// 3600, is the displayed distance.
    /// </summary>
    public GameObject other;
    /// <summary>
    /// Nitro gauge. Its fillAmount (0 to 1) is the nitro left and is drained by Update while
    /// boosting.
    /// </summary>
    public Image _bar;
    /// <summary>
    /// Top and bottom of the displayed speed. maxSpeed also gates the fence speed penalty (40 and
    /// up).
    /// </summary>
    public float maxSpeed, minSpeed;
    // HashIDs
    int shakeHashID = Animator.StringToHash("isShake");
    private int score;
    private float currentTime;
    private int timeLeftInt;
    private float timeSpent;
    private int timeSpentInt;
    private float distance;
    private int coins;
    /// <summary>
    /// Factor turning the integer part of currentVelocity into km/h per second for nitro, braking
    /// and coasting.
    /// </summary>
    private const float UNITSPEEDKPH = 3.0f;
    // currentVelocity is the distance covered in one frame at this frame rate.
    private const float FRAMESPERSECOND = 60f;
    /// <summary>
    /// Sounds are used by index, 0 up to 9, so the array needs at least ten entries.
    /// </summary>
    [SerializeField]
    public AudioSource[] audioClip;

    /// <summary>
    /// Seconds between traffic spawns. Spawn reads it again before each wait, so the tier Update
    /// picks from the distance takes effect on the next spawn.
    /// </summary>
    float waitSpawnEnemyCar = 1.0f;
    /// <summary>
    /// Divisor for the nitro drain rate. Larger values make the bar last longer.
    /// </summary>
    float m_nitro_usage = 1.0f;

    void Awake()
    {
        // Removes the object tagged "Music" so its track does not play over the race sounds.
        Destroy(GameObject.FindGameObjectWithTag("Music"));
        Debug.Log(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Runs before anything reads the rates or speeds, and only once, because every bonus is
        // added on top of the current value.
        UpgradeC1();

        // Stops the screen from dimming, because a tilt-steered game gets no touch input while
        // steering.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Resets a time scale that may have been left at 0 by a pause or crash screen before the
        // scene was loaded.
        Time.timeScale = 1f;
        isPaused = false;
        isDead = false;
        initialVelocity = 2f;
        coins = PlayerPrefs.GetInt("COINS");
        //string referance
        way = PlayerPrefs.GetString("WAY");
        //componentler
        rb = GetComponent<Rigidbody>();
        myAnim = GetComponent<Animator>();
        speedText.text = speedKPH.ToString();

        // TimeAttack also falls through to the else branch below, so it gets both traffic and time
        // pickups.
        if (way == "TimeAttack")
        {
            timeLeftPanel.SetActive(true);
            StartCoroutine(SpawnTime());
        }
        // FreeRide has no traffic and no score display.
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
    /// Spawns traffic without end. The first wave comes one interval after start, and later waves
    /// use whatever waitSpawnEnemyCar holds when each wait begins. WaitForSeconds runs on scaled
    /// time, so spawning stops while Time.timeScale is 0.
    /// </summary>
    private IEnumerator Spawn()
    {
        yield return new WaitForSeconds(waitSpawnEnemyCar);
        while (true)
            {
                // No traffic is made while the car is slower than 5 units per frame, which
                // includes pause and crash, where the velocity is zeroed.
                if (currentVelocity >= 5)
                {
                    VehicleSpawner();
                    yield return new WaitForSeconds(waitSpawnEnemyCar);
                }
                else
                {
                    // Yields so the loop goes on at a later frame instead of spinning within one
                    // frame.
                    yield return new WaitForSeconds(0);
                }
            }
    }

    /// <summary>
    /// Puts a TimeUp pickup every 7 seconds, starting 7 seconds in and only while the car is moving
    /// at 5 or faster. Each pickup lands in a random lane with x from 47 to 103, 1000 units ahead,
    /// turned -90 degrees about y.
    /// </summary>
    private IEnumerator SpawnTime()
    {
        yield return new WaitForSeconds(7.0f);
        while (true)
        {
            if (currentVelocity >= 5)
            {
                Vector3 pos = new Vector3(Random.Range(47f, 103f), 0, transform.position.z+1000);
                Instantiate(timeUp, pos, Quaternion.Euler(0,-90,0));
                yield return new WaitForSeconds(7f);
            }
            else
            {
                yield return new WaitForSeconds(0);
            }
        }
    }

    /// <summary>
    /// Places one wave of traffic 1000 units ahead of the car with a random prefab from the
    /// matching pool. TwoWay puts one oncoming car at x 47 to 68 and one same-direction car at x 78
    /// to 99. Other modes put a single car anywhere from x 47 to 99.
    /// </summary>
    private void VehicleSpawner()
    {
        if (way == "TwoWay")
        {
            Vector3 posRev = new Vector3(Random.Range(68f, 47f), 0, transform.position.z + 1000);
            Instantiate(vehiclesRev[Random.Range(0, vehiclesRev.Length)], posRev, vehiclesRev[0].transform.rotation);

            Vector3 posTW = new Vector3(Random.Range(78f, 99f), 0, transform.position.z + 1000);
            Instantiate(vehiclesTW[Random.Range(0, vehiclesTW.Length)], posTW, Quaternion.identity);
        }
        else
        {
            //random spawning condition
            Vector3 pos = new Vector3(Random.Range(47f, 99f), 0, transform.position.z + 1000);
            Instantiate(vehicles[Random.Range(0, vehicles.Length)], pos, Quaternion.identity);
        }
    }

    /// <summary>
    /// Continue after a crash. It costs 500 coins and needs strictly more than 500, so a balance of
    /// exactly 500 goes to the no-coins panel. On success it restores the velocity saved at the
    /// crash and puts the minimum velocity back to 2 so the clamp in Update works again.
    /// </summary>
    public void YesBtn()
    {
     if (coins > 500)
     {
        coins -= 500;
        PlayerPrefs.SetInt("COINS", coins);
        crashPanel.SetActive(false);
        Time.timeScale = 1f;
        currentVelocity = PlayerPrefs.GetFloat("currv");
        initialVelocity = 2;
        isPaused = false;
        isDead = false;
     }
     else
     {
        crashPanel.SetActive(false);
        noCoinsPanel.SetActive(true);
     }
    }

    public void NoBtn()
    {
        Time.timeScale = 1f;
        // Leaves to build-index scene 6, the same scene reached when the TimeAttack clock runs
        // out.
        SceneManager.LoadScene(6);
    }

    //collision
    private void OnCollisionEnter(Collision collision)
    {
        //------------fence hit---------------------
        if (collision.gameObject.CompareTag("Fence"))
        {
            audioClip[4].Play();
            // Fence hits slow the car only on cars with maxSpeed 40 or more and only above 5
            // velocity. The speed drop of 1 can take the velocity below initialVelocity only until
            // Update's clamp runs.
            if (maxSpeed >= 40 && currentVelocity >= 5)
            {
                speedKPH -= 10;
                currentVelocity = currentVelocity - 1;
                speedText.text = speedKPH.ToString();
            }
        }
        //--------enemycar crash-------------------
        if (collision.gameObject.CompareTag("EnemyCar"))
        {
            // Hitting traffic at 55 km/h or more is a crash, and slower hits only play the bump
            // sound.
            if (speedKPH >= 55)
            {
                audioClip[5].Play();
                audioClip[7].Stop();
                // All traffic is removed so the road is empty if the player continues.
                GameObject[] enemyCars = GameObject.FindGameObjectsWithTag("EnemyCar");
                foreach (GameObject enemy in enemyCars)
                {
                    Destroy(enemy);
                }
                Time.timeScale = 0f;
                isPaused = true;
                isDead = true;
                crashPanel.SetActive(true);
                // Saved so YesBtn can resume at the same velocity, and zeroed so Spawn and
                // SpawnTime stop making objects.
                PlayerPrefs.SetFloat("currv", currentVelocity);
                currentVelocity = 0;
                initialVelocity = 0;
                audioClip[8].Play();
            }
            else
            {
                audioClip[4].Play();
            }
        }
        //---------timeup hit----------------------
        if (collision.gameObject.CompareTag("TimeUp"))
        {
            // The pickup is destroyed only when time is added. With more than 55 seconds left it
            // stays on the road and adds nothing.
            if (timeLeft <= 55)
            {
                audioClip[9].Play();
                timeLeft += 5;
                timeUpTxt.SetActive(true);
                Destroy(collision.gameObject);
            }
        }
    }

    /// <summary>
    /// Works out the distance each frame from the straight-line gap to the reference object, e.g.
    /// 7200 units gives 2.0, and writes it to PlayerPrefs every frame for other scenes to read.
    /// </summary>
    void Distance()
    {
        float dist = Vector3.Distance(other.transform.position, transform.position);
        distance = (dist / 3600) ;
        PlayerPrefs.SetFloat("DISTANCE", distance);
        distanceText.text = distance.ToString("F1");
    }

    /// <summary>
    /// Tilt steering in physics time. Only the x part of the calibrated accelerometer vector is
    /// used, and it sets the sideways velocity directly, scaled by tiltspeed.
    /// </summary>
    void FixedUpdate()
    {
        //tilting
        Vector3 normalizedAcceleration;
        Vector3 acceleration = Input.acceleration;
        Vector3 fixedAcceleration = FixAcceleration(acceleration);
        normalizedAcceleration = new Vector3(fixedAcceleration.x, 0, 0); //sadece x eksenini alalim. tilt veri
        rb.velocity = normalizedAcceleration * tiltspeed;
        // Pins the body to y = 0 so collisions and tilt cannot lift or sink it, while keeping x
        // and z.
        rb.position = new Vector3(transform.position.x, 0, transform.position.z);

        // A dead zone of 0.1 either way keeps small shakes of the device from setting a turn flag.
        if (fixedAcceleration.x > 0.1)
        {
            rotateRight = true;
            rotateLeft = false;
            if (transform.rotation.z > 0.2)
            {
                transform.Rotate(0, 0, 0);
            }

        }
        else if (fixedAcceleration.x < -0.1)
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
    /// Rotates the raw accelerometer reading by calibrationQuaternion so tilt is measured against
    /// that reference.
    /// </summary>
    Vector3 FixAcceleration(Vector3 acceleration)
    {
        return calibrationQuaternion * acceleration;
    }

    /// <summary>
    /// Each frame it runs the TimeAttack clock, updates distance and spawn interval, then moves the
    /// car. It takes the accelerate path if the accelerator is held; otherwise it takes nitro or
    /// coasting together with braking or not. Last it clamps velocity, feeds the Animator, scores
    /// and checks Escape.
    /// </summary>
    void Update()
    {
        if (way == "TimeAttack")
        {
            timeLeft -= Time.deltaTime;
            timeLeftInt = (int)timeLeft;
            timeText.text = timeLeftInt.ToString();
            if (timeLeft < 0)
            {
                SceneManager.LoadScene(6);
            }
        }

        Distance();

        // Distance tiers shorten the spawn interval. Distances that fall between tiers (such as
        // 4.5 or 17) match no branch and keep the last interval set, e.g. 0.8 from 2 to 5. Under 2
        // the start value 1.0 stays.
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

        // While the accelerator is held, nitro, braking and coasting are all skipped this frame.
        if (accelerate == true)
        {
            
            AccelerateCar();
            IncreaseSpeed();
            // Tyre marks and the skid sound appear only when turning above 7 velocity. A left tilt
            // shows the right-side marks and a right tilt the left-side ones.
            if (currentVelocity > 7)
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
            //Nitro speeding
            if (isBoost == true && _bar.fillAmount >= 0.05)
            {
                IncreaseNitroSpeed();
                _bar.fillAmount -= 0.1f / m_nitro_usage * Time.deltaTime;
                NitroAccelerateCar();
                if (_bar.fillAmount <= 0.05)
                {
                    PointerExitNitro();
                }

            }
            if (isBoost == false)
            {
                DecreaseSpeed();
            }

            // Both braking and coasting move the car. If currentVelocity has fallen to 0 or below,
            // it creeps forward at initialVelocity instead.
            if (brake == true)
            {
                DecelerateBrakesCar();
                if (currentVelocity > 0)
                {
                    if (currentVelocity > 5)
                    {
                        driftMarks.SetActive(true);
                    }
                    transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                else
                {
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
        // Keeps velocity between initialVelocity and finalVelocity. When paused, both it and
        // initialVelocity are 0, so the car stays still.
        currentVelocity = Mathf.Clamp(currentVelocity, initialVelocity, finalVelocity);

        myAnim.SetBool("isAccel", isAccel);
        myAnim.SetBool("isBrake", isBrake);
        myAnim.SetBool("moveRight", rotateRight);
        myAnim.SetBool("moveLeft", rotateLeft);
        // Scoring runs every frame the game is not paused, except in FreeRide.
        if (isPaused == false && way != "FreeRide")
        {
         UpdateScore();
        };

        //geri receptor
        if (Input.GetKeyDown(KeyCode.Escape) && isDead==false && isPaused==false)
        {
            BackBtnPressed();
        }
    }

    private void AccelerateCar()
    {

        currentVelocity = currentVelocity + accelerationRate * Time.deltaTime;
        // The forward advance is currentVelocity units per frame at 60 fps, scaled by the frame's
        // time, so distance covered does not depend on frame rate.
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);

    }

    /// <summary>
    /// Only lowers velocity. The caller in Update does the forward move afterwards.
    /// </summary>
    private void DecelerateCar()
    {
        currentVelocity = currentVelocity - decelerationRate * Time.deltaTime;

    }

    /// <summary>
    /// Brakes harder than coasting: velocity drops by decelerationBrakeRate per second. The shown
    /// speed is set to minSpeed once it reaches it, so it cannot go below.
    /// </summary>
    private void DecelerateBrakesCar()
    {
        currentVelocity = currentVelocity - decelerationBrakeRate * Time.deltaTime;
        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed; // this is minimum 
        }
        else
        {
            // As in DecreaseSpeed, the whole term is scaled by deltaTime. At currentVelocity 4
            // braking takes about 17 km/h a second off the display.
            speedKPH =  speedKPH - ((int)currentVelocity * UNITSPEEDKPH + 5) * Time.deltaTime;
        }
        speedText.text = speedKPH.ToString("F0");
    }

    /// <summary>
    /// Raises velocity by nitroRate per second and moves the car. The finalVelocity clamp in Update
    /// still caps it.
    /// </summary>
    private void NitroAccelerateCar()
    {
        nitroEffect.SetActive(true);
        currentVelocity = currentVelocity + nitroRate * Time.deltaTime;
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
    }

    /// <summary>
    /// Raises the shown speed by 1.5 km/h per second for each whole unit of velocity, e.g. 6.8
    /// gives 9 km/h per second. At or above maxSpeed it is replaced by a random value within 3 of
    /// maxSpeed, so the top speed shown wobbles.
    /// </summary>
    private void IncreaseSpeed()
    {
        
        speedKPH = speedKPH + ((int)currentVelocity * 1.5f) * Time.deltaTime; 
        if (speedKPH >= maxSpeed)
        {
            speedKPH = Random.Range(maxSpeed - 3, maxSpeed + 3);
        }
        speedText.text = speedKPH.ToString("F0");
    }
    /// <summary>
    /// Same as IncreaseSpeed with twice the factor: at velocity 10 nitro adds 30 km/h per second.
    /// </summary>
    private void IncreaseNitroSpeed()
    {
        //nitro hizlandirma
        speedKPH = speedKPH + ((int)currentVelocity * UNITSPEEDKPH) * Time.deltaTime; 
        if (speedKPH >= maxSpeed)
        {
            speedKPH = Random.Range(maxSpeed - 3, maxSpeed + 3);
        }
        speedText.text = speedKPH.ToString("F0");
    }

    private void DecreaseSpeed()
    {
        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed; // this is minimum 
        }
        else
        {
            // The whole term is scaled by deltaTime. Example: at currentVelocity 6 about 15.5 km/h
            // is removed each second until minSpeed stops it.
            speedKPH = speedKPH - ((int)currentVelocity * UNITSPEEDKPH - 2.5f) * Time.deltaTime; 
        }
        speedText.text = speedKPH.ToString("F0");
    }

    /// <summary>
    /// Adds points per frame by speed tier: 5 above 50, 6 above 180, 7 above 280. The total is
    /// stored as a float under "SCORE".
    /// </summary>
    private void UpdateScore()
    {
        // Speeds of 50 or below score nothing.
        if (speedKPH > 50 && speedKPH <= 180)
        {
            score += 5;
            scoreText.text = score.ToString(); 
            PlayerPrefs.SetFloat("SCORE",score);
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
    /// Toggles pause by whichever button is showing. It uses the same save-and-zero, then restore,
    /// handling of "currv" as the crash and back screens, so whichever of them saved last is the
    /// value a resume reads.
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
            Time.timeScale = 1f;
            currentVelocity = PlayerPrefs.GetFloat("currv");
            initialVelocity = 2;
            isPaused = false;
            pauseBtn.SetActive(true);
            playBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Escape handler: stops time, saves and zeroes velocity, and shows the confirm panel.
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

    /// <summary>
    /// Quits to scene 0. LoadScene takes effect after this frame, so the FreeRide mode key below is
    /// still removed.
    /// </summary>
    public void yesBtnPressed()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene(0);
        if (way == "FreeRide")
        {
            PlayerPrefs.DeleteKey("WAY");
        }
    }

    /// <summary>
    /// Closes the back panel and resumes at the saved velocity, with the clamp floor put back to 2.
    /// </summary>
    public void NoBtnPressed()
    {
        backPanel.SetActive(false);
        Time.timeScale = 1f;

        currentVelocity = PlayerPrefs.GetFloat("currv");

        initialVelocity = 2;
        isPaused = false;
    }

    /// <summary>
    /// Accelerator held: swaps sound 1 for sound 0 and sets the flag Update checks first.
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

    /// <summary>
    /// Brake held: sound, animator flag, Update's brake path and both brake lights go on together.
    /// </summary>
    public void PointerEnterBrake()
    {
        audioClip[2].Play();
        isBrake = true;
        brake = true;
        brakeLight1.SetActive(true);
        brakeLight2.SetActive(true);
    }

    public void PointerExitBrake()
    {
        audioClip[2].Stop();
        isBrake = false;
        brake = false;
        brakeLight1.SetActive(false);
        brakeLight2.SetActive(false);
    }

    /// <summary>
    /// Only sets isBoost. Update does the nitro work and only when the accelerator is not held.
    /// </summary>
    public void PointerEnterNitro()
    {
        Debug.Log("nitro pressed");
        audioClip[1].Stop();
        audioClip[3].Play();
        isBoost = true;
    }

    /// <summary>
    /// Also called by Update when the bar runs out, so the effect and sounds switch off without a
    /// pointer event.
    /// </summary>
    public void PointerExitNitro()
    {
        audioClip[1].Play();
        audioClip[3].Stop();
        nitroEffect.SetActive(false);
        isBoost = false;
    }

    /// <summary>
    /// Reads the five upgrade levels for this car. A level that is missing reads as 0 and adds no
    /// bonus.
    /// </summary>
    private void UpgradeC1()
    {
        float mspeed = PlayerPrefs.GetFloat("MAXSPEEDC1");
        float maccel = PlayerPrefs.GetFloat("MAXACCELERATIONC1");
        float mhand = PlayerPrefs.GetFloat("MAXHANDLINGC1");
        float mbrak = PlayerPrefs.GetFloat("MAXBRAKINGC1");
        float mnitro = PlayerPrefs.GetFloat("MAXNITROC1");
        SpeedDeterminer(mspeed);
        AccelerationDeterminer(maccel);
        HandlingDeterminer(mhand);
        BrakeDeterminer(mbrak);
        NitroDeterminer(mnitro);
    }

    /// <summary>
    /// Adds 8.8 km/h of maxSpeed and 0.5 of finalVelocity per level from 1 to 12, e.g. level 3
    /// gives +26.4 and +1.5. Other values add nothing. The resulting maxSpeed is saved under "MS1".
    /// </summary>
    void SpeedDeterminer(float ms)
    {
        if (ms == 1f)
        {
            maxSpeed = maxSpeed + 8.8f;
            finalVelocity = finalVelocity + 0.5f;
        }
        else if (ms == 2)
        {
            maxSpeed = maxSpeed + 17.6f;
            finalVelocity = finalVelocity + 1f;
        }
        else if (ms == 3)
        {
            maxSpeed = maxSpeed + 26.400002f;
            finalVelocity = finalVelocity + 1.5f;
        }
        else if (ms == 4)
        {
            maxSpeed = maxSpeed + 35.2f;
            finalVelocity = finalVelocity + 2f;
        }
        else if (ms == 5)
        {
            maxSpeed = maxSpeed + 44f;
            finalVelocity = finalVelocity + 2.5f;
        }
        else if (ms == 6)
        {
            maxSpeed = maxSpeed + 52.800003f;
            finalVelocity = finalVelocity + 3f;
        }
        else if (ms == 7)
        {
            maxSpeed = maxSpeed + 61.600002f;
            finalVelocity = finalVelocity + 3.5f;
        }
        else if (ms == 8)
        {
            maxSpeed = maxSpeed + 70.4f;
            finalVelocity = finalVelocity + 4f;
        }
        else if (ms == 9)
        {
            maxSpeed = maxSpeed + 79.200005f;
            finalVelocity = finalVelocity + 4.5f;
        }
        else if (ms == 10)
        {
            maxSpeed = maxSpeed + 88f;
            finalVelocity = finalVelocity + 5;
        }
        else if (ms == 11)
        {
            maxSpeed = maxSpeed + 96.8f;
            finalVelocity = finalVelocity + 5.5f;
        }
        else if (ms == 12)
        {
            maxSpeed = maxSpeed + 105.600006f;
            finalVelocity = finalVelocity + 6f;
        }
        PlayerPrefs.SetFloat("MS1", maxSpeed);
    }

    /// <summary>
    /// Adds 0.5 of brake deceleration per level from 1 to 12, e.g. level 12 gives +6. The result is
    /// saved under "MB1".
    /// </summary>
    void BrakeDeterminer(float mb)
    {
        if (mb == 1f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 0.5f;
        }
        else if (mb == 2)
        {
            decelerationBrakeRate = decelerationBrakeRate + 1f;
        }
        else if (mb == 3)
        {
            decelerationBrakeRate = decelerationBrakeRate + 1.5f;
        }
        else if (mb == 4)
        {
            decelerationBrakeRate = decelerationBrakeRate + 2f;
        }
        else if (mb == 5)
        {
            decelerationBrakeRate = decelerationBrakeRate + 2.5f;
        }
        else if (mb == 6)
        {
            decelerationBrakeRate = decelerationBrakeRate + 3f;
        }
        else if (mb == 7)
        {
            decelerationBrakeRate = decelerationBrakeRate + 3.5f;
        }
        else if (mb == 8)
        {
            decelerationBrakeRate = decelerationBrakeRate + 4f;
        }
        else if (mb == 9)
        {
            decelerationBrakeRate = decelerationBrakeRate + 4.5f;
        }
        else if (mb == 10)
        {
            decelerationBrakeRate = decelerationBrakeRate + 5f;
        }
        else if (mb == 11)
        {
            decelerationBrakeRate = decelerationBrakeRate + 5.5f;
        }
        else if (mb == 12)
        {
            decelerationBrakeRate = decelerationBrakeRate + 6f;
        }
        PlayerPrefs.SetFloat("MB1", decelerationBrakeRate);
    }

    /// <summary>
    /// Adds 0.5 of acceleration per level from 1 to 12. The result is saved under "MA1".
    /// </summary>
    void AccelerationDeterminer(float ma)
    {
        if (ma == 1f)
        {
            accelerationRate = accelerationRate + 0.5f;
        }
        else if (ma == 2)
        {
            accelerationRate = accelerationRate + 1f;
        }
        else if (ma == 3)
        {
            accelerationRate = accelerationRate + 1.5f;
        }
        else if (ma == 4)
        {
            accelerationRate = accelerationRate + 2f;
        }
        else if (ma == 5)
        {
            accelerationRate = accelerationRate + 2.5f;
        }
        else if (ma == 6)
        {
            accelerationRate = accelerationRate + 3f;
        }
        else if (ma == 7)
        {
            accelerationRate = accelerationRate + 3.5f;
        }
        else if (ma == 8)
        {
            accelerationRate = accelerationRate + 4f;
        }
        else if (ma == 9)
        {
            accelerationRate = accelerationRate + 4.5f;
        }
        else if (ma == 10)
        {
            accelerationRate = accelerationRate + 5f;
        }
        else if (ma == 11)
        {
            accelerationRate = accelerationRate + 5.5f;
        }
        else if (ma == 12)
        {
            accelerationRate = accelerationRate + 6f;
        }
        PlayerPrefs.SetFloat("MA1", accelerationRate);
    }

    /// <summary>
    /// Adds 5 of tiltspeed per level from 1 to 12, e.g. level 4 gives +20. The result is saved
    /// under "MH1".
    /// </summary>
    void HandlingDeterminer(float mh)
    {
        if (mh== 1f)
        {
            tiltspeed = tiltspeed + 5f;
        }
        else if (mh == 2)
        {
            tiltspeed = tiltspeed + 10f;
        }
        else if (mh == 3)
        {
            tiltspeed = tiltspeed + 15f;
        }
        else if (mh == 4)
        {
            tiltspeed = tiltspeed + 20f;
        }
        else if (mh == 5)
        {
            tiltspeed = tiltspeed + 25f;
        }
        else if (mh == 6)
        {
            tiltspeed = tiltspeed + 30f;
        }
        else if (mh == 7)
        {
            tiltspeed = tiltspeed + 35f;
        }
        else if (mh == 8)
        {
            tiltspeed = tiltspeed + 40f;
        }
        else if (mh == 9)
        {
            tiltspeed = tiltspeed + 45f;
        }
        else if (mh == 10)
        {
            tiltspeed = tiltspeed + 50f;
        }
        else if (mh == 11)
        {
            tiltspeed = tiltspeed + 55f;
        }
        else if (mh == 12)
        {
            tiltspeed = tiltspeed + 60f;
        }
        PlayerPrefs.SetFloat("MH1", tiltspeed);
    }

    /// <summary>
    /// Adds 2.5 of nitroRate per level from 1 to 12, e.g. level 12 gives +30. The result is saved
    /// under "MN1".
    /// </summary>
    void NitroDeterminer(float mn)
    {
        if (mn == 1f)
        {
            nitroRate = nitroRate + 2.5f;
        }
        else if (mn == 2)
        {
            nitroRate = nitroRate + 5f;
        }
        else if (mn == 3)
        {
            nitroRate = nitroRate + 7.5f;
        }
        else if (mn == 4)
        {
            nitroRate = nitroRate + 10f;
        }
        else if (mn == 5)
        {
            nitroRate = nitroRate + 12.5f;
        }
        else if (mn == 6)
        {
            nitroRate = nitroRate + 15f;
        }
        else if (mn == 7)
        {
            nitroRate = nitroRate + 17.5f;
        }
        else if (mn == 8)
        {
            nitroRate = nitroRate + 20f;
        }
        else if (mn == 9)
        {
            nitroRate = nitroRate + 22.5f;
        }
        else if (mn == 10)
        {
            nitroRate = nitroRate + 25f;
        }
        else if (mn == 11)
        {
            nitroRate = nitroRate + 27.5f;
        }
        else if (mn == 12)
        {
            nitroRate = nitroRate + 30f;
        }
        PlayerPrefs.SetFloat("MN1", nitroRate);
    }

    /// <summary>
    /// Cycles cameras 1 → 2 → 3 → 1, starting from the first one found active. If none is active
    /// nothing changes.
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
