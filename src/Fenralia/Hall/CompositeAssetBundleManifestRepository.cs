/*
 * Returns the asset bundle manifest that describes a given bundle path, choosing between one hall
 * manifest and per-sandbox manifests for game and skin content. Get matches the path prefix, loads
 * the needed manifest synchronously through the loader pool on first use and caches it. The
 * Invalidate overloads drop cached entries so that the next Get loads them again.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Blaze.Framework;
using Blaze.Framework.Loaders;
using Blaze.Framework.Logging;
using UnityEngine;

namespace Fenralia.Hall
{
    public class CompositeAssetBundleManifestRepository : IAssetBundleManifestRepository
    {
        private static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof (CompositeAssetBundleManifestRepository));
        /// <summary>
        /// The lazy group takes the shortest non-empty text up to the next slash, so
        /// "skins/slots/Default/Other/SkinConfig.b" gives category "skins" and sandbox "slots".
        /// </summary>
        private static readonly Regex mRegex = new Regex("^(?<category>games|skins)/(?<sandbox>.+?)/");
        private AssetBundleManifest mHallManifest;
        private readonly Dictionary<string, AssetBundleManifest> mSandboxManifests = new Dictionary<string, AssetBundleManifest>();

        public AssetBundleManifest Get(string uri)
        {
            // hall/cache/Hall.b

            // games/slots/cache/Base.b
            // games/slots/cache/Bonus.b
            // games/slots/Config.b

            // skins/slots/Default/Other/SkinConfig.b

            var m = mRegex.Match(uri);
            // Any path not starting with games/ or skins/, such as hall/cache/Hall.b, is served by
            // the hall manifest.
            if (!m.Success)
            {
                return getHallManifest();
            }

            var category = m.Result("${category}");
            var sandbox = m.Result("${sandbox}");
            var manifest = getSandboxManifest(category, sandbox);
            if (manifest != null)
                return manifest;

            mLogger.ErrorFormat("[CompositeAssetBundleManifestRepository]找不到{0}的资源清单。资源uri={1}", sandbox, uri);
            return null;
        }

        public void Invalidate()
        {
            mHallManifest = null;
            mSandboxManifests.Clear();
        }

        public void Invalidate(string sandbox)
        {
            // Keys are "category/sandbox" in lower case; a sandbox has a game and a skin manifest.
            mSandboxManifests.Remove("games/" + sandbox.ToLower());
            mSandboxManifests.Remove("skins/" + sandbox.ToLower());
        }

        /// <summary>
        ///     继续加载大厅及所有游戏及皮肤的MANIFEST文件
        /// </summary>
        private AssetBundleManifest getHallManifest()
        {
            if (mHallManifest == null)
            {
                // The loader goes back to the pool right after the synchronous load; a null
                // manifest leaves the field null, so the next call loads again.
                var loader = AssetLoaderPool.Get<AssetBundleManifestLoader>("Content").AsSync().FluentStart();
                var manifest = loader.Manifest;
                AssetLoaderPool.Put(loader);

                mHallManifest = manifest;
            }
            return mHallManifest;
        }

        private AssetBundleManifest getSandboxManifest(string category, string sandbox)
        {
            AssetBundleManifest manifest;
            // The key is lower-cased while the load path below keeps the caller's casing, so
            // sandbox names differing only in case share one entry.
            var key = string.Format("{0}/{1}", category, sandbox).ToLower();
            if (mSandboxManifests.TryGetValue(key, out manifest))
                return manifest;

            var loader = AssetLoaderPool.Get<AssetBundleManifestLoader>(string.Format("{0}/{1}/manifest.b", category, sandbox)).AsSync().FluentStart();
            manifest = loader.Manifest;
            AssetLoaderPool.Put(loader);

            // A failed load is not cached, so every later Get for that sandbox retries the load,
            // then logs an error and returns null.
            if (manifest == null)
                return null;

            mSandboxManifests.Add(key, manifest);
            return manifest;
        }
    }
}
