namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for an in-app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// Product id for the in-app purchase.
        string ProductId { get; }

        void FinishPurchase();
    }
}
