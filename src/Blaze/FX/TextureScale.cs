using UnityEngine;

namespace Blaze.FX
{
    /// <summary>
    /// Resizes a readable Texture2D in place.
    /// </summary>
    public static class TextureScale
    {
        /// <summary>
        /// Nearest-neighbour resize: each new pixel takes the source pixel its position falls on.
        /// </summary>
        public static void Point(Texture2D texture, int width, int height)
        {
            var source = texture.GetPixels32();
            var sourceWidth = texture.width;
            var sourceHeight = texture.height;
            var pixels = new Color32[width * height];

            for (var y = 0; y < height; y++)
            {
                var row = y * sourceHeight / height * sourceWidth;
                for (var x = 0; x < width; x++)
                {
                    pixels[y * width + x] = source[row + x * sourceWidth / width];
                }
            }

            texture.Reinitialize(width, height);
            texture.SetPixels32(pixels);
            texture.Apply();
        }
    }
}
