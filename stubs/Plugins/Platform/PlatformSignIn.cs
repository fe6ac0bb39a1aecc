// Stands in for the platform's native sign-in service. There is no native account here.
using System;
using UnityEngine;

public static class PlatformSignIn
{
    /// <summary>
    /// Reports the result as (signed in, uid): always no account.
    /// </summary>
    public static void SignIn(Action<bool, string> _result)
    {
        Debug.Log("[SignIn] no native account");
        _result(false, null);
    }

    public static void SignOut()
    {
        Debug.Log("[SignIn] signed out");
    }
}
