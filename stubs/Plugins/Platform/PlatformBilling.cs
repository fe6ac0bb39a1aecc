// Stands in for the platform's in-app billing store. There is no store here: every purchase
// stays unpaid, and only a test's own SetPaid call completes one.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlatformBilling
{
    private static readonly Dictionary<string, Action<string>> sm_pending = new Dictionary<string, Action<string>>();

    public static string LastRequestId { get; private set; }

    /// <summary>
    /// Starts a purchase of _sku, which the store leaves unpaid; _onPaid(sku, requestId, receipt)
    /// runs only if SetPaid is called for it.
    /// </summary>
    public static void Purchase(string _sku, Action<string, string, string> _onPaid)
    {
        string t_requestId = Guid.NewGuid().ToString("N");
        sm_pending[t_requestId] = (string _receipt) => _onPaid(_sku, t_requestId, _receipt);
        LastRequestId = t_requestId;
        Debug.Log("[Billing] " + _sku + " request " + t_requestId + ": unpaid");
    }

    /// <summary>
    /// For tests only: marks a pending purchase paid and hands it on.
    /// </summary>
    public static void SetPaid(string _requestId, string _receipt)
    {
        Action<string> t_paid = sm_pending[_requestId];
        sm_pending.Remove(_requestId);
        t_paid(_receipt);
    }
}
