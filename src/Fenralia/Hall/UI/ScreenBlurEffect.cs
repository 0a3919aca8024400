/*
 * Freezes a snapshot of everything the cameras render and shows it on this object's quad, blurring
 * and darkening it over half a second. The snapshot renders every camera, sorted by depth, into a
 * reduced-size render texture and reads it into a CPU-side texture. Each Update then copies those
 * pixels, blurs the copy with a growing radius, tints it and uploads it. All buffers, the
 * material, the quad and the elapsed time are static, so every instance shares them and Play on
 * any one restarts the fade for all.
 */
using System;
using System.Collections.Generic;
using Blaze.Framework;
using Blaze.FX;
using UnityEngine;

namespace Fenralia.Hall.UI
{
    public class ScreenBlurEffect : MonoBehaviour
    {
        static readonly float mDuration = 0.5f;

        static float mElapsedTime;

        static int mMaxStrength = 4;

        static bool mIsInitialized;

        static Material mMaterial;

        static Color32[] mModifiedPixels;

        static Color32[] mPixels;

        static Mesh mQuad;

        static RenderTexture mRenderTexture;

        static int mSampleHeight;

        /// <summary>
        /// Fraction of the screen resolution used for the snapshot; at 0.125 a 1920x1080 screen
        /// gives a 240x135 texture. A new value takes effect only at the next Rebuild.
        /// </summary>
        static float mSampleLevel = 0.125f;

        static int mSampleWidth;

        static StackBlur mStackBlur;

        static readonly Color mTint = new Color(0.7f, 0.7f, 0.7f, 1f);

        static Texture2D mTexture;

        MeshRenderer mMeshRenderer;

        readonly List<Camera> mCameras = new List<Camera>();

        public static float Progress
        {
            get { return Mathf.Clamp01(mElapsedTime / mDuration); }
        }

        public static float SampleLevel
        {
            get { return mSampleLevel; }
            set { mSampleLevel = Mathf.Clamp(value, 0.125f, 1f); }
        }

        /// <summary>
        /// Sizes every shared buffer from the current screen and SampleLevel. It runs once on the
        /// first Awake and again on each ScreenSizeChanged, ahead of the per-instance forceUpdate
        /// handler, which subscribes later in Start.
        /// </summary>
        public static void Rebuild()
        {
            mSampleWidth = (int)(Screen.width * mSampleLevel);
            mSampleHeight = (int)(Screen.height * mSampleLevel);
            // The texture of the earlier size is no longer shown.
            Destroy(mTexture);
            mTexture = new Texture2D(mSampleWidth, mSampleHeight, TextureFormat.RGB24, false);
            mStackBlur = new StackBlur(mSampleWidth, mSampleHeight, mMaxStrength);

            if (mRenderTexture != null)
            {
                RenderTexture.ReleaseTemporary(mRenderTexture);
            }

            mRenderTexture = RenderTexture.GetTemporary(mSampleWidth, mSampleHeight);

            if (mMaterial == null)
            {
                mMaterial = new Material(Shader.Find("Unlit/Texture"));
            }

            mMaterial.mainTexture = mTexture;

            mPixels = new Color32[mSampleWidth * mSampleHeight];
            mModifiedPixels = new Color32[mPixels.Length];

            if (mQuad == null)
            {
                mQuad = Resources.GetBuiltinResource<Mesh>("Quad.fbx");
            }
        }

        [ContextMenu("Play")]
        public void Play()
        {
            mElapsedTime = 0f;
            capture();
        }

        /// <summary>
        /// Color.Lerp clamps its factor, so with a strength of 4 the tint is fully reached at
        /// Progress 0.25. At Progress 0.1 the factor is 0.4 and each channel is scaled by 1 - 0.3 *
        /// 0.4 = 0.88.
        /// </summary>
        protected void OnPostProcess(Color32[] pixels)
        {
            var color = Color.Lerp(Color.white, mTint, Progress * mMaxStrength);

            for (var i = 0; i < pixels.Length; i++)
            {
                pixels[i] = pixels[i] * color;
            }
        }

        static void init()
        {
            BlazeEngine.Instance.ScreenSizeChanged += Rebuild;
            Rebuild();
            mIsInitialized = true;
        }

        /// <summary>
        /// Sorts by ascending depth, so cameras with lower depth render first and higher ones draw
        /// over them, as they do on screen.
        /// </summary>
        static int sortByDepth(Camera a, Camera b)
        {
            if (a.depth - b.depth > 0f)
            {
                return 1;
            }

            if (a.depth - b.depth < 0f)
            {
                return -1;
            }

            return 0;
        }

        void applyEffect()
        {
            // Starting each frame from the untouched snapshot keeps blur and tint from piling up
            // across frames.
            Array.Copy(mPixels, mModifiedPixels, mPixels.Length);
            // The radius grows with progress: Progress 0.1 gives ceil(0.4) = 1, and the full
            // radius of 4 applies once Progress passes 0.75.
            mStackBlur.Apply(mModifiedPixels,
                Mathf.CeilToInt(Progress * mMaxStrength));
            OnPostProcess(mModifiedPixels);
            mTexture.SetPixels32(mModifiedPixels);
            mTexture.Apply();
            mMeshRenderer.enabled = true;
        }

        void Awake()
        {
            if (!mIsInitialized)
            {
                init();
            }

            mMeshRenderer = GetComponent<MeshRenderer>();
            mMeshRenderer.sharedMaterial = mMaterial;
            GetComponent<MeshFilter>().sharedMesh = mQuad;
        }

        void capture()
        {
            // Hidden so the previous blurred quad is not captured into the new snapshot;
            // applyEffect shows it again.
            mMeshRenderer.enabled = false;
            mCameras.Clear();
            mCameras.AddRange(Camera.allCameras);
            mCameras.Sort(sortByDepth);
            RenderTexture.active = mRenderTexture;

            for (var i = 0; i < mCameras.Count; i++)
            {
                var camera = mCameras[i];
                var target = camera.targetTexture;
                camera.targetTexture = mRenderTexture;
                camera.Render();
                // Each camera goes back to its own target, the screen for most.
                camera.targetTexture = target;
            }

            // ReadPixels copies from the render texture made active above, at the sampled size.
            mTexture.ReadPixels(new Rect(0f, 0f, mSampleWidth, mSampleHeight), 0, 0, false);
            mTexture.Apply();
            RenderTexture.active = null;
            mPixels = mTexture.GetPixels32();
            mModifiedPixels = new Color32[mPixels.Length];
        }

        void forceUpdate()
        {
            if (!isActiveAndEnabled)
            {
                return;
            }

            capture();
            applyEffect();
        }

        void OnDestroy()
        {
            BlazeEngine.Instance.ScreenSizeChanged -= forceUpdate;
        }

        void OnEnable()
        {
            Play();
        }

        void Start()
        {
            BlazeEngine.Instance.ScreenSizeChanged += forceUpdate;
        }

        /// <summary>
        /// Advances the fade until the elapsed time passes the duration. The last step runs with
        /// Progress clamped to 1, and after that the image stays as it is.
        /// </summary>
        void Update()
        {
            if (mElapsedTime > mDuration)
            {
                return;
            }

            mElapsedTime += Time.deltaTime;
            applyEffect();
        }
    }
}
