/*
 * Hands out a GameObject obtained through the loaded prefab's GetFromPool instead of a fresh
 * Instantiate. The prefab comes from a shared pooled AssetLoader for the same Uri; OnPut calls
 * ReturnToPool on the handed-out object, and when the shared AssetLoader is disposed, DeletePool
 * is called on the prefab.
 */
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    public class PooledGameObjectLoader : AssetLoaderBase
    {
        public GameObject ResultObject
        {
            get { return Result as GameObject; }
        }

        public override void OnPut()
        {
            if (ResultObject != null)
            {
                ResultObject.ReturnToPool();
            }
        }

        protected override void OnDispose()
        {
            AssetLoaderPool.Put(mAssetLoader);
            base.OnDispose();
        }
        protected override void OnStart()
        {
            mAssetLoader = AssetLoaderPool.Get<AssetLoader>(Uri);
            // Only the user that finds the shared AssetLoader not yet started subscribes, so each
            // AssetLoader gets the Disposing handler once; the handler is static and keeps no
            // reference to this loader.
            if (!mAssetLoader.IsStarted)
            {
                mAssetLoader.Disposing += onAssetLoaderDisposing;
            }

            mAssetLoader.OnFinish(onAssetLoaded)
                        .SetMode(Mode)
                        .FluentStart();
        }

        private static void onAssetLoaderDisposing(AssetLoaderBase loader)
        {
            // Unsubscribes before touching the asset, so the handler does not fire again for this
            // AssetLoader.
            loader.Disposing -= onAssetLoaderDisposing;

            var asset = (Object)loader.Result;
            if (asset == null)
            {
                return;
            }

            asset.DeletePool();
        }

        private void onAssetLoaded(AssetLoader loader)
        {
            Error = loader.Error;
            var asset = loader.Result as Object;

            Object instance = null;
            if (asset != null)
            {
                instance = asset.GetFromPool();
            }
            else
            {
                mLogger.WarningFormat("Prefab null error -> {0}", loader.Uri);
            }

            Finish(loader.Error, instance);
        }

        private AssetLoader mAssetLoader;

        private static readonly Framework.Logging.Logger mLogger = Framework.LogManager.GetLogger(typeof (PooledGameObjectLoader));
    }
}
