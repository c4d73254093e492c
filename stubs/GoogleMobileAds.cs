// Stands in for the Google Mobile Ads (AdMob) SDK: an interstitial loads at once and printing is
// all its showing does.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Engine.Output.WriteLine("[AdMob] interstitial shown (" + adUnitId + ")");
            loaded = false;
        }
    }
}
