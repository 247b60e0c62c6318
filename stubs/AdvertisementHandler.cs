// Stand-in for the ad service's plug-in: no ads are fetched or shown. It keeps two flags that the
// host reads: whether ads are enabled, and whether they are shown (only while enabled).
public static class AdvertisementHandler
{
    public static bool enabled { get; private set; }
    public static bool shown { get; private set; }

    public static void EnableAds() => enabled = true;
    public static void ShowAds() => shown = enabled;
    public static void HideAds() => shown = false;

    public static void DisableAds()
    {
        enabled = false;
        shown = false;
    }

    internal static void Reset() => DisableAds();
}
