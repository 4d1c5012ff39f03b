using UnityEngine;

public class WheelRotator : MonoBehaviour
{
    private float rotationSpeed = 500.0f;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about the local X axis at 500 degrees per second with the sign reversed. That is
        // about 8.3 degrees per frame at 60 fps.
        transform.Rotate(Vector3.right * Time.deltaTime * -rotationSpeed, Space.Self);
    }
}
