namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender has not been determined by the publisher.        
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender is male as determined by the publisher.
        /// </summary>
        Male,

        /// <summary>
        /// Gender is female as determined by the publisher.
        /// </summary>
        Female
    }
}
