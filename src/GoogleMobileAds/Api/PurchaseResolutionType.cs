/*
 * Outcome passed to ICustomInAppPurchase.RecordResolution once a purchase finishes.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
