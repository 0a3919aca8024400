/*
 * Chainable helpers: each one sets something on the loader and returns that same loader typed as
 * T, as in Get(...).OnFinish(...).SetMode(...).FluentStart(). SetMode has to come before
 * FluentStart, because the loaders read Mode in OnStart.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    public static class AssetLoaderFluentExtension
    {
        public static T OnFinish<T>(this T loader, AssetLoaderCallback<T> action) where T : AssetLoaderBase
        {
            // Each call wraps the action in a new delegate that casts the loader to T. That
            // wrapper is never returned, so RemoveFinishCallback cannot take it off.
            loader.AddFinishCallback(l => action((T) l));
            return loader;
        }

        public static T OnDisposing<T>(this T loader, AssetLoaderCallback<T> action) where T : AssetLoaderBase
        {
            loader.Disposing += l => action((T) l);
            return loader;
        }

        public static T SetMode<T>(this T loader, LoadAssetMode mode) where T : AssetLoaderBase
        {
            loader.Mode = mode;
            return loader;
        }

        public static T AsSync<T>(this T loader) where T : AssetLoaderBase
        {
            return loader.SetMode(LoadAssetMode.Sync);
        }

        public static T AsAsync<T>(this T loader) where T : AssetLoaderBase
        {
            return loader.SetMode(LoadAssetMode.Async);
        }

        public static T FluentStart<T>(this T loader) where T : AssetLoaderBase
        {
            loader.Start();
            return loader;
        }

        /// <summary>
        /// The loader goes back to the pool when lifeObj is destroyed.
        /// </summary>
        public static T SetLifecycle<T>(this T loader, GameObject lifeObj) where T : AssetLoaderBase
        {
            var lifecycle = lifeObj.GetComponent<Lifecycle>();
            // One Lifecycle per GameObject collects every loader tied to that object.
            if (lifecycle == null)
            {
                lifecycle = lifeObj.AddComponent<Lifecycle>();
            }
            lifecycle.Loaders.Add(loader);
            return loader;
        }

        private class Lifecycle : MonoBehaviour
        {
            public readonly List<AssetLoaderBase> Loaders = new List<AssetLoaderBase>();

            private void OnDestroy()
            {
                // Each entry is put back once, so a loader added twice is put back twice.
                foreach (var loader in Loaders)
                {
                    AssetLoaderPool.Put(loader);
                }
            }
        }
    }
}
