/*
 * Keeps one Music-tagged object alive across scene loads; when a copy already exists, this one
 * destroys itself in Awake.
 */
using UnityEngine;

public class Dontdestroyonload : MonoBehaviour
{
    void Awake ()
    {
        GameObject[] gameObjs = GameObject.FindGameObjectsWithTag("Music");
        if (gameObjs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}
}
