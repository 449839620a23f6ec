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

        public void Show()
        {
            shown = true;
            Console.WriteLine("[ads] banner shown at " + position);
        }

        public void Hide()
        {
            shown = false;
            Console.WriteLine("[ads] banner hidden");
        }

        public void SetPosition(AdPosition adPosition)
        {
            position = adPosition;
            if (shown) Console.WriteLine("[ads] banner shown at " + position);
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
