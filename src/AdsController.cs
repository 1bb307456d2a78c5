using UnityEngine;

/// <summary>
/// Shows the banner and the interstitials through the ad network, and survives scene loads.
/// </summary>
public class AdsController : MonoBehaviour
{
    public static bool adsEnabled = true;

    /// <summary>
    /// Levels passed and retries since the last interstitial; Manager raises them.
    /// </summary>
    public static int levels;
    public static int retries;

    public static int LEVELS_PER_AD = 3;
    public static int RETRIES_PER_AD = 5;

    private static AdsController _instance;

    public static AdsController Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        // A copy brought in by loading the first scene again destroys itself.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void RequestAndShowBanner()
    {
        AdNetwork.ShowBanner();
    }

    public void HideBannerAndDestroy()
    {
        AdNetwork.HideBanner();
    }

    /// <summary>
    /// Shows an interstitial once enough levels or retries have gone by, then counts again from 0.
    /// </summary>
    public void checkAd()
    {
        if (levels >= LEVELS_PER_AD || retries >= RETRIES_PER_AD)
        {
            AdNetwork.ShowInterstitial();
            levels = 0;
            retries = 0;
        }
    }
}
