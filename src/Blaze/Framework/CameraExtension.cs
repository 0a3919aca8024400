/*
 * Sets or clears a single layer bit in a camera's culling mask; for example, layer 3 toggles bit
 * value 8 and leaves the other layers unchanged.
 */
using UnityEngine;

namespace Blaze.Framework
{
    public static class CameraExtension
    {
        public static void AddCullingMask(this Camera camera, int layer)
        {
            camera.cullingMask |= 1 << layer;
        }

        public static void RemoveCullingMask(this Camera camera, int layer)
        {
            camera.cullingMask &= ~(1 << layer);
        }
    }
}
