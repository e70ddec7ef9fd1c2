namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position to place an AdView in its parent container.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner clients receive one of these when the banner view is created.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
