/*
 * Loads a file's raw bytes by relative path. Sync mode reads immediately, trying Redirector first,
 * then the persistent data folder, then StreamingAssets. Async mode instead borrows a pooled
 * WWWLoader for the same Uri, copies its progress each frame and finishes with its bytes or its
 * error.
 */
using System;
using UnityEngine;
using Logger = Blaze.Framework.Logging.Logger;

namespace Blaze.Framework.Loaders
{
    public sealed class BinaryLoader : AssetLoaderBase
    {
        /// <summary>
        /// Returns true and sets bytes to supply a file's content itself; returning false lets load
        /// fall through to the disk lookups.
        /// </summary>
        public delegate bool FileRedirector(string relativePath, out byte[] bytes);

        public static FileRedirector Redirector;

        public byte[] Bytes
        {
            get { return Result as byte[]; }
        }

        public override float Progress
        {
            get { return mProgress; }
        }

        protected override void OnStart()
        {
            switch (Mode)
            {
                case LoadAssetMode.Sync:
                    var bytes = load(Uri);
                    // load returns null when nothing is found or the file is empty, so such a file
                    // shows up as null Bytes rather than as an Error.
                    Finish(null, bytes);
                    break;
                case LoadAssetMode.Async:
                    CoroutineManager.StartNew(loadAsync());
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static byte[] load(string relativePath)
        {
            byte[] bytes;
            if (Redirector != null && Redirector(relativePath, out bytes))
            {
                return bytes;
            }

            var fullPath = string.Format("{0}/{1}", PathUtility.PersistentDataPath, relativePath);
            if (System.IO.File.Exists(fullPath))
            {
                return System.IO.File.ReadAllBytes(fullPath);
            }

            bytes = StreamingAssets.Load(relativePath);
            if (bytes != null && bytes.Length > 0)
            {
                return bytes;
            }

            return null;
        }

        private System.Collections.IEnumerator loadAsync()
        {
            var wwwLoader = AssetLoaderPool.Get<WWWLoader>(Uri)
                                           .SetMode(Mode)
                                           .FluentStart();
            while (!wwwLoader.IsDone)
            {
                mProgress = wwwLoader.Progress;
                yield return null;
            }

            if (wwwLoader.IsOk)
            {
                Finish(null, wwwLoader.WWW.bytes);
            }
            else
            {
                Finish(wwwLoader.Error, null);
            }

            // The WWW loader goes back to the pool only after its bytes or error have been passed
            // to Finish.
            AssetLoaderPool.Put(wwwLoader);
        }

        private float mProgress;
    }
}
