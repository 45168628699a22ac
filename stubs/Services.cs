// Stand-ins for the outside services behind jsADManager and jsGameManager (not rebuilt): the games
// sign-in service, the banner ad and the store's billing.
using UnityEngine;

public static class GamesSignIn
{
    // Signs in unless the network is unreachable.
    public static bool SignIn()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    public static void SignOut() { }
}

public static class BannerAd
{
    public static bool shown; // for the host

    public static void Show() { BannerAd.shown = true; }
}

public static class StoreBilling
{
    internal static bool paid; // unpaid; only a test sets it

    public static bool Buy(string item) { return StoreBilling.paid; }
}
