using UnityEngine;

/// <summary>
/// Moves straight forward at a constant speed with no obstacle checks.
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
