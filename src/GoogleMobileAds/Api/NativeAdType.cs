namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, value 0, so it is also the default.
        /// </summary>
        CustomTemplate = 0
    }
}
