namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines possible in-app purchase outcomes.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// The user could not be billed, or similar circumstance.
        Failure,

        /// <summary>
        /// The in-app purchase was successful.
        /// </summary>
        Success,

        /// <summary>
        /// The in-app purchase was cancelled, for example due to the user 
        /// hitting cancel while the purchase is inflight. Or due to a
        /// user's parental controls.
        /// </summary>
        Cancelled,

        /// <summary>
        /// General signal to app that purchase attempt is invalid by some rule
        /// set by the app publisher.
        /// </summary>
        InvalidProduct,
    }
}
