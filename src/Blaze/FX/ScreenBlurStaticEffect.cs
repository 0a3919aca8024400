/*
 * Shows a blurred snapshot of the whole screen on this object's MeshRenderer. When the component
 * is enabled, a coroutine waits for the end of the frame, then renders every camera in depth order
 * into a reduced-size render texture and reads the result into a Texture2D. It keeps that capture
 * unblurred and, each time Strength changes, blurs a copy with StackBlur and uploads it. A disable
 * and re-enable within the same frame keeps the existing capture.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Blaze.Framework;
using Blaze.Framework.Logging;

namespace Blaze.FX
{
    public class ScreenBlurStaticEffect : MonoBehaviour
    {
        /// <summary>
        /// Radius the StackBlur is first sized for; a larger Strength still works because StackBlur
        /// grows its tables when asked for more.
        /// </summary>
        [Range(0, 20)]
        public int MaxStrength = 20;
        public Material Material;
        /// <summary>
        /// Fraction of the screen size used for the capture: on a 1920×1080 screen the default
        /// 0.125 gives a 240×135 texture.
        /// </summary>
        [Range(0.1f, 1)]
        public float SampleLevel = 0.125f;
        /// <summary>
        /// Blur radius, cast to int when applied, so 2.7 blurs as 2; at 0 or below the capture is
        /// shown unblurred. The coroutine polls it every frame.
        /// </summary>
        public float Strength;
        Coroutine mCoroutine;
        /// <summary>
        /// Frame number of the last OnDisable, or -1 before any disable.
        /// </summary>
        int mDisableAtFrame = -1;
        bool mIsInitialized;
        bool mIsQuit;
        /// <summary>
        /// -1 makes the first pass of the loop in applyEffect blur and upload whenever Strength is
        /// not -1.
        /// </summary>
        float mLastStrength = -1f;
        MeshRenderer mMeshRenderer;
        Color32[] mModifiedPixels;
        /// <summary>
        /// Unblurred capture. Each change of Strength starts from it, so blurs never stack on an
        /// already blurred image.
        /// </summary>
        Color32[] mPixels;
        RenderTexture mRenderTexture;
        readonly List<Camera> mCameras = new List<Camera>();
        StackBlur mStackBlur;
        static Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof(ScreenBlurStaticEffect));

        protected bool ShouldApplyEffect
        {
            // False only when this component was disabled earlier in the current frame after a
            // capture.
            get { return mDisableAtFrame != Time.frameCount || !mIsInitialized; }
        }

        protected Texture2D Texture { get; private set; }

        protected virtual void OnDisable()
        {
            mDisableAtFrame = Time.frameCount;

            // While the application quits, the running coroutine is left as it is.
            if (mIsQuit)
            {
                return;
            }

            if (mCoroutine == null)
            {
                return;
            }

            CoroutineManager.Stop(mCoroutine);
        }

        protected virtual void OnEnable()
        {
            if (ShouldApplyEffect)
            {
                // Hides the quad until a blurred texture has been written, so the old image is not
                // shown during capture. The last strength is forgotten, so the new capture is blurred
                // and shown even when Strength was already 0.
                mMeshRenderer.enabled = false;
                Strength = 0f;
                mLastStrength = -1f;
            }

            // A new coroutine is started on each enable, and OnDisable stops it.
            mCoroutine = CoroutineManager.StartNew(applyEffect());
        }

        /// <summary>
        /// Hook for subclasses to change the blurred pixels before they are uploaded to Texture.
        /// </summary>
        protected virtual void OnPostProcess(Color32[] pixels)
        {
        }

        /// <summary>
        /// Puts lower depth first, the order in which cameras draw to the screen. Comparing the
        /// sign of the difference avoids truncating a float difference to int.
        /// </summary>
        static int sortByDepth(Camera a, Camera b)
        {
            if ((a.depth - b.depth) > 0)
            {
                return 1;
            }
            if ((a.depth - b.depth) < 0)
            {
                return -1;
            }
            return 0;
        }

        IEnumerator applyEffect()
        {
            if (ShouldApplyEffect)
            {
                // Lets this frame's rendering finish before the capture.
                yield return YielderFactory.WaitForEndOfFrame();

                initializeEffect();
            }

            while (true)
            {
                // Until Strength changes, the loop only waits one frame at a time.
                if (mLastStrength == Strength)
                {
                    yield return null;
                    continue;
                }

                // Restores the unblurred pixels into the working buffer before each blur.
                Array.Copy(mPixels, mModifiedPixels, mPixels.Length);

                mStackBlur.Apply(mModifiedPixels, (int) Strength);

                mMeshRenderer.enabled = true;

                OnPostProcess(mModifiedPixels);

                Texture.SetPixels32(mModifiedPixels);
                Texture.Apply();

                mLastStrength = Strength;

                yield return null;
            }
        }

        void Awake()
        {
            // Expects a MeshRenderer on the same GameObject; OnEnable and the coroutine use it.
            mMeshRenderer = GetComponent<MeshRenderer>();
        }

        void initializeEffect()
        {
            int width = (int) (Screen.width*SampleLevel);
            // Sizes are truncated, so 1080 × 0.125 = 135 exactly, but 1081 × 0.125 also gives 135.
            int height = (int) (Screen.height*SampleLevel);

            // Made again when the screen size has changed since the last capture.
            if (Texture == null || Texture.width != width || Texture.height != height)
            {
                Destroy(Texture);
                Texture = new Texture2D(width, height, TextureFormat.RGB24, false);
                mStackBlur = new StackBlur(Texture.width, Texture.height, MaxStrength);
            }

            mCameras.Clear();
            mCameras.AddRange(Camera.allCameras);
            mCameras.Sort(sortByDepth);

            if (mRenderTexture == null || mRenderTexture.width != width || mRenderTexture.height != height)
            {
                RenderTexture.ReleaseTemporary(mRenderTexture);
                mRenderTexture = RenderTexture.GetTemporary(width, height);
            }

            // ReadPixels below reads from the active render texture, so it must be set until after
            // the read.
            RenderTexture.active = mRenderTexture;

            for (int i = 0; i < mCameras.Count; i++)
            {
                var camera = mCameras[i];
                var target = camera.targetTexture;

                camera.targetTexture = mRenderTexture;
                camera.Render();
                // Returns the camera to its own target, the screen for most.
                camera.targetTexture = target;
            }

            Texture.ReadPixels(new Rect(0, 0, width, height), 0, 0, false);
            Texture.Apply();

            RenderTexture.active = null;

            Material.mainTexture = Texture;

            // The capture is row-major, width × height, which is the layout StackBlur.Apply
            // expects.
            mPixels = Texture.GetPixels32();
            
            if (mModifiedPixels == null || mModifiedPixels.Length != mPixels.Length)
            {
                mModifiedPixels = new Color32[mPixels.Length];
            }

            mIsInitialized = true;
        }

        void OnApplicationQuit()
        {
            mIsQuit = true;
        }

        void OnDestroy()
        {
            // The temporary render texture and the Texture2D are owned by this component.
            RenderTexture.ReleaseTemporary(mRenderTexture);
            Destroy(Texture);
        }
    }
}
