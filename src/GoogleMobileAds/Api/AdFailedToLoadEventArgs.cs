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
        /// Text saying why the ad failed to load, set by whoever raises the event.
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        #endregion
    }
}
