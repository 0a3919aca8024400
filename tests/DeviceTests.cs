/*
 * Tests for the device-facing wrappers, using Device, whose Requests list collects each plugin
 * call and which supplies installed packages, machine codes, the camera frame and the clipboard.
 * They check that the app utility and WebBrowser forward each call under a fixed plugin name with
 * its argument, that WebBrowser keeps headers and history and raises its callbacks, that QRScanner
 * decodes what the camera frame shows, and that SplashScreen becomes skippable and unloads its
 * scene. EngineHost advances frames for the components that work per frame.
 */
using System.Collections.Generic;
using Blaze.Framework;
using Blaze.Plugin;
using Fenralia.Platform;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using ZXing;
using HallApp = Fenralia.Hall.Utilities.AppImplements.AndroidImplement;

namespace Game.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void AppUtilitiesCallThePluginsByTheirNames()
        {
            // Requests is shared across tests, so it is cleared before the recorded calls are
            // compared.
            Device.Requests.Clear();
            // Listing this package is what makes IsWeChatInstalled read true below.
            Device.InstalledPackages.Add("com.tencent.mm");
            (Device.MachineCode, Device.OldMachineCode, Device.Ocpc) = ("m1", "m0", null);
            var app = new HallApp();
            app.SetClipboardText("copied");
            Assert.Equal("copied", app.GetClipboardText());
            Assert.True(app.IsWeChatInstalled);
            Assert.False(app.IsInstalled("com.other"));
            Assert.Equal(("m1", "m0"), (app.GetMachineCode(), app.GetOldMachineCode()));
            app.Install("a.apk");
            app.OpenUrl("http://x/");
            app.Start("com.other");
            app.PickImage("{}");
            app.RequestPermissions("[1]");
            app.StartRecordScreen("r");
            app.StopRecordScreen("s");
            // Each call is recorded as the plugin method name with its argument in parentheses, in
            // call order; Start is forwarded as startActivity.
            Assert.Equal(new[] { "install(a.apk)", "openUrl(http://x/)", "startActivity(com.other)", "pickImage({})",
                "requestPermissions([1])", "startRecordScreen(r)", "stopRecordScreen(s)" }, Device.Requests);

            Assert.Equal(string.Empty, Utility.GetOcpc());
            Device.Ocpc = "channel";
            Assert.Equal("channel", Utility.GetOcpc());
        }

        [Fact]
        public void WebBrowserKeepsHeadersHandsCallsOnAndRaisesCallbacks()
        {
            var web = new GameObject("web").AddComponent<WebBrowser>();
            web.AddCustomHeader("A", "1");
            web.AddCustomHeader("B", "2");
            // Removing one header leaves the others in place, and a name that is not present reads
            // back as null.
            web.RemoveCustomHeader("B");
            Assert.Equal(("1", null), (web.GetCustomHeaderValue("A"), web.GetCustomHeaderValue("B")));
            web.ClearCustomHeaders();
            Assert.Null(web.GetCustomHeaderValue("A"));

            Device.Requests.Clear();
            web.LoadURL("http://a/");
            web.LoadURL("http://b/");
            // Two loads make a history of two pages: going back is possible, going forward is not
            // until GoBack moves one step.
            Assert.Equal((true, false), (web.CanGoBack(), web.CanGoForward()));
            web.GoBack();
            Assert.Equal((false, true), (web.CanGoBack(), web.CanGoForward()));
            web.Visible = true;
            web.EvaluateJs("f()");
            // A center at the screen middle with half scale gives a view half the screen in size,
            // so each margin is a quarter of the width or height.
            web.SetCenterPositionWithScale(new Vector2(Screen.width / 2, Screen.height / 2), new Vector2(0.5f, 0.5f));
            Assert.Equal(new[] { "loadURL(http://a/)", "loadURL(http://b/)", "setVisibility(True)", "evaluateJS(f())",
                $"setMargins({Screen.width / 4}, {Screen.height / 4}, {Screen.width / 4}, {Screen.height / 4})" }, Device.Requests);

            var raised = new List<string>();
            web.OnJs = s => raised.Add("js " + s);
            web.OnError = s => raised.Add("error " + s);
            web.OnExit = s => raised.Add("exit " + s);
            web.OnPageLoaded = s => raised.Add("loaded " + s);
            web.OnShare = s => raised.Add("share " + s);
            web.OnPageStarted = s => raised.Add("started " + s);
            web.CallFromJs("m");
            web.CallOnError("e");
            web.CallOnExit("x");
            web.CallOnLoaded("l");
            web.CallOnShare("s");
            web.CallOnStarted("t");
            // Each CallOn method invokes its matching delegate with the string unchanged.
            Assert.Equal(new[] { "js m", "error e", "exit x", "loaded l", "share s", "started t" }, raised);
            // The keyboard state arrives as the text "true" and is parsed into IsKeyboardVisible.
            web.OnKeyboardState("true");
            Assert.True(web.IsKeyboardVisible);
        }

        [Fact]
        public void QRScannerReadsTheCodeTheCameraSees()
        {
            // A blank frame comes first: after two frames nothing has decoded and Result stays
            // null.
            Device.CameraFrame = new Texture2D(64, 64);
            var scanner = new QRScanner { Image = new GameObject("view").AddComponent<RawImage>() };
            scanner.StartCapture();
            EngineHost.RunFrames(2);
            Assert.Null(scanner.Result);

            // The writer's pixels are RGBA, four bytes each, so the red byte at i*4 is used as the
            // gray level.
            var code = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = { Width = 100, Height = 100 } }.Write("hello qr");
            var pixels = new Color32[code.Width * code.Height];
            for (var i = 0; i < pixels.Length; ++i)
            {
                var v = code.Pixels[i * 4];
                // Rows are flipped because the writer's data starts at the top row and a Texture2D
                // pixel array starts at the bottom; in a 100-wide image, pixel 0 goes to the start
                // of the last row.
                pixels[(code.Height - 1 - i / code.Width) * code.Width + i % code.Width] = new Color32(v, v, v, 255);
            }
            Device.CameraFrame = new Texture2D(code.Width, code.Height);
            Device.CameraFrame.SetPixels32(pixels);
            // Decoding may take several frames, so up to five are run.
            Assert.True(EngineHost.RunUntil(() => scanner.Result != null, 5));
            Assert.Equal("hello qr", scanner.Result);

            // The scanner shows the camera in the RawImage, and StopCapture stops that camera.
            var camera = (WebCamTexture)scanner.Image.texture;
            Assert.True(camera.isPlaying);
            scanner.StopCapture();
            Assert.False(camera.isPlaying);
        }

        [Fact]
        public void SplashScreenIsSkippableAfterItsDurationOrOnceMarkedAndDisposeUnloadsItsScene()
        {
            var splash = new GameObject("splash").AddComponent<SplashScreen>();
            splash.Duration = 0.5f;
            // Initialize loads the splash scene, and one frame later the component made above is
            // the Instance.
            SplashScreen.Initialize();
            EngineHost.RunFrame();
            Assert.Same(splash, SplashScreen.Instance);
            Assert.True(SceneManager.GetSceneByName(SplashScreen.SceneName).isLoaded);
            Assert.False(splash.IsSkippable);
            // With a Duration of 0.5 it is not skippable at first; after 31 more frames the
            // duration has passed.
            EngineHost.RunFrames(31);
            Assert.True(splash.IsSkippable);

            var marked = new GameObject("marked").AddComponent<SplashScreen>();
            marked.Duration = 100;
            EngineHost.RunFrame();
            Assert.False(marked.IsSkippable);
            // MarkAsSkippable makes it skippable at once, even with a long Duration.
            marked.MarkAsSkippable();
            Assert.True(marked.IsSkippable);

            // Dispose unloads the splash scene and clears Instance.
            splash.Dispose();
            Assert.False(SceneManager.GetSceneByName(SplashScreen.SceneName).isLoaded);
            Assert.Null(SplashScreen.Instance);
        }
    }
}
