// Stands in for opening a web page or the store (in-app view or browser): prints the address.
using UnityEngine;

public static class PlatformUrls
{
    public static void Open(string _url)
    {
        Debug.Log("[Url] " + _url);
    }
}
