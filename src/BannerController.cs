/*
 * Shows a banner ad through AdsController's singleton when the scene starts and when the app
 * resumes, and hides and destroys it on pause and when this object is destroyed. Each call is
 * skipped while AdsController.adsEnabled is false.
 */
using UnityEngine;

public class BannerController : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        if (AdsController.adsEnabled)
        {
            AdsController.Instance.RequestAndShowBanner();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Pausing tears the banner down, and resuming requests a fresh one instead of just showing it
    /// again.
    /// </summary>
    private void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            if (AdsController.adsEnabled)
            {
                AdsController.Instance.HideBannerAndDestroy();
            }

        }
        else
        {
            if (AdsController.adsEnabled)
            {
                AdsController.Instance.RequestAndShowBanner();
            }

        }
    }

    private void OnDestroy()
    {
        if (AdsController.adsEnabled)
        {
            AdsController.Instance.HideBannerAndDestroy();
        }
    }
}
