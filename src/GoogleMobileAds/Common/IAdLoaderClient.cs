/*
 * Defines a loader that takes a request and raises an event on custom template load or failure.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IAdLoaderClient
    {
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Loads the ad.
        void LoadAd(AdRequest request);
    }
}
