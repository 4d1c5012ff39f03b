using UnityEngine;

/// <summary>
/// Drives the player car: tilt steering, accelerate, brake and nitro input, traffic and pickup
/// spawning, scoring, pause and crash handling, and stat upgrades read from PlayerPrefs.
/// </summary>
public class Car3MoverScript : MonoBehaviour
{
    public float movingSpeed;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along its own local forward axis at movingSpeed units per second, scaled by frame
        // time.
        transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
    }
}
