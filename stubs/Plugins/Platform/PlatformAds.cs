// Stands in for the ad service (banner, interstitial, "more apps"): logs the call, shows nothing.
using UnityEngine;

public static class PlatformAds
{
    public static void SetBannerVisible(bool _visible)
    {
        Debug.Log("[Ads] banner visible " + _visible);
    }

    public static void ShowInterstitial()
    {
        Debug.Log("[Ads] interstitial");
    }

    public static bool HasMoreApps()
    {
        return true;
    }

    public static void ShowMoreApps()
    {
        Debug.Log("[Ads] more apps");
    }
}
