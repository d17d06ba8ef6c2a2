namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface that receives asynchronous resolution messages from ads initiating
    /// in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Handle in-app purchase notification.
        /// </summary>
        /// <param name="purchase">Purchase information from the ad purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
