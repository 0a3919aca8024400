/*
 * Turns an asset identity into a file path, preferring the persistent data folder and falling back
 * to StreamingAssets.
 */
using System.IO;
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    public class RuntimeAssetLocator : IAssetLocator
    {
        public string Locate(string assetIdentity)
        {
            // Outside runtime simulation, identities starting with "configs" in any case map to
            // the project folder, dropping the prefix and one separator: "configs/a.txt" becomes
            // Configs/ClientData/a.txt.
            if (!BlazeConfig.Instance.SimulateRuntime && assetIdentity.StartsWith("configs", System.StringComparison.OrdinalIgnoreCase))
            {
                return string.Format("{0}/Configs/ClientData/{1}", PathUtility.ProjectPath, assetIdentity.Substring("configs".Length + 1));
            }

            var path = string.Format("{0}/{1}", PathUtility.PersistentDataPath, assetIdentity);
            if (File.Exists(path))
            {
                return path;
            }

            return string.Format("{0}/{1}", Application.streamingAssetsPath, assetIdentity);
        }
    }
}
