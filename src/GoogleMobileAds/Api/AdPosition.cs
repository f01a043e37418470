namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position on the screen where ad might be displayed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad displayed at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Ad displayed at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Ad displayed in the top-left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Ad displayed in the top-right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Ad displayed in the bottom-left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Ad displayed in the bottom-right corner of the screen.
        /// </summary>
        BottomRight
    }
}
