/*
 * Runs the player's car in a tilt-steered endless driving mode chosen by the WAY preference
 * ("TimeAttack", "FreeRide", "TwoWay" or any other value). Start applies the stored upgrade
 * levels, then starts coroutines that spawn traffic and time pickups about 1000 units ahead of the
 * car. Each Update advances the car with transform.Translate, while FixedUpdate only sets sideways
 * velocity from the accelerometer. Speed lives in two values that move together: currentVelocity,
 * which drives movement and is clamped between initialVelocity and finalVelocity, and speedKPH,
 * which feeds the speedometer, score and crash checks. Pause, back and crash dialogs all freeze
 * time and park the velocity in the "currv" preference so the matching resume handler can restore
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms.Impl;

public class Car2Script : MonoBehaviour
{
    private Rigidbody rb;
    private Quaternion calibrationQuaternion;
    private bool rotateRight;
    private bool rotateLeft;
    private bool isBrake;
    private bool isAccel;
    private Animator myAnim;
    public GameObject carBody;
    public float speedKPH = 25f;
    /// <summary>
    /// Seconds remaining in TimeAttack; it counts down in Update and time pickups add to it.
    /// </summary>
    private float timeLeft = 60f;
    public float tiltspeed;
    public float initialVelocity;
    public float finalVelocity;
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
    /// <summary>
    /// Seconds between traffic spawns; Spawn re-reads it on every loop, so changes made in Update
    /// take effect at the next wait.
    /// </summary>
    private float waitSpawnEnemyCar = 1f;
    public Image _bar;
    private string way;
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
    private int shakeHashID = Animator.StringToHash("isShake");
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

    public GameObject[] vehicles;
    public GameObject[] vehiclesTW;
    public GameObject[] vehiclesRev;
    public GameObject timeUp;
    public GameObject timeUpTxt;
    public GameObject other;

    /// <summary>
    /// Divisor for nitro drain: with 1, the bar loses 0.1 of its fill per second.
    /// </summary>
    private float m_nitro_usage = 1f;
    private int randomDistance;


    public float maxSpeed;
    public float minSpeed;
    private int score;
    private float currentTime;
    private int timeLeftInt;
    private float timeSpent;
    private int timeSpentInt;
    private int distance;
    private int coins;

    /// <summary>
    /// Speedometer km/h gained or lost per second for each whole unit of currentVelocity.
    /// </summary>
    private const float UNITSPEEDKPH = 2.5f;
    // currentVelocity is the distance covered in one frame at this frame rate.
    private const float FRAMESPERSECOND = 60f;

    //Audio
    public AudioSource[] audioClip;
    private void Awake()
    {
       
        // Removes the menu music object before this scene's own audio sources take over.
        Destroy(GameObject.FindGameObjectWithTag("Music"));
    }


    void Start()
    {
        // Keeps the screen awake, since steering is by tilt and may go long without a touch.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Upgrades are added on top of the inspector values, so this runs once, before anything
        // reads maxSpeed or the rates.
        UpgradeC2();
        // Time scale is global and survives scene loads, so a frozen value from an earlier pause
        // is cleared here.
        Time.timeScale = 1;
        isPaused = false;
        initialVelocity = 2f;
        coins = PlayerPrefs.GetInt("COINS");
        way = PlayerPrefs.GetString("WAY");
        rb = GetComponent<Rigidbody>();
        myAnim = GetComponent<Animator>();
        speedText.text = speedKPH.ToString();

        // TimeAttack gets its countdown panel and pickups. Because it is not FreeRide, it also
        // falls into the else branch below and gets traffic.
        if (way == "TimeAttack")
        {
            timeLeftPanel.SetActive(true);
            StartCoroutine(SpawnTime());
        }
        // FreeRide has no traffic, score or near-miss display. Every other mode starts the traffic
        // coroutine.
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

    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(waitSpawnEnemyCar);
        // Traffic only spawns while currentVelocity is at least 5; otherwise the loop yields and
        // checks again later, without spawning.
        while (true)
        {

            if (currentVelocity >= 5f)
            {

                VehicleSpawner();

                //Enemy Car Waiting Time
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
                // Pickups land at a random x between 47 and 103 and are turned -90 degrees about
                // y.
                Vector3 pos = new Vector3(UnityEngine.Random.Range(47f, 103f), 0, transform.position.z + 1000);
                Instantiate(timeUp, pos, Quaternion.Euler(0, -90, 0));

                yield return new WaitForSeconds(7f);

            }
            else
            {
                yield return new WaitForSeconds(0);
            }
        }
    }

    private void VehicleSpawner()
    {
        // TwoWay spawns two cars per tick: one from vehiclesRev in the 44–68 x band with that
        // prefab's rotation, and one from vehiclesTW in the 78–102 band with no rotation.
        if (way == "TwoWay")
        {

            Vector3 pos = new Vector3(UnityEngine.Random.Range(68f, 44f), 0, transform.position.z + 1000);
            int i = UnityEngine.Random.Range(0, vehiclesRev.Length);
            Instantiate(vehiclesRev[i], pos, vehiclesRev[0].transform.rotation);


            Vector3 pos2 = new Vector3(UnityEngine.Random.Range(78f, 102f), 0, transform.position.z + 1000);
            int j = UnityEngine.Random.Range(0, vehiclesTW.Length);
            Instantiate(vehiclesTW[j], pos2, Quaternion.identity);
        }
        else
        {
            // Other modes spawn one car at any x from 44 to 102.
            Vector3 pos = new Vector3(UnityEngine.Random.Range(44f, 102f), 0, transform.position.z + 1000);
            int i = UnityEngine.Random.Range(0, vehicles.Length);
            Instantiate(vehicles[i], pos, Quaternion.identity);
        }
    }

    private void TimeSpent()
    {
        timeSpent += Time.deltaTime;
        timeSpentInt = (int)timeSpent;
    }

    /// <summary>
    /// Continue after a crash costs 500 coins. It needs strictly more than 500, so a balance of
    /// exactly 500 shows the no-coins panel.
    /// </summary>
    public void YesBtn()
    {

        if (coins > 500)
        {
            coins -= 500;
            PlayerPrefs.SetInt("COINS", coins);
            crashPanel.SetActive(false);
            Time.timeScale = 1;
            // Restores the velocity saved at the crash and the usual floor of 2, undoing the
            // zeroing in OnCollisionEnter.
            currentVelocity = PlayerPrefs.GetFloat("currv");
            initialVelocity = 2f;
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
        // Time scale must be reset before the load, or the next scene would start frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene(6);
    }


    //Car2 Hit Objects
    void OnCollisionEnter(Collision collision)
    {
        // Hitting a fence costs 10 km/h on the display and 1 unit of velocity, but only when
        // maxSpeed is at least 40 and the car is doing 5 or more. The Update clamp later raises
        // velocity back to initialVelocity if it has dropped below it.
        if (collision.gameObject.CompareTag("Fence") && maxSpeed >= 40 && currentVelocity >= 5f)
        {
            speedKPH -= 10f;
            currentVelocity -= 1f;
            speedText.text = speedKPH.ToString();


        }

        if (collision.gameObject.CompareTag("EnemyCar"))
        {

            Debug.Log("enemycar");
            // Crashes are decided by the displayed speed: at 55 km/h or more the run stops, and
            // below that only a bump sound plays.
            if (speedKPH >= 55)
            {
                audioClip[7].Stop();
                audioClip[5].Play();
                // Every enemy car is removed so the player does not hit one again straight after
                // continuing.
                GameObject[] cars = GameObject.FindGameObjectsWithTag("EnemyCar");

                foreach (GameObject car in cars)
                {
                    Destroy(car);
                }


                // Freezing time and saving velocity to "currv" follows the same pattern as pause.
                // YesBtn reads the value back.
                Time.timeScale = 0;
                isPaused = true;
                crashPanel.SetActive(true);
                PlayerPrefs.SetFloat("currv", currentVelocity);
                currentVelocity = 0;
                initialVelocity = 0f;
                audioClip[8].Play();
            }
            else
            {
                audioClip[4].Play();
            }



        }

        // Pickups are taken only when 55 s or less remain, so they top up to at most 60 (for
        // example 54 → 59). Above that the pickup is not destroyed.
        if (collision.gameObject.CompareTag("TimeUp") && timeLeft <= 55)
        {
            audioClip[9].Play();
            timeLeft += 5f;
            timeUpTxt.SetActive(true);
            Destroy(collision.gameObject);
        }
    }
    private void Distance()
    {
        // Distance is measured from the reference object "other". The cast to int happens before
        // the division by 3600, so for example 7300 units gives 2.
        float dist = Vector3.Distance(other.transform.position, transform.position);
        distance = (int)dist / 3600;
        PlayerPrefs.SetFloat("DISTANCE", distance);
        distanceText.text = distance.ToString("F1");
    }

    /// <summary>
    /// Physics only moves the car sideways. Forward motion comes from Translate calls in Update.
    /// </summary>
    private void FixedUpdate()
    {
        //Car2 Handling for Accelerometer

        Vector3 carMovementAccelerometer;
        var acceleration = Input.acceleration;

        acceleration = FixAcceleration(acceleration);
        carMovementAccelerometer = new Vector3(acceleration.x, 0, 0);
        // Velocity has only an x part, scaled by tiltspeed, which the handling upgrade raises.
        rb.velocity = carMovementAccelerometer * tiltspeed;

        // Pins the body to y = 0 every physics step so collisions cannot lift or sink it.
        rb.position = new Vector3(transform.position.x, 0, transform.position.z);
        // A ±0.1 dead zone: tilts within it set neither turn flag, which the animator and drift
        // marks both read.
        if (acceleration.x > 0.1)
        {
            rotateRight = true;
            rotateLeft = false;
            if ((transform.rotation.z) > 0.2)
            {
                transform.Rotate(0, 0, 0);
            }
        }
        else if (acceleration.x < -0.1)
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

    Vector3 FixAcceleration(Vector3 acceleration)
    {
        // Rotates the raw device tilt by calibrationQuaternion before it is used.
        return calibrationQuaternion * acceleration;
    }

    void Update()
    {
        if (way == "TimeAttack")
        {
            // Time.deltaTime is 0 while paused (time scale 0), so the countdown stops during
            // dialogs.
            timeLeft -= Time.deltaTime;
            timeLeftInt = (int)timeLeft;
            timeText.text = (timeLeftInt).ToString();
            if (timeLeft < 0)
            {
                SceneManager.LoadScene(6);
            }
        }


        // Distance runs before the tier checks below, so they see this frame's value.
        Distance();

        // Shorter spawn gaps as distance grows. Values outside every tier (0–1, 16–19, 26–29,
        // 36–39, 46–49) leave the previous gap in place, so at 17 the 0.6 s gap from the 11–15
        // tier still holds.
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
        // Holding the accelerator raises both velocity and the speedometer. Drift marks and the
        // skid sound only appear above velocity 8 while the car is tilted.
        if (accelerate)
        {
            AccelerateCar();
            IncreaseSpeed();

            if (currentVelocity > 8)
            {
                if (rotateLeft)
                {

                    if (!audioClip[6].isPlaying)
                    {
                        audioClip[6].Play();
                    }
                    // Tilting left shows the right-hand marks and tilting right shows the
                    // left-hand ones.
                    driftMarks_R.SetActive(true);
                    driftMarks_L.SetActive(false);

                }
                else if (rotateRight)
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

            // Nitro without the accelerator: it updates the speedometer itself, because
            // IncreaseSpeed is not called on this path.
            if (isBoost && _bar.fillAmount >= 0.05f)

            {
                IncreaseNitroSpeed();
                // Example: with m_nitro_usage 1, a full bar drains 0.1 per second, so it takes
                // about 9.5 s to reach the 0.05 cut-off.
                _bar.fillAmount -= 0.1f / m_nitro_usage * Time.deltaTime;
                NitroAccelerateCar();

                // Running dry ends the boost just as releasing the button would, turning off the
                // flame and sound.
                if (_bar.fillAmount <= 0.05)
                {
                    PointerExitNitro();
                }
            }

            //Won't decelerate while on boost
            if (!isBoost)
            {
                DecreaseSpeed();
            }

            // While braking, velocity drops by the brake rate and the display by
            // DecelerateBrakesCar's formula. Drift marks turn on above velocity 8.
            if (brake)
            {
                DecelerateBrakesCar();

                if (currentVelocity > 0f)
                {

                    if (currentVelocity > 8)
                    {
                        driftMarks.SetActive(true);
                    }
                    // currentVelocity is the distance moved per frame at 60 fps, scaled by the
                    // frame's time, so ground speed does not depend on the frame rate.
                    transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                else
                {
                    // At zero velocity (possible only when initialVelocity has been set to 0) the
                    // car moves at initialVelocity instead.
                    transform.Translate(0, 0, initialVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
            }
            else
            {
                driftMarks.SetActive(false);
                // Coasting: velocity drops at decelerationRate, and the drift marks shown while
                // braking are hidden.
                DecelerateCar();

                if (currentVelocity > 0f)
                {
                    transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                else
                {
                    transform.Translate(0, 0, initialVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
            }
        }

        // This second nitro block runs while the accelerator is held; the block above handles
        // nitro when it is not.
        if (accelerate && isBoost && _bar.fillAmount >= 0.05f)

        {
            // On this path the speedometer is already handled by IncreaseSpeed, so only velocity
            // and movement are boosted. That means the car is translated both here and in
            // AccelerateCar in the same frame.
            _bar.fillAmount -= 0.1f / m_nitro_usage * Time.deltaTime;
            NitroAccelerateCar();
            if (_bar.fillAmount <= 0.05)
            {
                PointerExitNitro();
            }
        }

        // The floor is initialVelocity, 2 in play and 0 while paused or crashed, and the ceiling
        // is finalVelocity, which the speed upgrade raises.
        currentVelocity = Mathf.Clamp(currentVelocity, initialVelocity, finalVelocity);
        myAnim.SetBool("isAccel", isAccel);
        myAnim.SetBool("isBrake", isBrake);

        myAnim.SetBool("moveRight", rotateRight);
        myAnim.SetBool("moveLeft", rotateLeft);

        // Score stops while paused and in FreeRide.
        if (!isPaused && way != "FreeRide")
        {
            UpdateScore();
        }
        // Escape is also the Android back key. The !isPaused check stops a second press from
        // overwriting the saved "currv" with the zeroed velocity.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPaused)
        {

            BackBtnPressed();




        }

    }

    //Accelerate Method
    void AccelerateCar()
    {
        // Velocity rises by accelerationRate per second. Movement uses the same per-frame scaling
        // as the braking and coasting paths.
        currentVelocity += accelerationRate * Time.deltaTime;
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
    }

    //Deccelerate Method
    void DecelerateCar()
    {
        currentVelocity -= decelerationRate * Time.deltaTime;

    }

    //Deccelerate by using Brakes 
    void DecelerateBrakesCar()
    {
        // Lowers velocity by the brake rate. The km/h display is lowered separately below and
        // stops at minSpeed.
        currentVelocity -= decelerationBrakeRate * Time.deltaTime;

        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed;
        }
        else
        {
            // The whole term is scaled by deltaTime. For example, velocity 10 takes 30 km/h off
            // each second.
            speedKPH -= ((int)currentVelocity * UNITSPEEDKPH + 5f) * Time.deltaTime;
            // Logs the current velocity on each braking frame while the display is still above
            // minSpeed.
            Debug.Log(currentVelocity);
        }
        speedText.text = speedKPH.ToString("F0");
    }

    void NitroAccelerateCar()
    {

        nitroEffect.SetActive(true);
        // Nitro adds nitroRate per second to velocity and moves the car once more this frame.
        currentVelocity += nitroRate * Time.deltaTime;
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);

    }
    void IncreaseSpeed()
    {
        //Speedometer
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;

        if (speedKPH >= maxSpeed)
        {
            // Once the display reaches maxSpeed it is reset to a random value within ±3 of it, so
            // the top speed reading wavers instead of stopping.
            speedKPH = UnityEngine.Random.Range(maxSpeed - 3f, maxSpeed + 3f);
        }
        speedText.text = speedKPH.ToString("F0");

    }

    /// <summary>
    /// Uses the same formula and cap as IncreaseSpeed. It is called from the nitro path when the
    /// accelerator is not held.
    /// </summary>
    void IncreaseNitroSpeed()
    {

        //Speedometer
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;
        if (speedKPH >= maxSpeed)
        {
            speedKPH = UnityEngine.Random.Range(maxSpeed - 3f, maxSpeed + 3f);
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
            // This subtracts int(velocity) × 2.5 km/h less 2.5 every second, so the display falls
            // gradually until it reaches minSpeed.
            speedKPH -= (((int)currentVelocity * UNITSPEEDKPH) - UNITSPEEDKPH) * Time.deltaTime;
        }
        speedText.text = speedKPH.ToString("F0");

    }

    

    /// <summary>
    /// Points are added every frame by speed band: +5 above 50 up to 180 km/h, +6 up to 280, and +7
    /// above that. At 50 or below nothing is added.
    /// </summary>
    void UpdateScore()
    {

        if (speedKPH > 50 && speedKPH <= 180)
        {
            score += 5;


            scoreText.text = score.ToString();
            // The int score is saved as a float preference each time it changes.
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

    //Pause or play button.
    public void PauseBtnPressed()
    {

        // One handler serves both buttons: whichever is visible decides whether this call pauses
        // or resumes, and then the two are swapped.
        if (pauseBtn.activeSelf == true)
        {
            Time.timeScale = 0;
            // Parks velocity in "currv" and zeros both it and the floor, so the clamp in Update
            // keeps the car still until resume.
            PlayerPrefs.SetFloat("currv", currentVelocity);
            currentVelocity = 0;
            initialVelocity = 0f;
            isPaused = true;
            playBtn.SetActive(true);
            pauseBtn.SetActive(false);

        }

        else if (playBtn.activeSelf == true)
        {
            Time.timeScale = 1;
            currentVelocity = PlayerPrefs.GetFloat("currv");
            initialVelocity = 2f;
            isPaused = false;
            pauseBtn.SetActive(true);
            playBtn.SetActive(false);
        }
    }

    //Back Button
    void BackBtnPressed()
    {

        // Uses the same freeze-and-save steps as pause, but shows the back panel instead of
        // swapping buttons.
        Time.timeScale = 0;
        PlayerPrefs.SetFloat("currv", currentVelocity);
        currentVelocity = 0;
        initialVelocity = 0f;
        isPaused = true;
        backPanel.SetActive(true);


    }
    //Yes Button When the Back Button is Clicked.
    public void yesBtnPressed()
    {
        Time.timeScale = 1;
        // The scene change takes effect after this call returns, so the WAY cleanup below still
        // runs.
        SceneManager.LoadScene(0);

        if (way == "FreeRide")
        {
            // Only FreeRide clears the stored mode.
            PlayerPrefs.DeleteKey("WAY");
        }
    }

    //No Button When the Back Button is Clicked. 
    public void NoBtnPressed()
    {
        backPanel.SetActive(false);
        Time.timeScale = 1;
        // Restores the speed saved by BackBtnPressed.
        currentVelocity = PlayerPrefs.GetFloat("currv");
        initialVelocity = 2f;
        isPaused = false;

    }

    public void PointerEnterAccelerator()
    {
        // Accelerator sound 0 replaces sound 1 while the button is held, and the two swap back on
        // release.
        audioClip[1].Stop();
        audioClip[0].Play();
        // isAccel feeds the animator and accelerate drives the Update logic; the two are set
        // together.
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
    //Break Button
    public void PointerEnterBrake()
    {

        // Brake sound, animator flag, Update flag and both brake lights all switch on together,
        // and PointerExitBrake turns them all off.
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

    //Nitro Button
    public void PointerEnterNitro()
    {
        // Sound 1 is stopped during the boost and restarted by PointerExitNitro.
        audioClip[1].Stop();
        audioClip[3].Play();
        isBoost = true;

    }

    public void PointerExitNitro()
    {

        // This also runs when the bar runs dry, so the flame and boost flag are reset without a
        // touch event.
        audioClip[1].Play();
        audioClip[3].Stop();
        nitroEffect.SetActive(false);
        isBoost = false;


    }
    //-----------------------------------------------------------------------------------------//

    private void UpgradeC2()
    {

        // Levels come from preferences; missing keys read as 0, which matches no level, so the
        // inspector values stay as set.
        float maxSpeedC2 = PlayerPrefs.GetFloat("MAXSPEEDC2");
        float maxAccelerationC2 = PlayerPrefs.GetFloat("MAXACCELERATIONC2");
        float maxHandlingC2 = PlayerPrefs.GetFloat("MAXHANDLINGC2");
        float maxBrakingC2 = PlayerPrefs.GetFloat("MAXBRAKINGC2");
        float maxNitroC2 = PlayerPrefs.GetFloat("MAXNITROC2");

        // Each determiner adds to the current field and saves the result under its own key (MS2,
        // MA2, MH2, MB2, MN2).
        SpeedDeterminer(maxSpeedC2);
        AccelerationDeterminer(maxAccelerationC2);
        HandlingDeterminer(maxHandlingC2);
        BrakeDeterminer(maxBrakingC2);
        NitroDeterminer(maxNitroC2);



    }




    private void SpeedDeterminer(float ms)
    {

        // Level n adds 7.5·n to maxSpeed and 0.5·n to finalVelocity; for example level 4 adds 30
        // and 2. Levels outside 1–12 change nothing, but the value is still saved.
        if (ms == 1f)
        {
            maxSpeed = maxSpeed + 7.5f;
            finalVelocity = finalVelocity + 0.5f;
        }
        else if (ms == 2f)
        {
            maxSpeed = maxSpeed + 15f;
            finalVelocity = finalVelocity + 1f;
        }
        else if (ms == 3f)
        {
            maxSpeed = maxSpeed + 22.5f;
            finalVelocity = finalVelocity + 1.5f;
        }
        else if (ms == 4f)
        {
            maxSpeed = maxSpeed + 30f;
            finalVelocity = finalVelocity + 2f;
        }
        else if (ms == 5f)
        {
            maxSpeed = maxSpeed + 37.5f;
            finalVelocity = finalVelocity + 2.5f;
        }
        else if (ms == 6f)
        {
            maxSpeed = maxSpeed + 45f;
            finalVelocity = finalVelocity + 3f;
        }
        else if (ms == 7f)
        {
            maxSpeed = maxSpeed + 52.5f;
            finalVelocity = finalVelocity + 3.5f;
        }
        else if (ms == 8f)
        {
            maxSpeed = maxSpeed + 60f;
            finalVelocity = finalVelocity + 4f;
        }
        else if (ms == 9f)
        {
            maxSpeed = maxSpeed + 67.5f;
            finalVelocity = finalVelocity + 4.5f;
        }

        else if (ms == 10f)
        {
            maxSpeed = maxSpeed + 75f;
            finalVelocity = finalVelocity + 5f;
        }
        else if (ms == 11f)
        {
            maxSpeed = maxSpeed + 82.5f;
            finalVelocity = finalVelocity + 5.5f;
        }
        else if (ms == 12f)
        {
            maxSpeed = maxSpeed + 90f;
            finalVelocity = finalVelocity + 6f;
        }

        PlayerPrefs.SetFloat("MS2", maxSpeed);
    }

    private void BrakeDeterminer(float mb)
    {

        // Levels 1–6 add 0.6 per level and 7–12 add 0.5 per level, so level 6 adds 3.6 and level 7
        // adds 3.5.
        if (mb == 1f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 0.6f;
        }
        else if (mb == 2f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 1.2f;
        }
        else if (mb == 3f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 1.8000001f;
        }
        else if (mb == 4f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 2.4f;
        }
        else if (mb == 5f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 3f;
        }
        else if (mb == 6f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 3.6000001f;
        }
        else if (mb == 7f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 3.5f;
        }
        else if (mb == 8f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 4f;
        }
        else if (mb == 9f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 4.5f;
        }
        else if (mb == 10f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 5f;
        }
        else if (mb == 11f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 5.5f;
        }
        else if (mb == 12f)
        {
            decelerationBrakeRate = decelerationBrakeRate + 6f;
        }


        PlayerPrefs.SetFloat("MB2", decelerationBrakeRate);
    }

    private void AccelerationDeterminer(float ma)
    {
        // Level n adds 0.5·n to accelerationRate; for example level 6 adds 3.
        if (ma == 1f)
        {
            accelerationRate = accelerationRate + 0.5f;
        }
        else if (ma == 2f)
        {
            accelerationRate = accelerationRate + 1f;
        }
        else if (ma == 3f)
        {
            accelerationRate = accelerationRate + 1.5f;
        }
        else if (ma == 4f)
        {
            accelerationRate = accelerationRate + 2f;
        }
        else if (ma == 5f)
        {
            accelerationRate = accelerationRate + 2.5f;
        }
        else if (ma == 6f)
        {
            accelerationRate = accelerationRate + 3f;
        }
        else if (ma == 7f)
        {
            accelerationRate = accelerationRate + 3.5f;
        }
        else if (ma == 8f)
        {
            accelerationRate = accelerationRate + 4f;
        }
        else if (ma == 9f)
        {
            accelerationRate = accelerationRate + 4.5f;
        }
        else if (ma == 10f)
        {
            accelerationRate = accelerationRate + 5f;
        }
        else if (ma == 11f)
        {
            accelerationRate = accelerationRate + 5.5f;
        }
        else if (ma == 12f)
        {
            accelerationRate = accelerationRate + 6f;
        }
        PlayerPrefs.SetFloat("MA2", accelerationRate);
    }

    private void HandlingDeterminer(float mh)
    {

        // Level n adds 5·n to tiltspeed, which scales sideways velocity in FixedUpdate; for
        // example level 3 adds 15.
        if (mh == 1f)
        {
            tiltspeed = tiltspeed + 5;
        }
        else if (mh == 2f)
        {
            tiltspeed = tiltspeed + 10;
        }
        else if (mh == 3f)
        {
            tiltspeed = tiltspeed + 15;
        }
        else if (mh == 4f)
        {
            tiltspeed = tiltspeed + 20;
        }
        else if (mh == 5f)
        {
            tiltspeed = tiltspeed + 25;
        }
        else if (mh == 6f)
        {
            tiltspeed = tiltspeed + 30;
        }
        else if (mh == 7f)
        {
            tiltspeed = tiltspeed + 35;
        }
        else if (mh == 8f)
        {
            tiltspeed = tiltspeed + 40;
        }
        else if (mh == 9f)
        {
            tiltspeed = tiltspeed + 45;
        }
        else if (mh == 10f)
        {
            tiltspeed = tiltspeed + 50;
        }
        else if (mh == 11f)
        {
            tiltspeed = tiltspeed + 55;
        }
        else if (mh == 12f)
        {
            tiltspeed = tiltspeed + 60;
        }

        PlayerPrefs.SetFloat("MH2", tiltspeed);
    }

    private void NitroDeterminer(float mn)
    {

        // Level n adds 5·n to nitroRate. The checks are separate ifs, but a level equals only one
        // value, so at most one applies.
        if (mn == 1f)
        {
            nitroRate = nitroRate + 5f;
        }
        if (mn == 2f)
        {
            nitroRate = nitroRate + 10f;
        }
        if (mn == 3f)
        {
            nitroRate = nitroRate + 15f;
        }
        if (mn == 4f)
        {
            nitroRate = nitroRate + 20f;
        }
        if (mn == 5f)
        {
            nitroRate = nitroRate + 25f;
        }
        if (mn == 6f)
        {
            nitroRate = nitroRate + 30f;
        }
        if (mn == 7f)
        {
            nitroRate = nitroRate + 35f;
        }
        if (mn == 8f)
        {
            nitroRate = nitroRate + 40f;
        }
        if (mn == 9f)
        {
            nitroRate = nitroRate + 45f;
        }
        if (mn == 10f)
        {
            nitroRate = nitroRate + 50f;
        }
        if (mn == 11f)
        {
            nitroRate = nitroRate + 55f;
        }
        if (mn == 12f)
        {
            nitroRate = nitroRate + 60f;
        }

        PlayerPrefs.SetFloat("MN2", nitroRate);
    }

    public void changeCam()
    {

        // Cycles camera 1 → 2 → 3 → 1, leaving only the next one active. If none is active,
        // nothing changes.
        if (cam1.activeSelf)
        {
            cam2.SetActive(true);
            cam1.SetActive(false);
            cam3.SetActive(false);
        }
        else if (cam2.activeSelf)
        {
            cam3.SetActive(true);
            cam1.SetActive(false);
            cam2.SetActive(false);
        }
        else if (cam3.activeSelf)
        {
            cam1.SetActive(true);
            cam2.SetActive(false);
            cam3.SetActive(false);
        }
    }
}
