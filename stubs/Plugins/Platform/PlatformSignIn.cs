// Stands in for the platform's native sign-in service. The account is this device's: an id made on
// the first sign-in and kept in the persistent data folder, so the next start signs in as the same.
using System;
using System.IO;
using UnityEngine;

public static class PlatformSignIn
{
    /// <summary>
    /// The id signed in, or null when signed out.
    /// </summary>
    public static string Uid { get; private set; }

    /// <summary>
    /// Signs in as this device and reports whether that worked.
    /// </summary>
    public static void SignIn(Action<bool> _result)
    {
        string t_file = Path.Combine(Application.persistentDataPath, "device.id");
        if (!File.Exists(t_file))
        {
            File.WriteAllText(t_file, Guid.NewGuid().ToString("N").Substring(0, 12));
        }
        Uid = File.ReadAllText(t_file);
        Debug.Log("[SignIn] signed in as " + Uid);
        _result(true);
    }

    public static void SignOut()
    {
        Uid = null;
        Debug.Log("[SignIn] signed out");
    }
}
