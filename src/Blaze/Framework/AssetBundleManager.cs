/*
 * Exposes static asset bundle entry points on a MonoBehaviour, but as written only Initialize has
 * an effect: it creates a GameObject carrying the component that survives scene loads. The load,
 * batch-load, loaded-check and progress methods return null, false or zero without doing any work.
 */
using System;
using Blaze.Framework.Operations;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Blaze.Framework
{
    public class AssetBundleManager : MonoBehaviour
    {
        public static IOperation BatchLoad(string[] assetBundleNames, string[] assetNames, Type[] assetTypes)
        {
            return null;
        }

        public static bool CheckIsLoaded(string assetBundleName)
        {
            return false;
        }

        public static IOperation Initialize()
        {
            var go = new GameObject("AssetBundleManager");
            var ret = go.AddComponent<AssetBundleManager>();
            // DontDestroyOnLoad keeps the component alive across scene changes, but the operation
            // returned below is null, so callers get nothing to wait on.
            DontDestroyOnLoad(ret);
            return null;
        }

        public static IOperation Load<T>(string assetBundleName, string assetName) where T : UnityEngine.Object
        {
            return null;
        }

        public static IOperation Load(Type type, string assetBundleName, string assetName)
        {
            return null;
        }

        public static void Unload(string assetBundleName)
        {
        }

        public float GetProgress(string assetBundleName)
        {
            return 0f;
        }

        private void Update()
        {
        }
    }
}
