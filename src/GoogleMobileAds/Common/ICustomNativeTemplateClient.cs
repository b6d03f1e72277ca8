/*
 * Reads a custom native template ad's id and named text or image assets, and reports clicks and
 * impressions.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
