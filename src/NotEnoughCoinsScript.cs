using UnityEngine;

public class NotEnoughCoinsScript : MonoBehaviour {
    public GameObject notEnoughCoinsPanel;
    public GameObject buyCoinsPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void GetMoreBtn()
    {
        // Shows the buy panel before hiding this one; CloseBtn only hides this panel and opens
        // nothing.
        buyCoinsPanel.SetActive(true);
        notEnoughCoinsPanel.SetActive(false);
    }
    public void CloseBtn()
    {
        notEnoughCoinsPanel.SetActive(false);
    }
}
