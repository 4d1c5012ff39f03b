using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Represents the publisher set gender of the app’s user.
    public enum Gender
    {
      /// <summary>
      /// Unknown is 0, so an unset Gender field holds it.
      /// </summary>
      Unknown = 0,
      Male = 1,
      Female = 2
    }
}
