namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// An unset or unknown value.
        /// </summary>
        Unknown,

        /// <summary>
        /// A male user.
        /// </summary>
        Male,

        /// <summary>
        /// A female user.
        /// </summary>
        Female
    }
}
