namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration represents ad position on the real estate of the game.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Places the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Places the ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Places the ad in the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Places the ad in the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Places the ad in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        ///  Places the ad in the bottom right corner of the screen.
        /// </summary>
        BottomRight
    }
}
