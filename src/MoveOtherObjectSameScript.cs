using UnityEngine;

public class MoveOtherObjectSameScript : MonoBehaviour {
    public Transform other;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies only the position, every frame; rotation and scale of other are left unchanged.
        other.transform.position = transform.position;
	}
}
