namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for an in-app purchase initiated by an ad.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier of the item to purchase.
        /// </summary>
        /// <value>The product identifier of the item to purchase.</value>
        string ProductId { get; }

        /// <summary>
        /// Record the result of processing the in-app purchase.
        /// </summary>
        /// <param name="resolution">Resolution of the in-app purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
