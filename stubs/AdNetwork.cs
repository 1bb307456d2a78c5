// A stand-in of the ad network behind AdsController: it fetches and draws nothing, and only keeps
// whether a banner is on screen and how many interstitials were shown.
public static class AdNetwork
{
    public static bool bannerOnScreen;
    public static int interstitialsShown;

    public static void ShowBanner()
    {
        bannerOnScreen = true;
    }

    public static void HideBanner()
    {
        bannerOnScreen = false;
    }

    public static void ShowInterstitial()
    {
        interstitialsShown++;
    }
}
