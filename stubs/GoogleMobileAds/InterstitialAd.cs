/*
 * Stand-in for the Google Mobile Ads SDK calls that AdMobManager makes. No ad is fetched: a
 * request loads at once when an ad unit id is given, and fails with a message otherwise; Show
 * prints a line. It shares its namespace with the game's AdFailedToLoadEventArgs.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (!loaded && OnAdFailedToLoad != null)
                OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "Invalid ad unit id" });
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[GoogleMobileAds] interstitial shown (" + adUnitId + ")");
        }

        public void Destroy() { }
    }
}
