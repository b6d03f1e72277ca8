// Stand-in for the Google Mobile Ads types that src/GoogleMobileAds names but lacks (not the SDK):
// empty, as only their names are used.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
