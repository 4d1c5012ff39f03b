/*
 * Controls the player's car and spawns traffic ahead of it. Pointer handlers set accelerate, brake
 * and boost flags, and Update reads them to change currentVelocity and move the car forward with
 * transform.Translate. Update also raises or lowers speedKPH, which is the number shown on screen
 * and the one used for scoring and crashes. FixedUpdate steers sideways from device tilt through
 * the Rigidbody. Start reads the mode and upgrade levels from PlayerPrefs. Pause, crash and
 * back-menu paths save currentVelocity under "currv" and stop time, and resume paths read it back.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Car4Script : MonoBehaviour
{
    Rigidbody rb;
    Quaternion calibrationQuaternion;
    /// <summary>
    /// rotateRight and rotateLeft come from the tilt dead zone in FixedUpdate and drive both the
    /// animator and the drift-mark objects in Update.
    /// </summary>
    bool rotateRight;
    bool rotateLeft;
    /// <summary>
    /// isAccel and isBrake mirror accelerate and brake, and are only passed to the animator.
    /// </summary>
    bool isBrake, isAccel;
    private Animator myAnim;   
    public GameObject carBody;
    public float tiltspeed;
    /// <summary>
    /// At the end of each Update, currentVelocity is clamped between initialVelocity and
    /// finalVelocity. initialVelocity is 2 while playing and 0 while paused or crashed, so the
    /// floor drops to zero when play stops.
    /// </summary>
    public float initialVelocity, finalVelocity, currentVelocity, accelerationRate, decelerationRate, decelerationBrakeRate, nitroRate;
    bool accelerate, brake, pressed, isBoost;
    /// <summary>
    /// Game mode read from PlayerPrefs "WAY". It is compared against "TimeAttack", "FreeRide" and
    /// "TwoWay".
    /// </summary>
    private string way;
    public GameObject brakeLight1;
    public GameObject brakeLight2;
    public GameObject driftMarks;
    public GameObject driftMarks_R;
    public GameObject driftMarks_L;
    public GameObject nitroEffect;
    public Text speedText, scoreText, timeText, distanceText;
    public GameObject pauseBtn, playBtn;
    public GameObject backPanel;
    public GameObject scorePanel;
    public GameObject nearMissPanel;
    public GameObject timeLeftPanel;
    public GameObject crashPanel;
    public GameObject noCoinsPanel;
    public GameObject cam1, cam2, cam3;
    public GameObject[] vehicles;
    public GameObject[] vehiclesTW;
    public GameObject[] vehiclesRev;
    public GameObject timeUp, timeUpTxt;
    public GameObject other;
    public float maxSpeed, minSpeed;
    int score;
    float currentTime;
    /// <summary>
    /// Displayed speed, tracked apart from currentVelocity. UpdateScore and the crash threshold in
    /// OnCollisionEnter read this value, not the physical velocity.
    /// </summary>
    public float speedKPH = 25f;
    /// <summary>
    /// TimeAttack countdown. A pickup adds 5 only when at most 55 remain, so it never rises above
    /// 60.
    /// </summary>
    float timeLeft = 60f;
    int timeLeftInt;
    float timeSpent;
    int timeSpentInt;
    int distance, coins;
    /// <summary>
    /// Delay between enemy spawns. Spawn rereads it on every loop, so the distance bands in Update
    /// take effect on the next wait.
    /// </summary>
    float waitSpawnEnemyCar = 1f; 
    public Image _bar;
    /// <summary>
    /// The nitro bar drains at 0.1 / 2 = 0.05 per second. Only one drain block runs per frame, so a
    /// full bar (1.0) lasts 0.95 / 0.05 = 19 seconds before reaching the 0.05 cutoff.
    /// </summary>
    float m_nitro_usage = 2f;
    /// <summary>
    /// Multiplier on the truncated integer velocity when speedKPH changes. For example,
    /// currentVelocity 4.8 counts as 4, giving 28 per second.
    /// </summary>
    const float UNITSPEEDKPH = 7f;
    // currentVelocity is the distance covered in one frame at this frame rate.
    const float FRAMESPERSECOND = 60f;
    int shakeHashID = Animator.StringToHash("isShake");
    bool isPaused = false;
    /// <summary>
    /// Indexed by position. 0 and 1 swap on accelerator press and release, 3 plays while braking, 4
    /// plays with nitro, 6 plays while drifting, 2 plays on a slow hit, 5 and 8 play on a crash, 7
    /// is stopped on a crash, and 9 plays on a time pickup.
    /// </summary>
    public AudioSource[] audioClip;

    void Awake()
    {
        // Removes the object tagged Music before this scene runs.
        Destroy(GameObject.FindGameObjectWithTag("Music"));
        Debug.Log(gameObject);
    }

    void Start()
    {
        // Time.timeScale is global and stays across scene loads, so it is reset to 1 here because
        // pause and crash leave it at 0.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1;
        isPaused = false;

        initialVelocity = 2f;

        coins = PlayerPrefs.GetInt("COINS");
        way = PlayerPrefs.GetString("WAY");

        rb = GetComponent<Rigidbody>();
        myAnim = GetComponent<Animator>();

        speedText.text = speedKPH.ToString();

        // Upgrades add onto the Inspector values of maxSpeed, finalVelocity and the rates, so they
        // are applied once here before any movement.
        UpgradeC4();
       
        // TimeAttack also falls into the else below, so it gets both time pickups and traffic.
        if (way == "TimeAttack")
        {
            
            timeLeftPanel.SetActive(true);            
            StartCoroutine(SpawnTime());
        }
        // FreeRide hides the score panels and starts no traffic spawner.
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
    /// Waits one delay, then loops forever. It spawns only while currentVelocity is at least 5.
    /// Otherwise WaitForSeconds(0) lets it check again on a later frame, which holds traffic back
    /// while the car is slow.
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
                yield return new WaitForSeconds(0f);
            }          
        }
    }

    /// <summary>
    /// Every 7 seconds, while the car is moving at a velocity of at least 5, places a time pickup
    /// 1000 units ahead at a random x between 47 and 103.
    /// </summary>
    IEnumerator SpawnTime()
    {
        yield return new WaitForSeconds(7.0f);
        while (true)
        {          
            if (currentVelocity >= 5f)
            {
                Vector3 pos = new Vector3(Random.Range(47f, 103f), 0, transform.position.z + 1000);
                Instantiate(timeUp, pos, Quaternion.Euler(0, -90, 0));
                yield return new WaitForSeconds(7f);
            }
            else
            {
                yield return new WaitForSeconds(0f);
            }
        }
    }


    /// <summary>
    /// The straight-line distance from other is cast to int before the integer division. For
    /// example, 9000 units gives 9000 / 3600 = 2. Because distance is an int, "F1" shows it as
    /// "2.0".
    /// </summary>
    void Distance()
    {
        float currentDistance = Vector3.Distance(other.transform.position, transform.position);
        distance = (int)(currentDistance) / 3600;
        PlayerPrefs.SetFloat("DISTANCE", distance);
        distanceText.text = distance.ToString("F1");
    }

    /// <summary>
    /// All cars appear 1000 units ahead. TwoWay spawns a pair each call: one from vehiclesRev at x
    /// between 44 and 68, using vehiclesRev[0]'s rotation, and one from vehiclesTW at x between 78
    /// and 102. Other modes spawn one car anywhere between 44 and 102.
    /// </summary>
    void VehicleSpawner()
    {
        if (way == "TwoWay")
        {
            Vector3 pos = new Vector3(Random.Range(68f, 44f), 0, transform.position.z + 1000);
            Instantiate(vehiclesRev[Random.Range(0, vehiclesRev.Length)], pos, vehiclesRev[0].transform.rotation);

            Vector3 pos2 = new Vector3(Random.Range(78f, 102f), 0, transform.position.z + 1000);
            Instantiate(vehiclesTW[Random.Range(0, vehiclesTW.Length)], pos2, Quaternion.identity);
        }
        else
        {
            Vector3 pos = new Vector3(Random.Range(44f, 102f), 0, transform.position.z + 1000);
            Instantiate(vehicles[Random.Range(0, vehicles.Length)], pos, Quaternion.identity);
        }
    }

    /// <summary>
    /// A revive needs more than 500 coins, so a balance of exactly 500 goes to the no-coins panel.
    /// On success it restores the velocity that the crash saved under "currv".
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
        Time.timeScale = 1;
        // timeScale is reset first because it persists into the loaded scene.
        SceneManager.LoadScene(6);
    }

    /// <summary>
    /// The three tag checks are independent ifs.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {       
        if (collision.gameObject.CompareTag("Fence"))
        {
          
            // A fence hit slows the car only when maxSpeed is at least 40 and currentVelocity is
            // at least 5. It takes 10 off speedKPH and 1 off currentVelocity.
            if (maxSpeed >= 40f && currentVelocity >= 5f)
            {
                speedKPH -= 10f;
                currentVelocity--;
                speedText.text = speedKPH.ToString();
            }
        }

        if (collision.gameObject.CompareTag("EnemyCar"))
        {
            // At speedKPH 55 or more an enemy hit is a crash. Every EnemyCar-tagged object is
            // destroyed, time stops, and the velocity is saved for a revive. Below 55, the hit
            // only plays a sound.
            if (speedKPH >= 55f)
            {
                audioClip[7].Stop();
                audioClip[5].Play();
               
                GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("EnemyCar");
                foreach (GameObject gObject in gameObjects)
                {
                    Destroy(gObject);
                }

                Time.timeScale = 0;
                isPaused = true;           
                crashPanel.SetActive(true);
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

        // With 55 left, a pickup brings timeLeft to 60. With 56 left, the pickup is not taken and
        // stays in the scene.
        if (collision.gameObject.CompareTag("TimeUp") && timeLeft <= 55f)
        {
            audioClip[9].Play();
            timeLeft += 5;
            timeUpTxt.SetActive(true);
            Destroy(collision.gameObject);
        }

    }

    /// <summary>
    /// Replacing rb.velocity each physics step leaves only the sideways tilt component, so forward
    /// motion comes entirely from the Translate calls in Update.
    /// </summary>
    void FixedUpdate()
    {
        Vector3 movement;

        Vector3 tilt = Input.acceleration;
        Vector3 correctedTilt = FixAcceleration(tilt);

        movement = new Vector3(correctedTilt.x, 0.0f, 0.0f);

        rb.velocity = (movement * tiltspeed);

        // Pins the car to y = 0 and keeps its current x and z.
        rb.position = new Vector3(transform.position.x, 0.0f, transform.position.z);

        // Tilt within ±0.1 counts as straight. Beyond that, the sign picks which rotate flag is
        // set.
        if (correctedTilt.x > 0.100000f)
        {
            rotateRight = true;
            rotateLeft = false;

            if (transform.rotation.z > 0.2f)
            {
                transform.Rotate(0, 0, 0);
            }
        }

        else if (correctedTilt.x < -0.100000f)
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
        // calibrationQuaternion is never assigned, so it is the all-zero default, and multiplying
        // by it leaves the raw device tilt unchanged.
        return calibrationQuaternion * acceleration;
    }  
    
    /// <summary>
    /// Order matters here. Distance feeds the spawn bands, the throttle, coast, brake and nitro
    /// steps move the car and change velocity, and then the clamp and animator updates read the
    /// results.
    /// </summary>
    void Update()
    {
        if (way == "TimeAttack")
        {
            timeLeft -= Time.deltaTime;
            timeLeftInt = (int)timeLeft;
            timeText.text = timeLeftInt.ToString();

            if (timeLeft < 0.0f)
            {
                // Running out of time loads the same scene as declining a revive.
                SceneManager.LoadScene(6);
            }
        }
       
        Distance();

        // Distances falling in the gaps (0–1, 16–19, 26–29, 36–39, 46–49) match no band and keep
        // the previous delay. For example, 17 keeps 0.6 from when distance was 11–15.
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

        // Throttle both moves the car and raises speedKPH. When currentVelocity is above 10 and
        // the car is tilting, it shows the drift mark on the side opposite the turn: a left turn
        // shows driftMarks_R.
        if (accelerate)
        {
            AccelerateCar();
            IncreaseSpeed();

            if (currentVelocity > 10f)
            {
                if (rotateLeft)
                {
                    if (!audioClip[6].isPlaying)
                    {
                        audioClip[6].Play();
                    }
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
            // In the non-accelerate branch boost runs here; the block below runs it while the
            // accelerator is held.
            if (isBoost && _bar.fillAmount >= 0.05f)
            {

                // This raises speedKPH with a hard cap at maxSpeed instead of the random jitter.
                // Because brake is usually false, the coast translate below also runs, so the car
                // moves twice this frame.
                IncreaseNitroSpeed();

                _bar.fillAmount -= (0.1f / m_nitro_usage) * Time.deltaTime;

                NitroAccelerateCar();

                //Nitro usage is finishing
                if (_bar.fillAmount <= 0.05f)
                {
                    // Ending at the cutoff clears isBoost, hides the effect and restarts audio 0,
                    // the same as releasing the nitro button.
                    PointerExitNitro();
                }
            }

            if (!isBoost)
            {
                // With boost active, speedKPH does not fall, but DecelerateCar or
                // DecelerateBrakesCar below still lowers currentVelocity.
                DecreaseSpeed();
            }

            if (brake)
            {
                
                DecelerateBrakesCar();

                if (currentVelocity > 0)
                {
                    if (currentVelocity > 8f)
                    {
                        // Brake drift marks show only above a velocity of 8, and they stay on
                        // until a frame without the brake turns them off.
                        driftMarks.SetActive(true);
                    }
                    // Translate takes currentVelocity per frame at 60 fps, scaled by the frame's
                    // time, so movement does not depend on frame rate.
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
                    // Deceleration can push currentVelocity to 0 or below before the clamp runs.
                    // In that case the car still creeps at initialVelocity: 2 while playing, 0
                    // when stopped.
                    transform.Translate(0, 0, initialVelocity * FRAMESPERSECOND * Time.deltaTime);
                }
                
            }
        }       

        // The throttle-plus-boost case. IncreaseSpeed already ran above, so speedKPH uses the
        // random cap here, while NitroAccelerateCar adds a second forward move.
        if (accelerate && isBoost && _bar.fillAmount >= 0.05f)
        {

            _bar.fillAmount -= (0.1f / m_nitro_usage) * Time.deltaTime;

            NitroAccelerateCar();

            //Nitro usage is finishing
            if (_bar.fillAmount <= 0.05f)
            {
                PointerExitNitro();
            }
        }

        // For example, with initialVelocity 2 and finalVelocity 8.4, a value of 9.1 becomes 8.4
        // and 1.5 becomes 2.
        currentVelocity = Mathf.Clamp(currentVelocity, initialVelocity, finalVelocity);

        myAnim.SetBool("isAccel", isAccel);
        myAnim.SetBool("isBrake", isBrake);
        myAnim.SetBool("moveRight", rotateRight);
        myAnim.SetBool("moveLeft", rotateLeft);
        



        // Score is added once per frame, not per second, so the earning rate follows the frame
        // rate.
        if (!isPaused && way != "FreeRide")
        {
            UpdateScore();
        } 

        // Escape opens the back panel only when the game is not already paused.
        if (Input.GetKeyDown(KeyCode.Escape) && !isPaused)
        {
            BackBtnPressed();
        }

    }

    /// <summary>
    /// For example, with accelerationRate 3 and deltaTime 0.02, velocity 5 becomes 5.06, and the
    /// car moves 5.06 × 60 × 0.02 ≈ 6.07 units this frame.
    /// </summary>
    void AccelerateCar()
    {
        currentVelocity += (accelerationRate * Time.deltaTime);
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
        Debug.Log(transform.position.z);
      
    }

    void DecelerateCar()
    {
        currentVelocity -= (decelerationRate * Time.deltaTime);
    }

    /// <summary>
    /// speedKPH drops by (int)currentVelocity × 7 + 5 per second. For example, a velocity of 6.4
    /// gives 47 per second. It is clamped at minSpeed only on the next call.
    /// </summary>
    void DecelerateBrakesCar()
    {
        currentVelocity -= (decelerationBrakeRate * Time.deltaTime);

        if (speedKPH <= minSpeed)
        {
            speedKPH = minSpeed;
        }
        else
        {

            // This is ((int)currentVelocity * 7 + 5) per second, scaled by deltaTime.
            speedKPH -= ((int)currentVelocity * UNITSPEEDKPH + 5f) * Time.deltaTime;
            Debug.Log(currentVelocity);
        }

        speedText.text = speedKPH.ToString("F0");
    }

    /// <summary>
    /// Adds nitroRate per second to currentVelocity and moves the car by the new value. Callers run
    /// this on top of any other movement in the same frame.
    /// </summary>
    void NitroAccelerateCar()
    {
        nitroEffect.SetActive(true);
        currentVelocity += (nitroRate * Time.deltaTime);
        transform.Translate(0, 0, currentVelocity * FRAMESPERSECOND * Time.deltaTime);
    }

    /// <summary>
    /// Below a velocity of 1 the truncation gives 0, so the displayed speed does not rise. At or
    /// above maxSpeed it is reset to a random value within ±3 of maxSpeed, so the shown speed
    /// flickers around the top.
    /// </summary>
    void IncreaseSpeed()
    {
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;
        if (speedKPH >= maxSpeed)
        {
            speedKPH = Random.Range(maxSpeed-3f, maxSpeed+3f);
        }
        speedText.text = speedKPH.ToString("F0");
    }

    /// <summary>
    /// Same increase as IncreaseSpeed, but capped exactly at maxSpeed.
    /// </summary>
    void IncreaseNitroSpeed()
    {
        speedKPH += (int)currentVelocity * UNITSPEEDKPH * Time.deltaTime;
        if (speedKPH >= maxSpeed)
        {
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
            // This evaluates as ((int)v * 7 - 2.5) * deltaTime. It is not clamped, so speedKPH can
            // fall below minSpeed for one frame before the next call resets it.
            speedKPH -= ((int)currentVelocity * UNITSPEEDKPH - 2.5f) * Time.deltaTime;
        }

        speedText.text = speedKPH.ToString("F0");
        
    }  

    /// <summary>
    /// Each frame adds 5 above 50, 6 above 180 and 7 above 280 KPH. At 50 or below nothing is
    /// earned. The total is saved to "SCORE" as a float.
    /// </summary>
    void UpdateScore()
    {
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
    /// The toggle depends on which button is visible. If neither is active, nothing happens.
    /// </summary>
    public void PauseBtnPressed()
    {
        if (pauseBtn.activeSelf)
        {          
            Time.timeScale = 0;
            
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
            initialVelocity = 2f;
            isPaused = false;

            pauseBtn.SetActive(true);
            playBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Stops play the same way PauseBtnPressed does, but shows the back panel instead of swapping
    /// the buttons.
    /// </summary>
    void BackBtnPressed()
    {
        Time.timeScale = 0;
        PlayerPrefs.SetFloat("currv", currentVelocity);
        currentVelocity = 0;
        initialVelocity = 0;
        isPaused = true;
        backPanel.SetActive(true);
    }

    public void yesBtnPressed()
    {
        Time.timeScale = 1;
        // LoadScene takes effect after this frame, so the DeleteKey below still runs.
        SceneManager.LoadScene(0);
        if (way == "FreeRide")
        {
            PlayerPrefs.DeleteKey("WAY");
        }
    }

    /// <summary>
    /// Resumes play the same way the play button does, restoring the velocity saved under "currv".
    /// </summary>
    public void NoBtnPressed()
    {
        backPanel.SetActive(false);

        Time.timeScale = 1;
        currentVelocity = PlayerPrefs.GetFloat("currv");
        initialVelocity = 2f;
        isPaused = false;      
    }

    /// <summary>
    /// These handlers only set flags and swap sounds. All movement happens in Update on the
    /// following frames.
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

        // Sets the flag only. Update drains and boosts only while the bar is at least 0.05, so
        // pressing with an empty bar has no effect.
        isBoost = true;     
    }

    public void PointerExitNitro()
    {
        audioClip[0].Play();
        audioClip[4].Stop();
        nitroEffect.SetActive(false);
        isBoost = false;       
    }    

    /// <summary>
    /// Each stored level from 1 to 12 adds a fixed increment to the Inspector base. A missing key
    /// reads as 0, and any value outside 1–12 adds nothing. The resulting values are written back
    /// under MS4, MA4, MH4, MB4 and MN4. Calling this again would add the increments a second time.
    /// </summary>
    void UpgradeC4()
    {
        float ms = PlayerPrefs.GetFloat("MAXSPEEDC4");
        float ma = PlayerPrefs.GetFloat("MAXACCELERATIONC4");
        float mh = PlayerPrefs.GetFloat("MAXHANDLINGC4");
        float mb = PlayerPrefs.GetFloat("MAXBRAKINGC4");
        float mn = PlayerPrefs.GetFloat("MAXNITROC4");

        SpeedDeterminer(ms);
        AccelerationDeterminer(ma);
        HandlingDeterminer(mh);
        BrakeDeterminer(mb);
        NitroDeterminer(mn);
    }

    /// <summary>
    /// Each level adds 12.5 to maxSpeed and 0.84 to finalVelocity. For example, level 4 adds 50 and
    /// 3.36.
    /// </summary>
    void SpeedDeterminer(float ms)
    {
        if (ms == 1.0f)
        {
            maxSpeed += 12.5f;            
            finalVelocity += 0.84f;
        }
        else if (ms == 2.0f)
        {
            maxSpeed += 25f;            
            finalVelocity += 1.68f;
        }
        else if (ms == 3.0f)
        {
            maxSpeed += 37.5f;
            finalVelocity += 2.52f;
        }
        else if (ms == 4.0f)
        {
            maxSpeed += 50f;
            finalVelocity += 3.36f;
        }
        else if (ms == 5.0f)
        {
            maxSpeed += 62.5f;
            finalVelocity += 4.20f;
        }
        else if (ms == 6.0f)
        {
            maxSpeed += 75f;
            finalVelocity += 5.04f;
        }
        else if (ms == 7.0f)
        {
            maxSpeed += 87.5f;
            finalVelocity += 5.88f;
        }
        else if (ms == 8.0f)
        {
            maxSpeed += 100f;
            finalVelocity += 6.72f;
        }
        else if (ms == 9.0f)
        {
            maxSpeed += 112.5f;
            finalVelocity += 7.56f;
        }
        else if (ms == 10.0f)
        {
            maxSpeed += 125.0f;
            finalVelocity += 8.4f;
        }
        else if (ms == 11.0f)
        {
            maxSpeed += 137.5f;
            finalVelocity += 9.24f;
        }
        else if (ms == 12.0f)
        {
            maxSpeed += 150.0f;
            finalVelocity += 10.08f;
        }

        PlayerPrefs.SetFloat("MS4", maxSpeed);
    }

    /// <summary>
    /// Each level adds 1.5 to decelerationBrakeRate. For example, level 8 adds 12.
    /// </summary>
    void BrakeDeterminer(float mb)
    {
        if (mb == 1.0f)
        {
            decelerationBrakeRate += 1.5f;
        }
        else if (mb == 2.0f)
        {
            decelerationBrakeRate += 3.0f;
        }
        else if (mb == 3.0f)
        {
            decelerationBrakeRate += 4.5f;
        }
        else if (mb == 4.0f)
        {
            decelerationBrakeRate += 6;
        }
        else if (mb == 5.0f)
        {
            decelerationBrakeRate += 7.5f;
        }
        else if (mb == 6.0f)
        {
            decelerationBrakeRate += 9.0f;
        }
        else if (mb == 7.0f)
        {
            decelerationBrakeRate += 10.5f;
        }
        else if (mb == 8.0f)
        {
            decelerationBrakeRate += 12f;
        }
        else if (mb == 9.0f)
        {
            decelerationBrakeRate += 13.5f;
        }
        else if (mb == 10.0f)
        {
            decelerationBrakeRate += 15f;
        }
        else if (mb == 11.0f)
        {
            decelerationBrakeRate += 16.5f;
        }
        else if (mb == 12.0f)
        {
            decelerationBrakeRate += 18f;
        }

        PlayerPrefs.SetFloat("MB4", decelerationBrakeRate);
    }

    /// <summary>
    /// Most levels add about 0.5 each, so level 3 adds 1.5. The exact amounts per level are the
    /// ones in the branches below.
    /// </summary>
    void AccelerationDeterminer(float ma)
    {      
        if (ma == 1.0f)
        {
            accelerationRate += 0.5f;
        }
        else if (ma == 2.0f)
        {
            accelerationRate += 1f;
        }
        else if (ma == 3.0f)
        {
            accelerationRate += 1.5f;
        }
        else if (ma == 4.0f)
        {
            accelerationRate += 2f;
        }
        else if (ma == 5.0f)
        {
            accelerationRate += 2f;
        }
        else if (ma == 6.0f)
        {
            accelerationRate += 2.5f;
        }
        else if (ma == 7.0f)
        {
            accelerationRate += 3.5f;
        }
        else if (ma == 8.0f)
        {
            accelerationRate += 4f;
        }
        else if (ma == 9.0f)
        {
            accelerationRate += 4.5f;
        }
        else if (ma == 10.0f)
        {
            accelerationRate += 5f;
        }
        else if (ma == 11.0f)
        {
            accelerationRate += 5.5f;
        }
        else if (ma == 12.0f)
        {
            accelerationRate += 6f;
        }

        PlayerPrefs.SetFloat("MA4", accelerationRate);
    }

    /// <summary>
    /// Each level adds 5 to tiltspeed, which scales the sideways velocity in FixedUpdate. For
    /// example, level 6 adds 30.
    /// </summary>
    void HandlingDeterminer(float mh)
    {
        if (mh == 1.0f)
        {
            tiltspeed += 5f;
        }
        else if (mh == 2.0f)
        {
            tiltspeed += 10f;
        }
        else if (mh == 3.0f)
        {
            tiltspeed += 15f;
        }
        else if (mh == 4.0f)
        {
            tiltspeed += 20f;
        }
        else if (mh == 5.0f)
        {
            tiltspeed += 25f;
        }
        else if (mh == 6.0f)
        {
            tiltspeed += 30f;
        }
        else if (mh == 7.0f)
        {
            tiltspeed += 35f;
        }
        else if (mh == 8.0f)
        {
            tiltspeed += 40f;
        }
        else if (mh == 9.0f)
        {
            tiltspeed += 45f;
        }
        else if (mh == 10.0f)
        {
            tiltspeed += 50f;
        }
        else if (mh == 11.0f)
        {
            tiltspeed += 55f;
        }
        else if (mh == 12.0f)
        {
            tiltspeed += 60f;
        }

        PlayerPrefs.SetFloat("MH4", tiltspeed);
    }

    /// <summary>
    /// Each level adds 5 to nitroRate, the velocity gained per second while boosting. For example,
    /// level 10 adds 50.
    /// </summary>
    void NitroDeterminer(float mn)
    {
        if (mn == 1.0f)
        {
            nitroRate += 5f;
        }
        else if (mn == 2.0f)
        {
            nitroRate += 10f;
        }
        else if (mn == 3.0f)
        {
            nitroRate += 15f;
        }
        else if (mn == 4.0f)
        {
            nitroRate += 20f;
        }
        else if (mn == 5.0f)
        {
            nitroRate += 25f;
        }
        else if (mn == 6.0f)
        {
            nitroRate += 30f;
        }
        else if (mn == 7.0f)
        {
            nitroRate += 35f;
        }
        else if (mn == 8.0f)
        {
            nitroRate += 40f;
        }
        else if (mn == 9.0f)
        {
            nitroRate += 45f;
        }
        else if (mn == 10.0f)
        {
            nitroRate += 50f;
        }
        else if (mn == 11.0f)
        {
            nitroRate += 55f;
        }
        else if (mn == 12.0f)
        {
            nitroRate += 60f;
        }

        PlayerPrefs.SetFloat("MN4", nitroRate);
    }

    /// <summary>
    /// Cycles the cameras 1 → 2 → 3 → 1. If none is active, nothing changes.
    /// </summary>
    public void changeCam()
    {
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
              
        else if(cam3.activeSelf)
        {
            cam1.SetActive(true);
            cam2.SetActive(false);
            cam3.SetActive(false);
        }
    }
   
}
