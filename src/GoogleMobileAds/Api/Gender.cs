namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the value of an unset field.
        /// </summary>
        Unknown = 0,
        Male,
        Female
    }
}
