/*
 * Hides its object after durationInactive seconds and resets the timer, so enabling it again
 * restarts the full countdown.
 */
using UnityEngine;

public class InActiveByTime : MonoBehaviour
{
    private float currentTime;
    public float durationInactive = 5f;


    void Start ()
    {
        
    }

    void Update ()
    {
        currentTime += Time.deltaTime;
        if (currentTime > durationInactive)
        {
            gameObject.SetActive(false);
            currentTime = 0f;
        }
    }
}
