/*
 * Wraps one Java object made in Awake and forwards each method to a Java method of the same
 * meaning through AndroidJavaObject.Call. Only CanGoBack and CanGoForward return a value from it.
 * Visible, Style and the custom headers are also kept on this side. Each Call* method passes its
 * string to the matching delegate when one is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Plugin
{
    /// <summary>
    /// A native web view over the game. Calls are handed to the Java plug-in by name; the plug-in
    /// calls back by sending the Call* and OnKeyboardState messages to this object, which raise the
    /// matching delegates.
    /// </summary>
    public class WebBrowser : MonoBehaviour
    {
        private const string JavaClassName = "com.blaze.unityplugin.WebView";

        /// <summary>
        /// These are plain fields: assigning one replaces any handler already set, and += adds one.
        /// A null field means that message is dropped.
        /// </summary>
        public Action<string> OnJs;
        public Action<string> OnError;
        public Action<string> OnExit;
        public Action<string> OnPageLoaded;
        public Action<string> OnPageStarted;
        public Action<string> OnShare;

        /// <summary>
        /// A copy of the headers sent to the plug-in, kept so that GetCustomHeaderValue makes no
        /// native call; an unknown name gives null.
        /// </summary>
        private readonly Dictionary<string, string> mCustomHeaders = new Dictionary<string, string>();
        private AndroidJavaObject mWebView;
        private bool mVisible;
        private int mStyle;

        public bool IsKeyboardVisible { get; private set; }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                // The value is stored before the native call, and the getter returns this stored
                // value without asking the plug-in.
                mVisible = value;
                mWebView.Call("setVisibility", value);
            }
        }

        public int Style
        {
            get { return mStyle; }
            set
            {
                mStyle = value;
                mWebView.Call("setStyle", value);
            }
        }

        /// <summary>
        /// Creates the native view, which sends its callbacks to this object by name.
        /// </summary>
        public void Awake()
        {
            // Every other method uses mWebView, so all of them need Awake to have run first.
            mWebView = new AndroidJavaObject(JavaClassName, name);
        }

        public void AddCustomHeader(string name, string value)
        {
            // Adding a name that is already there replaces its value here and sends the new value
            // to the plug-in.
            mCustomHeaders[name] = value;
            mWebView.Call("addCustomHeader", name, value);
        }

        public string GetCustomHeaderValue(string name)
        {
            string value;
            return mCustomHeaders.TryGetValue(name, out value) ? value : null;
        }

        public void RemoveCustomHeader(string name)
        {
            mCustomHeaders.Remove(name);
            mWebView.Call("removeCustomHeader", name);
        }

        public void ClearCustomHeaders()
        {
            mCustomHeaders.Clear();
            mWebView.Call("clearCustomHeaders");
        }

        public void LoadURL(string url)
        {
            mWebView.Call("loadURL", url);
        }

        public void LoadHTML(string html, string baseUrl)
        {
            mWebView.Call("loadHTML", html, baseUrl);
        }

        public void EvaluateJs(string js)
        {
            mWebView.Call("evaluateJS", js);
        }

        public bool CanGoBack()
        {
            return mWebView.Call<bool>("canGoBack");
        }

        public bool CanGoForward()
        {
            return mWebView.Call<bool>("canGoForward");
        }

        public void GoBack()
        {
            mWebView.Call("goBack");
        }

        public void GoForward()
        {
            mWebView.Call("goForward");
        }

        public void ClearCookies()
        {
            mWebView.Call("clearCookies");
        }

        public void SetMargins(int left, int top, int right, int bottom)
        {
            mWebView.Call("setMargins", left, top, right, bottom);
        }

        /// <summary>
        /// Places the view with its centre at center (screen pixels, from the bottom left) and its
        /// size at scale times the screen's.
        /// </summary>
        public void SetCenterPositionWithScale(Vector2 center, Vector2 scale)
        {
            // On a 1920 by 1080 screen, a center of (600, 300) and a scale of (0.5, 0.5) give half
            // sizes of 480 and 270. The margins are then left 120, top 510, right 840 and bottom
            // 30. Top is measured down from the screen's top edge, hence Screen.height minus
            // center.y, and the int casts drop fractions.
            var halfWidth = Screen.width * scale.x / 2;
            var halfHeight = Screen.height * scale.y / 2;
            SetMargins((int)(center.x - halfWidth), (int)(Screen.height - center.y - halfHeight),
                (int)(Screen.width - center.x - halfWidth), (int)(center.y - halfHeight));
        }

        public void SetUserAgent(string userAgent)
        {
            mWebView.Call("setUserAgent", userAgent);
        }

        public void SetKeyboardVisible(string visible)
        {
            // The visibility goes to the plug-in as a string, not as a bool.
            mWebView.Call("setKeyboardVisible", visible);
        }

        public void OnKeyboardState(string state)
        {
            // Only the exact string "true" counts as visible; "True" or any other state gives
            // false.
            IsKeyboardVisible = state == "true";
        }

        public void CallFromJs(string message)
        {
            if (OnJs != null) OnJs(message);
        }

        public void CallOnError(string error)
        {
            if (OnError != null) OnError(error);
        }

        public void CallOnExit(string url)
        {
            if (OnExit != null) OnExit(url);
        }

        public void CallOnLoaded(string url)
        {
            if (OnPageLoaded != null) OnPageLoaded(url);
        }

        public void CallOnShare(string url)
        {
            if (OnShare != null) OnShare(url);
        }

        public void CallOnStarted(string url)
        {
            if (OnPageStarted != null) OnPageStarted(url);
        }
    }
}
