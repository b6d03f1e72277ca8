using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for processing the user's selection of a custom in app product from the
    /// Google Mobile Ads SDK.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process the specified purchase.
        /// </summary>
        /// <param name="purchase">The in app purchase the user selected.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Interface for processing default in-app purchases. This interface is used as a
    /// wrapper for handling if a purchase is valid or not, and can be used by any storefront's
    /// callback for checking if default in-apps are valid.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Each completed default purchase is handed over as an IInAppPurchaseResult.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        /// <summary>
        /// Takes a sku string and returns true or false for it.
        /// </summary>
        bool IsValidPurchase(string sku);
        /// <summary>
        /// Read-only; implementers expose the key only through a getter.
        /// </summary>
        string AndroidPublicKey
        {
            get;
        }
    }

    /// <summary>
    /// A completed purchase, identified by ProductId, with FinishPurchase to call on it.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }
        void FinishPurchase();
    }
}
