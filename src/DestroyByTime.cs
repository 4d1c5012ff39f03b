/*
 * Counts frame time from zero and destroys its game object once more than durationDestroy seconds
 * have passed.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{
    private float currentTime;
    public float durationDestroy = 3f;

    void Start ()
    {
        
    }

    void Update()
    {
        currentTime += Time.deltaTime;
        if (currentTime > durationDestroy)
        {
            Destroy(gameObject);
        }
    }
}
