#region

using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common
{
    // Represents a client interface for unifying native shared code with MW specific code.
    public interface ICustomNativeTemplateClient
    {
        // Retrieves the template ID for this CustomNativeTemplate.
        string GetTemplateId();

        // Gets the image as a byte array for a specified asset key.
        byte[] GetImageByteArray(string key);

        // Gets all asset names.
        List<string> GetAvailableAssetNames();

        // Gets the text value for a specified asset key.
        string GetText(string key);

        // Performs a click action for the corresponding asset.
        void PerformClick(string assetName);

        // Records impression for this CustomNativeTemplate.
        void RecordImpression();
    }
}
