/*
 * Runs a chain of pooled loaders. OnStart starts one AssetBundleLoader for each direct dependency,
 * and onDependencyLoaded counts them down before it starts a BinaryLoader for this uri.
 * onBytesLoaded hands the bytes to a MemoryAssetBundleLoader, and onBundleCreated finishes with
 * its bundle. Every child loader takes this loader's Mode, and the dependency and memory loaders
 * stay in fields until OnDispose gives them back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// Loads a bundle by uri: first the bundles it depends on, as the manifest from
    /// ManifestRepository lists them, then its bytes through BinaryLoader, built with
    /// MemoryAssetBundleLoader. Disposal unloads the bundle and puts the dependencies back.
    /// </summary>
    public class AssetBundleLoader : AssetLoaderBase
    {
        public static IAssetBundleManifestRepository ManifestRepository;

        public AssetBundle AssetBundle
        {
            get { return Result as AssetBundle; }
        }

        protected override void OnDispose()
        {
            // Each child goes back to the pool once, and the list is cleared so a reused instance
            // starts with none.
            if (mBundleLoader != null)
            {
                AssetLoaderPool.Put(mBundleLoader);
                mBundleLoader = null;
            }

            foreach (var dependency in mDependencies)
            {
                AssetLoaderPool.Put(dependency);
            }
            mDependencies.Clear();

            base.OnDispose();
        }

        protected override void OnStart()
        {
            var manifest = ManifestRepository != null ? ManifestRepository.Get(Uri) : null;
            // With a null repository, or no manifest for this uri, there are no dependencies and
            // only the bundle itself is loaded.
            var dependencies = manifest != null ? manifest.GetDirectDependencies(Uri) : new string[0];

            // One more than the dependencies: the last call below starts the bundle itself once
            // every dependency is done.
            mPendingCount = dependencies.Length + 1;
            // A dependency that is already done calls onDependencyLoaded inside OnFinish, before
            // this loop ends. With two such dependencies the count goes from 3 to 2 to 1 inside
            // the loop, and only the call below brings it to 0.
            foreach (var dependency in dependencies)
            {
                mDependencies.Add(AssetLoaderPool.Get<AssetBundleLoader>(dependency)
                                                 .OnFinish(onDependencyLoaded)
                                                 .SetMode(Mode)
                                                 .FluentStart());
            }
            onDependencyLoaded(null);
        }

        private void onDependencyLoaded(AssetBundleLoader loader)
        {
            // Every finished dependency counts down, whether it loaded or not, and only the last
            // one to arrive goes on.
            if (--mPendingCount > 0)
            {
                return;
            }

            AssetLoaderPool.Get<BinaryLoader>(Uri)
                           .OnFinish(onBytesLoaded)
                           .SetMode(Mode)
                           .FluentStart();
        }

        private void onBytesLoaded(BinaryLoader loader)
        {
            // Bytes and error are read out before the BinaryLoader is handed back to the pool two
            // lines down.
            var bytes = loader.Bytes;
            var error = loader.Error;
            AssetLoaderPool.Put(loader);
            if (bytes == null)
            {
                // The BinaryLoader's error is used when it has one; otherwise a message naming the
                // uri is used.
                Finish(error ?? "asset bundle not found " + Uri, null);
                return;
            }

            mBundleLoader = AssetLoaderPool.Create<MemoryAssetBundleLoader>(Uri)
                                           .SetBytes(bytes)
                                           .OnFinish(onBundleCreated)
                                           .SetMode(Mode)
                                           .FluentStart();
        }

        private void onBundleCreated(MemoryAssetBundleLoader loader)
        {
            var bundle = loader.AssetBundle;
            // A null bundle always fails with this message, even when the memory loader set no
            // error. Otherwise its error is passed on, and that error is null when the load went
            // well.
            Finish(bundle == null ? "asset bundle create failed " + Uri : loader.Error, bundle);
        }

        private MemoryAssetBundleLoader mBundleLoader;
        private readonly List<AssetBundleLoader> mDependencies = new List<AssetBundleLoader>();
        private int mPendingCount;
    }
}
