using UnityEngine;

namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// Gives the manifest that lists the dependencies of the bundle at a uri.
    /// </summary>
    public interface IAssetBundleManifestRepository
    {
        AssetBundleManifest Get(string uri);

        void Invalidate();

        void Invalidate(string sandbox);
    }
}
