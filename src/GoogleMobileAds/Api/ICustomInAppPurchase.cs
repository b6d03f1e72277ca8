namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for handling custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id associated with this in app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
