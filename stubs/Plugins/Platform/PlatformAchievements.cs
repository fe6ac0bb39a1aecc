// Stands in for the platform's achievements service: logs the unlock, shows nothing.
using UnityEngine;

public static class PlatformAchievements
{
    public static void Unlock(string _id)
    {
        Debug.Log("[Achievements] unlock " + _id);
    }
}
