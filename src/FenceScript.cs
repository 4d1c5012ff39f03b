/*
 * Slows the player car when it hits the fence hard.
 */
using UnityEngine;

public class FenceScript : MonoBehaviour
{
	void Start () { }

	void Update () { }

	void OnCollisionEnter(Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			Debug.DrawRay(contact.point, contact.normal, Color.white);
		}
		if (collision.relativeVelocity.magnitude > 2f)
		{

			Car1Script car = collision.gameObject.GetComponent<Car1Script>();
			// Only hits above relative speed 2 count; for example, a velocity of 62 drops to 57,
			// while a car below 50 keeps its speed.
			if (car != null && car.currentVelocity >= 50f)
			{
				car.currentVelocity = car.currentVelocity - 5f;
				Debug.Log(car.currentVelocity);
			}
		}
	}
}
