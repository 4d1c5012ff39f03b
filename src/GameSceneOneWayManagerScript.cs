/*
 * Shows the car picked earlier: Start reads CarNumber once, then Update activates the matching one
 * of four car objects every frame; values outside 0 to 3 activate none.
 */
using UnityEngine;

public class GameSceneOneWayManagerScript : MonoBehaviour
{
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;

    private int carNum;

    void Awake()
    {
        
    }

    // Use this for initialization
    void Start ()
    {
        // A missing key reads as 0, which selects Car1.
        carNum = PlayerPrefs.GetInt("CarNumber");
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(carNum == 0)
        {
            Car1.SetActive(true);
        }

        else if(carNum == 1)
        {
            Car2.SetActive(true);
        }

        else if(carNum == 2)
        {
            Car3.SetActive(true);
        }

        else if(carNum == 3)
        {
            Car4.SetActive(true);
        }
    }
}
