/*
 * Kinds of native ad; custom template is the only member.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
