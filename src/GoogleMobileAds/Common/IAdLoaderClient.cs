/*
 * Contract for a platform ad loader: LoadAd takes a request, and results come back through its
 * failure or custom native template events.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IAdLoaderClient
    {
        // Ad loader callback events.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
