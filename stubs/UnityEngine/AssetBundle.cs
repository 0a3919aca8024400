// Stand-in for the Unity engine's asset bundles: AssetBundle, AssetBundleCreateRequest (an
// AsyncOperation) and AssetBundleManifest. A bundle file here is a zip archive of named entries: a
// TextAsset is an entry's bytes, a Texture2D a decoded image, a GameObject a blank object named
// after the entry, and the entry "AssetBundleManifest" holds lines "bundle: dependency ...".
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>Done when made (as the scene manager's unloads are); a subclass that takes frames clears isDone.</summary>
    public partial class AsyncOperation : YieldInstruction
    {
        public float progress { get; protected set; } = 1f;

        public bool isDone { get; protected set; } = true;

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }
    }

    /// <summary>Builds its bundle at the end of the frame it was made in.</summary>
    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        private readonly byte[] mBytes;

        internal AssetBundleCreateRequest(byte[] bytes)
        {
            mBytes = bytes;
            progress = 0f;
            isDone = false;
            EngineHost.FrameEnded += complete;
        }

        public AssetBundle assetBundle { get; private set; }

        private void complete()
        {
            EngineHost.FrameEnded -= complete;
            assetBundle = AssetBundle.LoadFromMemory(mBytes);
            progress = 1f;
            isDone = true;
        }
    }

    public partial class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> mEntries = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Object> mLoaded = new Dictionary<string, Object>();

        /// <summary>Null when the bytes are no bundle, as the engine answers after logging.</summary>
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                // Each call builds a new bundle from the bytes, even when the same bundle is
                // already loaded; Unity refuses such a second load with an error and gives null.
                var ret = new AssetBundle();
                using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        var data = new MemoryStream();
                        using (var stream = entry.Open()) stream.CopyTo(data);
                        ret.mEntries[entry.FullName] = data.ToArray();
                    }
                }
                return ret;
            }
            catch (Exception e) when (e is InvalidDataException || e is ArgumentNullException)
            {
                Debug.LogError("AssetBundle.LoadFromMemory: not a bundle");
                return null;
            }
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return new AssetBundleCreateRequest(binary);
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return (T)LoadAsset(name, typeof(T));
        }

        /// <summary>The entry named so, or named so but for its extension; one object per entry.</summary>
        public Object LoadAsset(string name, Type type)
        {
            var key = mEntries.Keys.FirstOrDefault(k => k == name || Path.GetFileNameWithoutExtension(k) == name);
            if (key == null) return null;
            if (!mLoaded.TryGetValue(key, out var ret) || !ret)
            {
                ret = create(key, type);
                if (ret == null) return null;
                ret.name = Path.GetFileNameWithoutExtension(key);
                mLoaded[key] = ret;
            }
            return type.IsInstanceOfType(ret) ? ret : null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (var obj in mLoaded.Values) DestroyImmediate(obj);
            }
            mLoaded.Clear();
            DestroyImmediate(this);
        }

        private Object create(string key, Type type)
        {
            var bytes = mEntries[key];
            var extension = Path.GetExtension(key).ToLowerInvariant();
            if (type == typeof(Object))
            {
                type = key == "AssetBundleManifest" ? typeof(AssetBundleManifest)
                    : extension == ".prefab" ? typeof(GameObject)
                    : extension == ".png" || extension == ".jpg" ? typeof(Texture2D)
                    : typeof(TextAsset);
            }
            if (type == typeof(AssetBundleManifest)) return new AssetBundleManifest(Encoding.UTF8.GetString(bytes));
            if (type == typeof(GameObject)) return new GameObject(Path.GetFileNameWithoutExtension(key));
            if (type == typeof(TextAsset)) return new TextAsset(bytes);
            if (!type.IsAssignableFrom(typeof(Texture2D))) return null;
            var texture = new Texture2D(2, 2);
            return texture.LoadImage(bytes) ? texture : null;
        }
    }

    public partial class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> mDependencies = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (var line in text.Split('\n'))
            {
                var colon = line.IndexOf(':');
                if (colon < 0) continue;
                mDependencies[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            return mDependencies.TryGetValue(assetBundleName, out var ret) ? (string[])ret.Clone() : new string[0];
        }

        /// <summary>The dependencies and theirs, each once.</summary>
        public string[] GetAllDependencies(string assetBundleName)
        {
            var ret = new List<string>();
            var pending = new Stack<string>(GetDirectDependencies(assetBundleName).Reverse());
            while (pending.Count > 0)
            {
                var name = pending.Pop();
                if (name == assetBundleName || ret.Contains(name)) continue;
                ret.Add(name);
                foreach (var dependency in GetDirectDependencies(name).Reverse()) pending.Push(dependency);
            }
            return ret.ToArray();
        }
    }

    public partial class Object
    {
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            // allowDestroyingAssets is ignored, so assets are destroyed either way; Unity declines
            // to destroy an asset unless it is true.
            DestroyImmediate(obj);
        }
    }
}
