// Stand-in for the engine's device camera (WebCamTexture). Plain: while playing it shows
// Device.CameraFrame, the frame the host or a test gives; stopped, it keeps the last one shown.
namespace UnityEngine
{
    public static partial class Device
    {
        /// <summary>What the camera sees now; null until the host or a test gives a frame.</summary>
        public static Texture2D CameraFrame;
    }

    public partial class WebCamTexture : Texture
    {
        private Texture2D mShown = new Texture2D(16, 16);

        public bool isPlaying { get; private set; }

        public override int width
        {
            get { return shown().width; }
        }

        public override int height
        {
            get { return shown().height; }
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public Color32[] GetPixels32()
        {
            return shown().GetPixels32();
        }

        private Texture2D shown()
        {
            if (isPlaying && Device.CameraFrame != null) mShown = Device.CameraFrame;
            return mShown;
        }
    }
}
