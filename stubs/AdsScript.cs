// Stand-in for the game's ad layer: it shows no ad, and each call writes its own name to the log
// through Advertisement.Show.
using UnityEngine.Advertisements;

public static class AdsScript
{
    public static void ShowTopLeftBanner() => Advertisement.Show(nameof(ShowTopLeftBanner));
    public static void ShowTopRightBanner() => Advertisement.Show(nameof(ShowTopRightBanner));
    public static void ShowBottomRightBanner() => Advertisement.Show(nameof(ShowBottomRightBanner));
    public static void RemoveTopRightBanner() => Advertisement.Show(nameof(RemoveTopRightBanner));
    public static void RemoveBottomRightBanner() => Advertisement.Show(nameof(RemoveBottomRightBanner));
    public static void ShowTopLeftNativeAd() => Advertisement.Show(nameof(ShowTopLeftNativeAd));
    public static void ShowBottomLeftNativeAd() => Advertisement.Show(nameof(ShowBottomLeftNativeAd));
    public static void ShowBottomRightNativeAd() => Advertisement.Show(nameof(ShowBottomRightNativeAd));
    public static void ShowCenterNativeAd() => Advertisement.Show(nameof(ShowCenterNativeAd));
    public static void RemoveTopLeftNativeAd() => Advertisement.Show(nameof(RemoveTopLeftNativeAd));
    public static void RemoveBottomLeftNativeAd() => Advertisement.Show(nameof(RemoveBottomLeftNativeAd));
    public static void RemoveBottomRightNativeAd() => Advertisement.Show(nameof(RemoveBottomRightNativeAd));
    public static void RemoveCenterNativeAd() => Advertisement.Show(nameof(RemoveCenterNativeAd));
    public static void ShowAdOnLevelCompleteOrPause() => Advertisement.Show(nameof(ShowAdOnLevelCompleteOrPause));
    public static void ShowAdOnLevelFail() => Advertisement.Show(nameof(ShowAdOnLevelFail));
    public static void ShowAdmob() => Advertisement.Show(nameof(ShowAdmob));
    public static void ShowStartApp() => Advertisement.Show(nameof(ShowStartApp));
}
