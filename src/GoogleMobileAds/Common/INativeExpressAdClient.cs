namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Has the same five events as IBannerClient. The view is created with an AdSize and
    /// AdPosition.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Native ad callback events.
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Load failures arrive as AdFailedToLoadEventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId,
                                       AdSize adSize,
                                       AdPosition position);

        // Loads a native express ad.
        void LoadAd(AdRequest request);

        // Show the native express ad view.
        void ShowNativeExpressAdView();

        // Hide the native express ad view.
        void HideNativeExpressAdView();

        // Destroys a native express ad view.
        void DestroyNativeExpressAdView();
    }
}
