/*
 * Exercises the blur and instanced-drawing effects against the test engine host, which advances
 * frames on demand so each test can check state between frames. Each test builds its own cameras,
 * game objects and materials, runs a set number of frames, and reads pixels back from the
 * resulting textures as Color32 channel bytes. Tests that change Screen.width and Screen.height
 * put back 1280 by 720 at the end. Every object a test creates is destroyed immediately so that
 * later tests start with an empty scene.
 */
using System.Linq;
using Blaze.FX;
using FishGame;
using Fenralia.Hall.UI;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class FxTests
    {
        /// <summary>
        /// Counts OnPostProcess calls, one per blur pass, and exposes the protected Texture so the
        /// tests can read the captured snapshot.
        /// </summary>
        private class CountingBlur : ScreenBlurStaticEffect
        {
            public int Blurs;
            public Texture2D Snapshot => Texture;
            protected override void OnPostProcess(Color32[] pixels) { Blurs++; }
        }

        /// <summary>
        /// Builds opaque gray pixels, one per byte, with the same value in r, g and b so that any
        /// channel can be checked.
        /// </summary>
        internal static Color32[] Gray(params byte[] values)
        {
            return values.Select(v => new Color32(v, v, v, 255)).ToArray();
        }

        /// <summary>
        /// Cameras render in depth order, so the camera with the higher depth draws last and its
        /// background is what ends up on screen.
        /// </summary>
        private static Camera MakeCamera(float depth, Color color)
        {
            var camera = new GameObject("camera").AddComponent<Camera>();
            camera.depth = depth;
            camera.backgroundColor = color;
            return camera;
        }

        [Fact]
        public void StackBlurWeighsNeighboursClampsEdgesAndSkipsRadiusBelowOne()
        {
            var dot = Gray(0, 0, 0, 0, 255, 0, 0, 0, 0);
            // A 3x3 image with one white centre pixel, blurred at radius 1. The expected bytes
            // follow a 1-2-1 weight on each axis over a total of 16, truncated: the centre gets
            // 255*4/16 = 63, side neighbours 255*2/16 = 31 and corners 255/16 = 15.
            new StackBlur(3, 3, 1).Apply(dot, 1);
            Assert.Equal(new byte[] { 15, 31, 15, 31, 63, 31, 15, 31, 15 }, dot.Select(c => c.r));

            var edge = Gray(255, 0, 0);
            // Radius 2 on a 3x1 row weighs offsets -2..2 as 1,2,3,2,1 (sum 9) and repeats the edge
            // pixel past either end. Pixel 0 sees 255 at weights 1+2+3, so 255*6/9 = 170; pixel 1
            // sees it at 1+2, giving 85; pixel 2 only at 1, giving 28. Green is checked to show
            // every channel is blurred.
            new StackBlur(3, 1, 1).Apply(edge, 2);
            Assert.Equal(new byte[] { 170, 85, 28 }, edge.Select(c => c.g));

            var kept = Gray(255, 0, 0);
            // A radius below one leaves the pixels untouched; this uses the two-argument
            // constructor.
            new StackBlur(3, 1).Apply(kept, 0);
            Assert.Equal(Gray(255, 0, 0), kept);
        }

        [Fact]
        public void ScreenBlurStaticEffectCapturesOnceAndReblursOnlyWhenStrengthChanges()
        {
            // At 80x40 the snapshot is expected at 10x5, an eighth of the screen on each side.
            Screen.width = 80;
            Screen.height = 40;
            var back = MakeCamera(0, new Color(1, 0, 0));
            var front = MakeCamera(1, new Color(0, 0, 1));
            var own = back.targetTexture = new RenderTexture(4, 4);
            var go = new GameObject("blur");
            var renderer = go.AddComponent<MeshRenderer>();
            var fx = go.AddComponent<CountingBlur>();
            fx.Material = new Material(Shader.Find("Unlit/Texture"));
            // The renderer stays hidden until a snapshot exists, so nothing is drawn before the
            // first capture.
            Assert.False(renderer.enabled);

            // After a few frames the effect has captured once, blurred once and handed the
            // snapshot to the material. Pixel 0 is blue because the front camera draws last. The
            // back camera's own render target is put back after the capture.
            EngineHost.RunFrames(4);
            Assert.True(renderer.enabled);
            Assert.Same(fx.Snapshot, fx.Material.mainTexture);
            Assert.Equal((10, 5, 1), (fx.Snapshot.width, fx.Snapshot.height, fx.Blurs));
            Assert.Equal(255, fx.Snapshot.GetPixels32()[0].b);
            Assert.Same(own, back.targetTexture);

            // Changing only the strength re-blurs the existing snapshot without a new capture. The
            // blur count rises to 2, while the last pixel (49 of 10x5) stays blue although the
            // front camera now clears to green.
            front.backgroundColor = new Color(0, 1, 0);
            fx.Strength = 2.5f;
            EngineHost.RunFrames(2);
            Assert.Equal((2, 255), (fx.Blurs, fx.Snapshot.GetPixels32()[49].b));

            // Re-enabled in the frame it was disabled: the snapshot and strength are kept.
            fx.enabled = false;
            fx.enabled = true;
            EngineHost.RunFrame();
            Assert.Equal((2, 2.5f), (fx.Blurs, fx.Strength));

            // Disabled for a whole frame, the effect captures anew on enable, so pixel 0 turns
            // green. It also resets Strength to 0 and still counts a blur pass.
            fx.enabled = false;
            EngineHost.RunFrame();
            fx.enabled = true;
            EngineHost.RunFrame();
            Assert.Equal((3, 0f), (fx.Blurs, fx.Strength));
            Assert.Equal(255, fx.Snapshot.GetPixels32()[0].g);

            // Re-enabled in a later frame after a strength of 0: the new capture is shown all the same.
            fx.enabled = false;
            EngineHost.RunFrame();
            fx.enabled = true;
            EngineHost.RunFrame();
            Assert.Equal((4, true), (fx.Blurs, renderer.enabled));

            Object.DestroyImmediate(go);
            Object.DestroyImmediate(back.gameObject);
            Object.DestroyImmediate(front.gameObject);
            // Screen size is static across tests, so it goes back to 1280x720 for the others.
            Screen.width = 1280;
            Screen.height = 720;
        }

        [Fact]
        public void TextureBlurStaticEffectBlursAScaledCopyIntoANewMaterial()
        {
            // Two rows of 0,0,255,255. SampleLevel 0.5 halves both sides, so the blurred copy is
            // 2x1 and holds 63 and 191 in red.
            var source = new Texture2D(4, 2);
            source.SetPixels32(Gray(0, 0, 255, 255, 0, 0, 255, 255));
            var shared = new Material(Shader.Find("Unlit/Texture")) { mainTexture = source };
            var go = new GameObject("background");
            var renderer = go.AddComponent<MeshRenderer>();
            renderer.sharedMaterial = shared;
            var fx = go.AddComponent<TextureBlurStaticEffect>();
            fx.SampleLevel = 0.5f;
            fx.Strengh = 1;

            EngineHost.RunFrame();
            var blurred = (Texture2D)renderer.sharedMaterial.mainTexture;
            // The effect assigns a new material carrying the blurred copy instead of writing into
            // the shared one. The shared material therefore still points at the source, and the
            // source pixels are unchanged.
            Assert.NotSame(shared, renderer.sharedMaterial);
            Assert.Same(source, shared.mainTexture);
            Assert.Equal(new byte[] { 63, 191 }, blurred.GetPixels32().Select(c => c.r));
            Assert.Equal(Gray(0, 0, 255, 255, 0, 0, 255, 255), source.GetPixels32());
            Object.DestroyImmediate(go);
        }

        [Fact]
        public void ScreenBlurEffectFadesBlurAndTintAndRebuildsOnScreenSizeChange()
        {
            Screen.width = 80;
            Screen.height = 40;
            EngineHost.RunFrame();
            var camera = MakeCamera(0, Color.white);
            var own = camera.targetTexture = new RenderTexture(4, 4);
            var go = new GameObject("blur");
            var renderer = go.AddComponent<MeshRenderer>();
            go.AddComponent<MeshFilter>();
            // Adding the effect fills the MeshFilter with a mesh and gives the renderer a material
            // with its own texture straight away, sized from the screen: 80 wide gives 10.
            go.AddComponent<ScreenBlurEffect>();
            Assert.NotNull(go.GetComponent<MeshFilter>().sharedMesh);
            var texture = (Texture2D)renderer.sharedMaterial.mainTexture;
            Assert.Equal(10, texture.width);

            EngineHost.RunFrame();
            // After one frame the white background is only partly faded, so red lies between the
            // 0.7 tint and full white.
            Assert.InRange(texture.GetPixel(0, 0).r, 0.71f, 0.99f);
            Assert.Same(own, camera.targetTexture);
            // After 30 more frames the fade has finished (Progress 1), and pixel 0 equals the 0.7
            // gray tint converted to a byte.
            EngineHost.RunFrames(30);
            var tinted = ((Color32)new Color(0.7f, 0.7f, 0.7f)).r;
            Assert.Equal((1f, tinted), (ScreenBlurEffect.Progress, texture.GetPixels32()[0].r));

            // Doubling the width rebuilds the texture at 20x5 on the next frame. Index 99 is its
            // last pixel, and it already carries the finished tint.
            Screen.width = 160;
            EngineHost.RunFrame();
            var rebuilt = (Texture2D)renderer.sharedMaterial.mainTexture;
            Assert.Equal((20, tinted), (rebuilt.width, rebuilt.GetPixels32()[99].r));

            Object.DestroyImmediate(go);
            Object.DestroyImmediate(camera.gameObject);
            Screen.width = 1280;
            Screen.height = 720;
        }

        [Fact]
        public void FastTransformHoldsAndUpdatesItsTransforms()
        {
            var material = new Material(Shader.Find("Fish/Instanced"));
            // Has room for two transforms.
            var fast = new FastTransform(material, 2);
            var a = new GameObject("a").transform;
            var b = new GameObject("b").transform;
            a.position = new Vector3(1, 2, 3);
            b.localScale = new Vector3(2, 2, 2);
            // Adding a twice counts once, and c is refused because the capacity of 2 is full, so
            // Count stays 2.
            fast.AddTransform(a);
            fast.AddTransform(a);
            fast.AddTransform(b);
            fast.AddTransform(new GameObject("c").transform);
            Assert.Equal(2, fast.Count());

            fast.Update();
            // Update writes one matrix per held transform into the material's array, in the order
            // added. Slot 0 has a's translation in column 3 and unit scale; slot 1 has b's scale
            // of 2.
            var m = material.GetMatrixArray(FastTransform.MatrixArrayName);
            Assert.Equal((1f, 2f, 3f, 1f, 2f), (m[0][0, 3], m[0][1, 3], m[0][2, 3], m[0][0, 0], m[1][0, 0]));

            // Removing a and destroying b leaves nothing after Update. Slot 0 then reads 0 at
            // [3,3], where any real transform matrix holds 1, so the stale matrix is gone.
            fast.RemoveTransform(a);
            Object.DestroyImmediate(b.gameObject);
            fast.Update();
            Assert.Equal((0, 0f), (fast.Count(), material.GetMatrixArray(FastTransform.MatrixArrayName)[0][3, 3]));
        }
    }
}
