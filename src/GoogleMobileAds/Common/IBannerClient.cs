using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Internal, so only this assembly can use it.
    /// </summary>
    internal interface IBannerClient
    {
        // Banner callback events.
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Only the failure event carries its own args type; the others use plain EventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a banner ad.
        void LoadAd(AdRequest request);

        // Show the banner view.
        void ShowBannerView();

        // Hide the banner view.
        void HideBannerView();

        // Destroys a banner view.
        void DestroyBannerView();
    }
}
