// Stand-in for the mobile ads plug-in (GoogleMobileAds.Api), an ad service: it prints what would show; the interstitial closes at once.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class BannerView
    {
        AdPosition position;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

        public void LoadAd(AdRequest request) => Show();

        /// <summary>Each call prints only when what is seen changes.</summary>
        public void Show()
        {
            if (!shown) Console.WriteLine("[ads] banner shown at " + position);
            shown = true;
        }

        public void Hide()
        {
            if (shown) Console.WriteLine("[ads] banner hidden");
            shown = false;
        }

        public void SetPosition(AdPosition adPosition)
        {
            if (shown && adPosition != position) Console.WriteLine("[ads] banner shown at " + adPosition);
            position = adPosition;
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void Destroy() => loaded = false;

        /// <summary>Shows, then reports closed as if the player closed it.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[ads] interstitial shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
