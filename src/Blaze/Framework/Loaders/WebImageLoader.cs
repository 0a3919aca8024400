/*
 * Loads a web image as a Texture2D, with an optional file cache in the persistent data folder.
 * OnStart names the cache file after the MD5 of the URL; if that file exists it is read
 * synchronously through a pooled BinaryLoader and decoded, otherwise the image is fetched
 * asynchronously through a pooled WWWLoader and, when SetCache(true) was called, written to the
 * cache. Sprite is built lazily from the texture. Disposing hands both child loaders back to the
 * pool and destroys the sprite and texture.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Logger = Blaze.Framework.Logging.Logger;

namespace Blaze.Framework.Loaders
{
    public class WebImageLoader : AssetLoaderBase
    {
        private const string mCacheImageDirectoryName = "imgcache";

        /// <summary>
        /// Built once on first read and reused afterwards; it covers the whole texture with its
        /// pivot at the centre, and is null while no texture is loaded.
        /// </summary>
        public Sprite Sprite
        {
            get
            {
                if (mSprite != null)
                {
                    return mSprite;
                }
                if (Texture2D == null)
                {
                    return null;
                }

                mSprite = Sprite.Create(Texture2D,
                                        new Rect(0, 0, Texture2D.width, Texture2D.height),
                                        new Vector2(0.5f, 0.5f));

                return mSprite;
            }
        }

        public Texture2D Texture2D
        {
            get { return Result as Texture2D; }
        }

        /// <summary>
        /// Takes effect only if set before a remote download finishes, since the flag is read only
        /// at that point.
        /// </summary>
        public WebImageLoader SetCache(bool shouldCache)
        {
            mShouldCache = shouldCache;
            return this;
        }

        protected override void OnDispose()
        {
            if (mWWWLoader != null)
            {
                AssetLoaderPool.Put(mWWWLoader);
                mWWWLoader = null;
            }
            if (mBinaryLoader != null)
            {
                AssetLoaderPool.Put(mBinaryLoader);
                mBinaryLoader = null;
            }

            // The sprite and the texture were made by this loader.
            UnityEngine.Object.Destroy(mSprite);
            UnityEngine.Object.Destroy(Texture2D);
            mSprite = null;
            mCachePath = null;

            base.OnDispose();
        }

        protected override void OnStart()
        {
            // Each URL maps to a fixed file name, so the same URL finds the same cache file on
            // later runs.
            var hash = calculateHashString(Uri);
            var relativePath = mCacheImageDirectoryName + "/" + hash;
            mCachePath = PathUtility.GetPersistentDataPath(relativePath);
            if (File.Exists(mCachePath))
            {
                loadFromLocal(relativePath);
            }
            else
            {
                loadFromRemote();
            }
        }

        /// <summary>
        /// Formats the 16-byte MD5 digest as 32 lowercase hex characters, two per byte; for example
        /// byte 0x0A becomes "0a".
        /// </summary>
        private static string calculateHashString(string url)
        {
            // UTF-8, so URLs that differ only in non-ASCII characters get their own files.
            var bytes = Encoding.UTF8.GetBytes(url);
            var hashBytes = mMd5.ComputeHash(bytes);

            var sb = new StringBuilder(hashBytes.Length * 2);
            for (var i = 0; i < hashBytes.Length; i++)
            {
                sb.AppendFormat("{0:x2}", hashBytes[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// A failure to create the folder or write the file is only logged; the image still
        /// finishes loading from memory.
        /// </summary>
        private void cacheToFileIfNecessary(byte[] bytes)
        {
            if (!mShouldCache)
            {
                return;
            }

            var folder = Path.GetDirectoryName(mCachePath);
            try
            {
                FileUtility.EnsureDirectory(folder);
                File.WriteAllBytes(mCachePath, bytes);
            }
            catch (Exception e)
            {
                mLogger.ErrorFormat("[WebImageLoader]缓存文件失败 url={0} file={1} error={2}", Uri, mCachePath, e.Message);
            }
        }

        private void loadFromLocal(string relativePath)
        {
            mBinaryLoader = AssetLoaderPool.Get<BinaryLoader>(relativePath)
                                           .AsSync()
                                           .OnFinish(loader =>
                                           {
                                               if (!loader.IsOk)
                                               {
                                                   Finish(loader.Error, null);
                                                   return;
                                               }

                                               // The 2x2 size is only a starting point: LoadImage
                                               // resizes the texture to the decoded image, and its
                                               // true argument marks the pixel data non-readable
                                               // afterwards.
                                               var texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                                               texture.LoadImage(loader.Bytes, true);
                                               Finish(loader.Error, texture);
                                           })
                                           .FluentStart();
        }

        private void loadFromRemote()
        {
            mWWWLoader = AssetLoaderPool.Get<WWWLoader>(Uri)
                                        .AsAsync()
                                        .OnFinish(loader =>
                                        {
                                            if (!loader.IsOk)
                                            {
                                                Finish(loader.Error, null);
                                                return;
                                            }
                                            // The raw downloaded bytes are cached, not the decoded
                                            // texture, so a later load decodes them through
                                            // loadFromLocal.
                                            cacheToFileIfNecessary(loader.WWW.bytes);
                                            Finish(loader.Error, loader.WWW.texture);
                                        })
                                        .FluentStart();
        }

        private BinaryLoader mBinaryLoader;
        private string mCachePath;
        private bool mShouldCache;
        private Sprite mSprite;
        private WWWLoader mWWWLoader;
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(WebImageLoader));

        /// <summary>
        /// One MD5 instance shared by every WebImageLoader for hashing URLs.
        /// </summary>
        private static readonly MD5 mMd5 = MD5.Create();
    }
}
