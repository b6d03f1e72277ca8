namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Enum for native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so it is also the default value 0.
        /// </summary>
        CustomTemplate
    }
}
