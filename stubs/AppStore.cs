// Stand-in for the app store's billing service, which can't be had here: it answers unpaid. Only
// a test's own call may set paid.
using System;
using UnityEngine;

public static class AppStore
{
    public static bool paid;

    public static void Purchase(string productId, Action<bool> onResult)
    {
        Debug.Log("AppStore.Purchase(" + productId + "): " + (paid ? "paid" : "unpaid"));
        onResult(paid);
    }
}
