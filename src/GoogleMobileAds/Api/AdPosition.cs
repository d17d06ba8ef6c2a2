namespace GoogleMobileAds.Api
{
    // Represents the ad position on screen.
    public enum AdPosition
    {
        /// <summary>
        /// No explicit values, so these are 0 through 5 in declaration order.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    };
}
