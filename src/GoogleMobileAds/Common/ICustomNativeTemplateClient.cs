/*
 * Defines access to a custom native template ad: template id, asset names, text and image bytes by
 * key, clicks and impressions.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(String key);

        List<string> GetAvailableAssetNames();

        string GetText(String key);

        void PerformClick(String assetName);

        void RecordImpression();
    }
}
