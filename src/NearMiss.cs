/*
 * Counts near misses for the first car. When an EnemyCar enters this trigger while the car is
 * going at least 90 KPH, it plays a sound, shows a marker, saves the count under NEARMISS and adds
 * 0.01 to the car's bar.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NearMiss : MonoBehaviour
{
	/// <summary>
	/// The field is static, so all NearMiss objects share one count; Start sets it back to 0 in
	/// each scene.
	/// </summary>
	private static int nearMissPoints = 0;

	public Text nearMissPointsText;
	public GameObject car1;
	private Car1Script car1script;
	public GameObject nearMissUp;
	public AudioSource audioClip;

	void Start()
	{
		nearMissPoints = 0;
		// car1script stays unset if car1 is inactive at Start, and the trigger then looks it up.
		if (car1.activeSelf)
		{
			car1script = car1.GetComponent<Car1Script>();
		}
	}

	void Update () {}

	void OnTriggerEnter(Collider other)
	{
		if (car1script == null)
		{
			car1script = car1.GetComponent<Car1Script>();
		}
		if (car1script.speedKPH >= 90f && other.CompareTag("EnemyCar"))
		{
			audioClip.Play();
			nearMissUp.SetActive(true);
			nearMissPoints++;
			nearMissPointsText.text = nearMissPoints.ToString();
			PlayerPrefs.SetInt("NEARMISS", nearMissPoints);
			// The bar only grows while it is at most 0.49, so 0.49 becomes 0.50 and nothing more
			// is added after that.
			if (car1script._bar.fillAmount <= 0.49)
			{
				car1script._bar.fillAmount = car1script._bar.fillAmount + 0.01f;
			}
			else return;
		}
	}
}
