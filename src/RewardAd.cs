/*
 * Loads a rewarded video ad at start, shows it on request, and adds 150 to the stored COINS count
 * when the viewer earns the reward. Closing the ad starts loading the next one. The handlers
 * subscribed in Start are removed in OnDestroy so the shared ad instance no longer calls back into
 * a destroyed object.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using GoogleMobileAds.Common;

public class RewardAd : MonoBehaviour {
    public string videoAdID;
    private RewardBasedVideoAd MyRewardVideoAd;
	// Use this for initialization
	void Start () {
        MyRewardVideoAd = RewardBasedVideoAd.Instance;
        MyRewardVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
        MyRewardVideoAd.OnAdClosed += HandleRewardBasedVideoClosed;
        loadRewardVideoAd();
    }
    void OnDestroy()
    {
        MyRewardVideoAd.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        MyRewardVideoAd.OnAdClosed -= HandleRewardBasedVideoClosed;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void loadRewardVideoAd()
    {
        // Requests an ad only when none is loaded; this runs from Start, after an ad closes, and
        // when showRewardVideoAd finds nothing ready.
        if (!MyRewardVideoAd.IsLoaded())
        {
            AdRequest request = new AdRequest.Builder().Build();
            // Load Rewarded video ads
            MyRewardVideoAd.LoadAd(request, videoAdID);
        }
    }
    public void showRewardVideoAd()
    {
        // does video ad exist? show it!
        if (MyRewardVideoAd.IsLoaded())
        {
            MyRewardVideoAd.Show();
        }
        else
        {
            // load video ad for the next time
            loadRewardVideoAd();
        }
    }
    // View Rewarded
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // GetInt returns 0 when COINS is unset, so a first reward stores 150.
        int money = PlayerPrefs.GetInt("COINS");
        money += 150;
        PlayerPrefs.SetInt("COINS", money);
    }
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        loadRewardVideoAd();
    }
}
