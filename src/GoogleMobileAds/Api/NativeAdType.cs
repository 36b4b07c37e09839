namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native Template is an Ad created using the Native Ad Templates.
        /// </summary>
        CustomTemplate
    };
}
