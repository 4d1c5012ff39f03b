/*
 * Spins the object around its local down axis at speed degrees per second.
 */
using UnityEngine;

public class RotatorScript : MonoBehaviour
{
    public float speed;

    void Start ()
    {
	}

    void Update ()
    {
        transform.Rotate(Vector3.down * Time.deltaTime * speed);
    }
}
