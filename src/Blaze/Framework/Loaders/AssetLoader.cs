/*
 * OnStart splits the uri into a bundle uri and an asset name. It loads the bundle through a pooled
 * AssetBundleLoader and finishes with the named asset from it. The bundle loader is held until
 * disposal.
 */
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// Loads an asset by uri: the bundle's uri up to and including the bundle extension, then the
    /// asset's name, as in "hall/cache/Hall.b/Button". The bundle comes through AssetBundleLoader.
    /// </summary>
    public class AssetLoader : AssetLoaderBase
    {
        protected override void OnDispose()
        {
            if (mBundleLoader != null)
            {
                AssetLoaderPool.Put(mBundleLoader);
                mBundleLoader = null;
            }

            base.OnDispose();
        }

        protected override void OnStart()
        {
            // With an extension of ".b", the uri "hall/cache/Hall.b/Button" finds ".b/" at 15, and
            // adding 2 gives 17. So the bundle uri is "hall/cache/Hall.b" and the asset name is
            // "Button". The first match is used, and the asset name keeps any later slashes.
            var index = Uri.IndexOf(AppConfig.AssetBundleExtension + "/");
            if (index < 0)
            {
                Finish("no asset bundle in uri " + Uri, null);
                return;
            }

            index += AppConfig.AssetBundleExtension.Length;
            mAssetName = Uri.Substring(index + 1);
            mBundleLoader = AssetLoaderPool.Get<AssetBundleLoader>(Uri.Substring(0, index))
                                           .OnFinish(onBundleLoaded)
                                           .SetMode(Mode)
                                           .FluentStart();
        }

        private void onBundleLoaded(AssetBundleLoader loader)
        {
            // A failed bundle passes its error on unchanged.
            if (!loader.IsOk)
            {
                Finish(loader.Error, null);
                return;
            }

            var asset = loader.AssetBundle.LoadAsset(mAssetName);
            Finish(asset == null ? "asset not found " + Uri : null, asset);
        }

        private string mAssetName;
        private AssetBundleLoader mBundleLoader;
    }
}
