/*
 * Keeps one shared asset loader per loader type and URI and disposes loaders once they are
 * released. Get hands out the cached loader for a type and URI or creates and caches a new one,
 * while Create always builds an uncached loader. Put hands a loader back and, when it then reports
 * IsReadyForDisposal, queues it for disposal; a queued loader that is asked for again through Get
 * is taken off the queue and resurrected. Update drains the queue every CleanupInterval seconds
 * and CleanupAll drains it on demand, removing each loader from its cache before disposing it. In
 * the editor every created loader is also handed to AssetLoaderTracer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Logger = Blaze.Framework.Logging.Logger;

namespace Blaze.Framework.Loaders
{
    [Singleton]
    public class AssetLoaderPool : MonoBehaviour
    {
        /// <summary>
        /// Assigned only by the first Initialize call; mIsInitialized makes later calls leave it
        /// unchanged.
        /// </summary>
        private static AssetLoaderPool mInstance;
        private static bool mIsInitialized;

        /// <summary>
        /// Drains the disposal queue at once instead of waiting for Update. Disposing a loader can
        /// Put other loaders it holds, which queues them for a later round, so cleanup is repeated
        /// until the queue is empty, at most 10 rounds; anything still queued after that is logged
        /// as a warning.
        /// </summary>
        public static void CleanupAll()
        {
            const int maxCleanupCount = 10;
            int count = 0;
            while (mPendingDisposeLoaders.Count > 0 && count++ < maxCleanupCount)
            {
                cleanup();
            }

            if (mPendingDisposeLoaders.Count > 0)
            {
                mLogger.Warning("[AssetLoaderPool]清理资源异常");
            }
        }

        public static float CleanupInterval
        {
            get { return mCleanupInterval; }
            set { mCleanupInterval = value; }
        }

        /// <summary>
        /// Builds a fresh loader that is never stored in the type cache, so two Create calls with
        /// the same URI give two loaders and Get never returns either of them.
        /// </summary>
        public static AssetLoaderBase Create(Type type, string uri)
        {
            var loader = (AssetLoaderBase) Activator.CreateInstance(type);
            loader.CreateFromPool(uri);
            if (Application.isEditor)
            {
                AssetLoaderTracer.Trace(loader);
            }
            return loader;
        }

        public static T Create<T>(string uri) where T : AssetLoaderBase, new()
        {
            return (T) Create(typeof(T), uri);
        }

        /// <summary>
        /// Returns the one cached loader for this type and URI, creating it on first use. Example:
        /// Get&lt;WWWLoader&gt;("a") called twice returns the same object, prepared by
        /// CreateFromPool the first time and by GetFromPool the second.
        /// </summary>
        public static AssetLoaderBase Get(Type type, string uri)
        {
            var cache = getCache(type);

            AssetLoaderBase loader;
            if (cache.TryGetValue(uri, out loader))
            {
                // A loader that was Put and is waiting for disposal is pulled back out of the
                // queue, so the next cleanup will not dispose it, and Resurrect runs before it is
                // handed out again.
                if (mPendingDisposeLoaders.Remove(loader))
                {
                    loader.Resurrect();
                }
                loader.GetFromPool();
                return loader;
            }

            // First request for this URI: the new loader is prepared with CreateFromPool and
            // cached so later Get calls share it.
            loader = (AssetLoaderBase) Activator.CreateInstance(type);
            loader.CreateFromPool(uri);

            cache[uri] = loader;
            if (Application.isEditor)
            {
                AssetLoaderTracer.Trace(loader);
            }
            return loader;
        }

        public static T Get<T>(string uri) where T : AssetLoaderBase, new()
        {
            return (T) Get(typeof(T), uri);
        }

        /// <summary>
        /// Unity calls this after the first scene loads at startup; the flag turns any further call
        /// into a no-op.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        public static void Initialize()
        {
            if (mIsInitialized)
            {
                return;
            }

            mInstance = Singleton.GetInstance<AssetLoaderPool>();
            mIsInitialized = true;
        }

        /// <summary>
        /// Releases a caller's use of a loader. Nothing happens while the engine is shutting down.
        /// Otherwise ReturnToPool runs first, and only a loader that then reports
        /// IsReadyForDisposal is queued; the queue is a set, so putting the same loader twice
        /// queues it once.
        /// </summary>
        public static void Put(AssetLoaderBase loader)
        {
            if (BlazeEngine.IsShuttingDown)
            {
                return;
            }

            loader.ReturnToPool();

            if (loader.IsReadyForDisposal)
            {
                mPendingDisposeLoaders.Add(loader);
            }
        }

        /// <summary>
        /// Copies every queued loader into mDisposingLoaders and clears the queue before disposing.
        /// Dispose can call Put, which adds to mPendingDisposeLoaders; iterating that set directly
        /// while it changes would throw, so loaders queued during disposal wait for the next round
        /// instead.
        /// </summary>
        private static void cleanup()
        {
            mCleanupStopwatch.Reset();
            mCleanupStopwatch.Start();

            // 清理
            mDisposingLoaders.Clear();
            foreach (var currentLoader in mPendingDisposeLoaders)
            {
                mDisposingLoaders.Add(currentLoader);
            }
            mPendingDisposeLoaders.Clear();

            // 释放
            foreach (var currentLoader in mDisposingLoaders)
            {
                removeFromCache(currentLoader);
                currentLoader.Dispose();
            }

            // Warns when one round takes longer than 16.67 ms, which is 1000 ms divided by 60.
            if (mCleanupStopwatch.ElapsedMilliseconds > 16.666666f)
            {
                mLogger.WarningFormat("[AssetLoaderPool]清理消耗时间过长 -> {0}ms", mCleanupStopwatch.ElapsedMilliseconds);
            }

            mCleanupStopwatch.Stop();
        }

        /// <summary>
        /// Creates a type's URI cache on first use; once created it stays in mCachedLoaders, and
        /// only single URIs are ever removed, by removeFromCache.
        /// </summary>
        private static AssetLoaderCache getCache(Type type)
        {
            AssetLoaderCache cache;
            if (mCachedLoaders.TryGetValue(type, out cache))
            {
                return cache;
            }

            cache = new AssetLoaderCache();
            mCachedLoaders[type] = cache;
            return cache;
        }

        /// <summary>
        /// Returns true only when the loader was the cached entry for its type and URI and has now
        /// been removed; a null loader or a loader of a type with no cache gives false.
        /// </summary>
        private static bool removeFromCache(AssetLoaderBase loader)
        {
            if (loader == null)
            {
                return false;
            }

            var type = loader.GetType();
            AssetLoaderCache cache;
            AssetLoaderBase cached;
            // Only the cache's own entry goes: a loader from Create shares the URI of a cached one.
            if (mCachedLoaders.TryGetValue(type, out cache) && cache.TryGetValue(loader.Uri, out cached) && cached == loader)
            {
                return cache.Remove(loader.Uri);
            }
            return false;
        }

        #region 定期清理

        /// <summary>
        /// Runs cleanup on the first frame, because mLastCleanupTime starts at -1, and afterwards
        /// whenever CleanupInterval seconds of Time.time have passed. Example: with the default 10
        /// s and a cleanup at 3.0 s, the next one happens on the first frame where Time.time is at
        /// least 13.0.
        /// </summary>
        private void Update()
        {
            if (mLastCleanupTime < 0f || Time.time - mLastCleanupTime >= CleanupInterval)
            {
                cleanup();
                mLastCleanupTime = Time.time;
            }
        }

        private static float mCleanupInterval = 10f;
        private static readonly Stopwatch mCleanupStopwatch = new Stopwatch();
        private static float mLastCleanupTime = -1f;

        #endregion

        #region Private Fields

        /// <summary>
        /// Per loader type, the URI-to-loader map that Get shares loaders from.
        /// </summary>
        private static readonly Dictionary<Type, AssetLoaderCache> mCachedLoaders = new Dictionary<Type, AssetLoaderCache>();
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(AssetLoaderPool));
        /// <summary>
        /// Loaders released by Put and waiting for cleanup; being a set, it holds each loader at
        /// most once.
        /// </summary>
        private static readonly HashSet<AssetLoaderBase> mPendingDisposeLoaders = new HashSet<AssetLoaderBase>();
        /// <summary>
        /// Scratch list reused by every cleanup round to hold the snapshot being disposed.
        /// </summary>
        private static readonly List<AssetLoaderBase> mDisposingLoaders = new List<AssetLoaderBase>();

        #endregion

        public static readonly object Locker = new object();

        /// <summary>
        /// Maps a URI to the one shared loader for that URI within a single loader type.
        /// </summary>
        private class AssetLoaderCache : Dictionary<string, AssetLoaderBase>
        {
        }
    }
}
