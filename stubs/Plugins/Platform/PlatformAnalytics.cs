// Stands in for the analytics service: logs each event on one line.
using UnityEngine;

public static class PlatformAnalytics
{
    public static void LogEvent(string _name, object[] _keyValues)
    {
        Debug.Log("[Analytics] " + _name + " " + string.Join(",", _keyValues));
    }
}
