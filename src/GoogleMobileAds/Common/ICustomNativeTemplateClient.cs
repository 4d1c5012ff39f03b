using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Native custom template client interface
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// The template's id. The members below fetch its assets by key or asset name and report
        /// clicks and impressions.
        /// </summary>
        string GetTemplateId();

        // This method is called by the CustomNativeTemplateAd itself when it needs
        // to retrieve an image.
        byte[] GetImageByteArray(string key);

        // This method is called by the CustomNativeTemplateAd itself when it needs
        // to ask its client for a list of available asset names.
        List<string> GetAvailableAssetNames();

        // This method is called by the CustomNativeTemplateAd itself when it needs
        // to retrieve a particular text asset.
        string GetText(string key);

        // This method is called by the CustomNativeTemplateAd itself when needs to
        // fire a click action.
        void PerformClick(string assetName);

        // This method is called by the CustomNativeTemplateAd itself when it needs
        // to record an impression.
        void RecordImpression();
    }
}
