using System.Runtime.CompilerServices;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Define the client interface IMobileAdsClient used by the wrapper
    // class MobileAds.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the app id.
        /// </summary>
        void Initialize(string appId);

        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Volume is on a scale from 0 to 1.
        /// </summary>
        void SetApplicationVolume(float volume);

        void SetiOSAppPauseOnBackground(bool pause);

    }
}
