/*
 * Fetches the bytes through a pooled BinaryLoader, builds a bundle from them in memory and
 * finishes with the manifest asset inside it.
 */
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// Reads the AssetBundleManifest out of a manifest bundle. The bundle is unloaded at once and
    /// the manifest kept.
    /// </summary>
    public class AssetBundleManifestLoader : AssetLoaderBase
    {
        public AssetBundleManifest Manifest
        {
            get { return Result as AssetBundleManifest; }
        }

        protected override void OnStart()
        {
            AssetLoaderPool.Get<BinaryLoader>(Uri)
                           .OnFinish(onBytesLoaded)
                           .SetMode(Mode)
                           .FluentStart();
        }

        private void onBytesLoaded(BinaryLoader loader)
        {
            var bytes = loader.Bytes;
            var error = loader.Error;
            AssetLoaderPool.Put(loader);

            // Null bytes and bytes that give no bundle both fail below, with the BinaryLoader's
            // error when it has one.
            var bundle = bytes != null ? AssetBundle.LoadFromMemory(bytes) : null;
            if (bundle == null)
            {
                Finish(error ?? "manifest bundle not found " + Uri, null);
                return;
            }

            var manifest = bundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            // Unload(false) frees the bundle but leaves the loaded manifest object usable.
            bundle.Unload(false);
            Finish(manifest == null ? "manifest not found in " + Uri : null, manifest);
        }
    }
}
