namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Deferred listener handling in-app purchases from the SimpleInAppPurchase ad unit.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Handle a completed in-app purchase notification.
        /// </summary>
        /// <param name="result">In-app purchase that occurred.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Indicates whether the specified in-app purchase is valid.
        /// </summary>
        /// <param name="sku">Product id for the purchase.</param>
        /// <returns><c>true</c> if the purchase is valid, <c>false</c> otherwise.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android public key to optionally validate purchase signatures.
        /// </summary>
        /// <value>The Android public key.</value>
        string AndroidPublicKey { get; }
    }
}
