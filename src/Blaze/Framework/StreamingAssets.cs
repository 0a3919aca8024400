/*
 * Reads file bytes and checks whether files exist by calling static methods on an Android Java
 * plugin class.
 */
using UnityEngine;

namespace Blaze.Framework {
    public static class StreamingAssets {
        private static AndroidJavaClass mAndroidAssetUtility;

        public static byte[] Load(string path) {
            return AndroidAssetUtility.CallStatic<byte[]>("load", path);
        }

        private static AndroidJavaClass AndroidAssetUtility {
            get {
                // Created only on first access and then cached, so later Load and Exists calls
                // reuse one handle.
                if (mAndroidAssetUtility == null)
                    mAndroidAssetUtility = new AndroidJavaClass("com.blaze.unityplugin.AssetUtility");

                return mAndroidAssetUtility;
            }
        }

        public static bool Exists(string path) {
            return AndroidAssetUtility.CallStatic<bool>("exists", path);
        }
    }
}
