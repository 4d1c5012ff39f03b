/*
 * Near-miss counter for the second car, reading Car2Script. When an EnemyCar enters this trigger
 * at 90 KPH or more, it plays a sound, shows the marker, increments the count and saves it under
 * NEARMISS, and adds a little to the car's bar.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NearMissC2 : MonoBehaviour
{
    /// <summary>
    /// All NearMissC2 instances share this count, which is kept apart from the other near-miss
    /// classes; Start resets it to 0 in each scene.
    /// </summary>
    private static int nearMissPoints = 0;

    public Text nearMissPointsText;
    public GameObject car2;
    private Car2Script car2script;
    public GameObject nearMissUp;
    public AudioSource audioClip;

    void Start()
    {
        nearMissPoints = 0;

        // car2script stays unset if car2 is inactive at Start, and the trigger then looks it up.
        if (car2.activeSelf)
        {
            car2script = car2.GetComponent<Car2Script>();
        }
    }

    void Update() { }

    void OnTriggerEnter(Collider other)
    {
        if (car2script == null)
        {
            car2script = car2.GetComponent<Car2Script>();
        }
        // The speed is read before the tag test, so the car lookup above runs for every collider
        // that enters, not just enemy cars.
        if (car2script.speedKPH >= 90f && other.CompareTag("EnemyCar"))
        {
            audioClip.Play();
            nearMissUp.SetActive(true);
            nearMissPoints++;
            nearMissPointsText.text = nearMissPoints.ToString();
            PlayerPrefs.SetInt("NEARMISS", nearMissPoints);
            // Each near miss adds 0.01 while the bar is at most 0.49; for example, 0.30 becomes
            // 0.31, and the bar stops near 0.50.
            if (car2script._bar.fillAmount <= 0.49)
            {
                car2script._bar.fillAmount = car2script._bar.fillAmount + 0.01f;
            }
            else return;
        }
    }
}
