namespace GoogleMobileAds.iOS
{
    public struct NativeAdTypes
    {
        /// <summary>
        /// Independent flags, so any mix may be set; each defaults to false.
        /// </summary>
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
