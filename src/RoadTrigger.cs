/*
 * When the Player enters, spawns another road piece at x 0, placed 1480 units past this trigger's
 * parent along z.
 */
using UnityEngine;

public class RoadTrigger : MonoBehaviour
{
	public Transform roadPrefab;

	void Start () {}
	
	void Update () {}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			Instantiate(roadPrefab, new Vector3(0f, 0f, transform.parent.position.z + 1480), roadPrefab.rotation);		
		}
		else return;
	}
}
