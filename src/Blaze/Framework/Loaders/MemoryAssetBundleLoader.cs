/*
 * Builds an AssetBundle from bytes already in memory. SetBytes must supply the data before the
 * loader starts; Sync mode creates the bundle at once and Async mode waits for the creation
 * request in a coroutine. The byte array is dropped as soon as the bundle exists, and disposing
 * unloads the bundle together with every object loaded from it.
 */
using System;
using UnityEngine;
using Logger = Blaze.Framework.Logging.Logger;

namespace Blaze.Framework.Loaders
{
    public class MemoryAssetBundleLoader : AssetLoaderBase
    {
        public AssetBundle AssetBundle
        {
            get { return (AssetBundle) Result; }
        }

        /// <summary>
        /// Stays 0 until an async creation request exists, so a sync load reports 0 throughout.
        /// </summary>
        public override float Progress
        {
            get
            {
                if (mCreateRequest == null)
                    return 0;
                return mCreateRequest.progress;
            }
        }

        public MemoryAssetBundleLoader SetBytes(byte[] bytes)
        {
            mBytes = bytes;
            return this;
        }

        protected override void OnDispose()
        {
            if (AssetBundle != null)
            {
                // ReSharper disable once PossibleNullReferenceException
                AssetBundle.Unload(true);
            }

            mBytes = null;

            base.OnDispose();
        }

        protected override void OnStart()
        {
            switch (Mode)
            {
                case LoadAssetMode.Async:
                    mCreateRequest = AssetBundle.LoadFromMemoryAsync(mBytes);
                    // A null request ends the load with an error instead of starting the wait
                    // coroutine.
                    if (mCreateRequest == null)
                    {
                        mLogger.Error("[MemoryAssetBundleLoader]create from memory failed " + Uri);
                        Finish("create from memory failed", null);
                        return;
                    }

                    CoroutineManager.StartNew(wait(mCreateRequest));
                    break;
                case LoadAssetMode.Sync:
                    Finish(null, AssetBundle.LoadFromMemory(mBytes));
                    mBytes = null;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private System.Collections.IEnumerator wait(AssetBundleCreateRequest req)
        {
            while (!req.isDone)
            {
                yield return null;
            }

            // The error passed is null even when the bundle came back null; callers then see a
            // null AssetBundle.
            Finish(null, req.assetBundle);
            mBytes = null;
        }

        private byte[] mBytes;
        private AssetBundleCreateRequest mCreateRequest;

        private static readonly Logger mLogger = LogManager.GetLogger(typeof(MemoryAssetBundleLoader));
    }
}
