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

    /// <summary>
    /// No "more apps" list here.
    /// </summary>
    public static bool HasMoreApps()
    {
        Debug.Log("[Ads] no more apps");
        return false;
    }

    public static void ShowMoreApps()
    {
        Debug.Log("[Ads] more apps");
    }
}
