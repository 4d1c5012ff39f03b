using UnityEngine;

public class Car1MoverScript : MonoBehaviour {
    public float movingSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Scaled by deltaTime so movingSpeed is in units per second, along the object's own
        // forward axis.
        transform.Translate(Vector3.forward * Time.deltaTime * movingSpeed);
	}
}
