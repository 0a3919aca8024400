using System.Collections;
using Blaze.Framework;
using UnityEngine;
using UnityEngine.UI;
using ZXing;

/// <summary>
/// Reads a QR code with the device camera: StartCapture shows the camera in Image and decodes its
/// frames until one holds a QR code, whose text goes to Result. StopCapture stops the camera.
/// </summary>
public class QRScanner
{
    public RawImage Image;

    public string Result { get; private set; }

    private readonly BarcodeReaderGeneric mReader = new BarcodeReaderGeneric();
    private WebCamTexture mCamera;
    private Coroutine mCapture;

    public QRScanner()
    {
        mReader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
    }

    public void StartCapture()
    {
        Result = null;
        mCamera = new WebCamTexture();
        Image.texture = mCamera;
        mCamera.Play();
        mCapture = CoroutineManager.StartNew(capture());
    }

    public void StopCapture()
    {
        CoroutineManager.Stop(mCapture);
        if (mCamera != null) mCamera.Stop();
    }

    private IEnumerator capture()
    {
        while (Result == null)
        {
            yield return null;
            var width = mCamera.width;
            var height = mCamera.height;
            var pixels = mCamera.GetPixels32();
            var rgba = new byte[pixels.Length * 4];
            for (var i = 0; i < pixels.Length; ++i)
            {
                // The engine's rows run from the bottom up, the decoder's from the top down.
                var j = ((height - 1 - i / width) * width + i % width) * 4;
                rgba[j] = pixels[i].r;
                rgba[j + 1] = pixels[i].g;
                rgba[j + 2] = pixels[i].b;
                rgba[j + 3] = pixels[i].a;
            }
            var result = mReader.Decode(rgba, width, height, RGBLuminanceSource.BitmapFormat.RGBA32);
            if (result != null) Result = result.Text;
        }
    }
}
