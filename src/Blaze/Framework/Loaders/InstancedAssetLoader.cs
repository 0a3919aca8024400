/*
 * Produces a private copy of an asset: it loads the asset through a shared pooled AssetLoader for
 * the same Uri and finishes with an Instantiate of it. Disposing destroys that copy and puts the
 * AssetLoader back to the pool.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Blaze.Framework.Loaders
{
    public class InstancedAssetLoader : AssetLoaderBase
    {
        public Object ResultObject
        {
            get { return Result as Object; }
        }

        protected override void OnDispose()
        {
            if (ResultObject != null)
            {
                Object.Destroy(ResultObject);
            }

            AssetLoaderPool.Put(mAssetLoader);

            base.OnDispose();
        }

        protected override void OnStart()
        {
            mAssetLoader = AssetLoaderPool.Get<AssetLoader>(Uri)
                                          .OnFinish(onAssetLoaded)
                                          .SetMode(Mode)
                                          .FluentStart();
        }

        private void onAssetLoaded(AssetLoader loader)
        {
            Error = loader.Error;
            var asset = loader.Result as Object;

            // Stays null when the asset did not load, so Finish then gets the loader's error with
            // no instance.
            Object instance = null;
            if (asset != null)
            {
                instance = Object.Instantiate(asset);
            }

            Finish(loader.Error, instance);
        }

        private AssetLoader mAssetLoader;
    }
}
