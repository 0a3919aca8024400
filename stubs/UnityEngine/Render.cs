// Stand-in for the Unity engine's renderer types: Camera rendering, RenderTexture, Texture2D.ReadPixels,
// Material, Shader, Mesh, Renderer/MeshRenderer, MeshFilter and the built-in resources. Plain, nothing
// is drawn: a camera's Render fills its target texture with its background colour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Camera
    {
        /// <summary>The enabled cameras on active objects.</summary>
        public static Camera[] allCameras
        {
            get { return EngineHost.GameObjects.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); }
        }

        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Color backgroundColor { get; set; } = Color.black;

        /// <summary>
        /// With no target texture this stub does nothing, where Unity renders to the screen
        /// instead.
        /// </summary>
        public void Render()
        {
            if (targetTexture == null) return;
            Array.Fill(targetTexture.Pixels, (Color32)backgroundColor);
        }
    }

    public partial class RenderTexture : Texture
    {
        private Color32[] mPixels;

        public RenderTexture(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public static RenderTexture active { get; set; }

        /// <summary>The pixel buffer, rows from the bottom; made again after Release.</summary>
        internal Color32[] Pixels
        {
            get { return mPixels ?? (mPixels = new Color32[width * height]); }
        }

        /// <summary>
        /// Unity hands out pooled textures that may be reused; this stub makes a new one on every
        /// call.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height)
        {
            return new RenderTexture(width, height);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            temp?.Release();
        }

        public void Release()
        {
            mPixels = null;
        }
    }

    public partial class Texture2D
    {
        /// <summary>Copies the source rect of RenderTexture.active to (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            // With no active render texture Unity reads from the screen; this stub returns and
            // leaves the texture unchanged, and it ignores recalculateMipMaps.
            var rt = RenderTexture.active;
            if (rt == null) return;
            for (var y = 0; y < (int)source.height; ++y)
            {
                for (var x = 0; x < (int)source.width; ++x)
                {
                    SetPixel(destX + x, destY + y, rt.Pixels[((int)source.y + y) * rt.width + (int)source.x + x]);
                }
            }
        }

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
        }
    }

    public partial class Shader : Object
    {
        private static readonly Dictionary<string, Shader> mShaders = new Dictionary<string, Shader>();

        /// <summary>
        /// Unity gives null for a shader it cannot find; this stub makes and keeps one for any
        /// name.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!mShaders.TryGetValue(name, out var ret)) mShaders[name] = ret = new Shader { name = name };
            return ret;
        }
    }

    /// <summary>Holds its shader, keywords, main texture and the values it is given.</summary>
    public partial class Material : Object
    {
        private readonly List<string> mKeywords = new List<string>();
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = string.Empty;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            mainTexture = source.mainTexture;
            mKeywords.AddRange(source.mKeywords);
            foreach (var pair in source.mValues) mValues[pair.Key] = pair.Value;
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }

        public string[] shaderKeywords
        {
            get { return mKeywords.ToArray(); }
        }

        public void EnableKeyword(string keyword)
        {
            if (!mKeywords.Contains(keyword)) mKeywords.Add(keyword);
        }

        public void SetMatrixArray(string name, Matrix4x4[] values)
        {
            mValues[name] = values.ToArray();
        }

        public Matrix4x4[] GetMatrixArray(string name)
        {
            return mValues.TryGetValue(name, out var ret) ? (Matrix4x4[])ret : null;
        }
    }

    public partial class Mesh : Object
    {
    }

    public static partial class Resources
    {
        private static readonly Dictionary<string, Object> mBuiltin = new Dictionary<string, Object>();

        public static T GetBuiltinResource<T>(string path) where T : Object
        {
            // Unity finds only its own built-in assets; this stub makes and keeps a new object for
            // any path.
            if (!mBuiltin.TryGetValue(path, out var ret) || ret == null)
            {
                mBuiltin[path] = ret = (Object)Activator.CreateInstance(typeof(T), true);
                ret.name = path;
            }
            return (T)ret;
        }
    }

    public partial class Renderer : Component
    {
        private bool mOwnsMaterial;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        public int sortingOrder { get; set; }

        /// <summary>The renderer's own copy of the shared material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!mOwnsMaterial && sharedMaterial != null) sharedMaterial = new Material(sharedMaterial);
                mOwnsMaterial = true;
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                mOwnsMaterial = true;
            }
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    public partial class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
