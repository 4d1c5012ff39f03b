// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), which can't be had here: there
// is no network and no ad server. A load makes an ad ready at once; showing a ready ad plays it
// through. The game's own files in src/GoogleMobileAds stay as they are.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }

        public double Amount { get; set; }
    }

    public class InterstitialAd
    {
        /// <summary>
        /// How many interstitials have been shown since the host's last reset.
        /// </summary>
        public static int shownCount { get; internal set; }

        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                shownCount++;
                Console.WriteLine("Interstitial ad shown: " + adUnitId);
            }
        }
    }

    public class RewardBasedVideoAd
    {
        internal static RewardBasedVideoAd instance;

        bool loaded;
        string adUnitId;

        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Plays a ready video through: it rewards the viewer, then closes.
        /// </summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Console.WriteLine("Rewarded video shown: " + adUnitId);
                OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
