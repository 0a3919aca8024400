/*
 * Blurs the main texture of this object's material once at start: a copy is reduced by
 * SampleLevel, blurred with StackBlur at Strengh, and set as the main texture of a new material
 * for this renderer.
 */
using System;
using UnityEngine;

namespace Blaze.FX
{
    public class TextureBlurStaticEffect : MonoBehaviour
    {
        [Range(0.1f, 1)]
        public float SampleLevel = 0.125f;

        [Range(0, 20)]
        public int Strengh = 5;

        void Start()
        {
            MeshRenderer renderer = GetComponent<MeshRenderer>();
            // The shared material's main texture must be a Texture2D.
            var camTex = (Texture2D) renderer.sharedMaterial.mainTexture;
            var texture = Instantiate(camTex);

            var width = (int) (camTex.width*SampleLevel);
            var height = (int) (camTex.height*SampleLevel);

            TextureScale.Point(texture, width, height);

            Color32[] tPixels32 = texture.GetPixels32();

            var stackBlur = new StackBlur(texture.width, texture.height, Strengh);

            stackBlur.Apply(tPixels32, Strengh);

            texture.SetPixels32(tPixels32);
            // The second argument frees the CPU copy of the pixels once they are uploaded.
            texture.Apply(false, true);

            // A new material, so other renderers that use the shared material keep the original
            // texture.
            renderer.material = new Material(renderer.sharedMaterial)
            {
                mainTexture = texture
            };
        }
    }
}
