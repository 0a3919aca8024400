// Stand-in for the Unity engine's textures: Texture and Texture2D hold a plain RGBA pixel buffer,
// rows from the bottom as the engine stores them. No GPU side.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public partial class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public partial class Texture2D : Texture
    {
        private Color32[] mPixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            format = textureFormat;
            Reinitialize(width, height);
        }

        public TextureFormat format { get; private set; }

        public bool Reinitialize(int width, int height)
        {
            this.width = width;
            this.height = height;
            mPixels = new Color32[width * height];
            return true;
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])mPixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length != mPixels.Length) throw new ArgumentException("SetPixels32 called with invalid number of pixels in the array");
            Array.Copy(colors, mPixels, colors.Length);
        }

        /// <summary>
        /// Unity clamps or repeats out-of-range coordinates according to the wrap mode; this stub
        /// indexes the flat buffer directly, so they throw or land in another row.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            return mPixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            mPixels[y * width + x] = color;
        }

        public void Apply()
        {
        }
    }
}
