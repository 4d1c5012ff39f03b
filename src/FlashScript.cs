/*
 * Blinks five lights independently: Start schedules one toggle method per light to run at once and
 * then every interval seconds, and each call flips that light between active and inactive.
 */
using UnityEngine;

public class FlashScript : MonoBehaviour
{
	public GameObject Light1;
	public GameObject Light2;
	public GameObject Light3;
	public GameObject Light4;
	public GameObject Light5;

	public float interval1;
	public float interval2;
	public float interval3;
	public float interval4;
	public float interval5;

	void Start ()
	{
		// The methods are found by name, so renaming a Flash method breaks its schedule; an
		// interval of 0.5 gives one full on-off cycle per second.
		InvokeRepeating("Flash1", 0, interval1);
		InvokeRepeating("Flash2", 0, interval2);
		InvokeRepeating("Flash3", 0, interval3);
		InvokeRepeating("Flash4", 0, interval4);
		InvokeRepeating("Flash5", 0, interval5);
	}

	void Flash1()
	{
		if (Light1.activeSelf)
		{
			Light1.SetActive(false);
		}
		else
		{
			Light1.SetActive(true);
		}
	}

	void Flash2()
	{
		if (Light2.activeSelf)
		{
			Light2.SetActive(false);
		}
		else
		{
			Light2.SetActive(true);
		}
	}

	void Flash3()
	{
		if (Light3.activeSelf)
		{
			Light3.SetActive(false);
		}
		else
		{
			Light3.SetActive(true);
		}
	}

	void Flash4()
	{
		if (Light4.activeSelf)
		{
			Light4.SetActive(false);
		}
		else
		{
			Light4.SetActive(true);
		}
	}

	void Flash5()
	{
		if (Light5.activeSelf)
		{
			Light5.SetActive(false);
		}
		else
		{
			Light5.SetActive(true);
		}
	}
}
