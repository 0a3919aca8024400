// Stand-in for the Unity engine's image decoding (Texture2D.LoadImage, PNG and JPEG through
// StbImageSharp) and Sprite (a texture and the rect of it that the sprite shows).
using System;
using StbImageSharp;

namespace UnityEngine
{
    public partial class Texture2D
    {
        /// <summary>Resizes the texture to the image and fills it; false when the data is no image.</summary>
        public bool LoadImage(byte[] data, bool markNonReadable = false)
        {
            ImageResult image;
            try
            {
                image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                return false;
            }
            Reinitialize(image.Width, image.Height);
            var pixels = new Color32[image.Width * image.Height];
            for (var y = 0; y < image.Height; ++y)
            {
                for (var x = 0; x < image.Width; ++x)
                {
                    // The image's rows run from the top, the texture's from the bottom.
                    var i = ((image.Height - 1 - y) * image.Width + x) * 4;
                    pixels[y * image.Width + x] = new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]);
                }
            }
            SetPixels32(pixels);
            return true;
        }
    }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }
}
