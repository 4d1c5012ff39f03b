using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Define base AdFailedToLoadEventArgs class.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        #region Fields

        private string message;

        #endregion

        #region Getters

        /// <summary>
        /// Read-only text saying why the ad failed to load. There is no setter.
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
        }

        #endregion
    }
}
