using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ads through Google Mobile Ads: one is loaded ahead and shown on request.
/// </summary>
public class AdMobManager : MonoBehaviour
{
    private InterstitialAd interstitial;

    void Start()
    {
        RequestInterstitial();
    }

    void RequestInterstitial()
    {
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_ID");
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        RequestInterstitial();
    }
}
