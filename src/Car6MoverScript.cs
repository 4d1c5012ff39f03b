/*
 * Moves the object forward along its local axis at movingSpeed units per second.
 */
using UnityEngine;

public class Car6MoverScript : MonoBehaviour
{
    public float movingSpeed;
    Vector3 right;

    void Start ()
    {
		
	}
	
	void Update ()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
	}
}
