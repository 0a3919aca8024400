using System;
using UnityEngine;

namespace Blaze.Framework
{
    /// <summary>
    /// The framework's host behaviour: runs coroutines for objects that are not behaviours, tells
    /// when the application shuts down and when the screen size changes.
    /// </summary>
    [Singleton]
    public class BlazeEngine : MonoBehaviour, IGameEngine
    {
        private int mScreenWidth;
        private int mScreenHeight;

        public static BlazeEngine Instance
        {
            get { return Singleton.GetInstance<BlazeEngine>(); }
        }

        public static bool IsShuttingDown { get; private set; }

        public event Action ScreenSizeChanged;

        private void Awake()
        {
            mScreenWidth = Screen.width;
            mScreenHeight = Screen.height;
        }

        private void Update()
        {
            if (mScreenWidth == Screen.width && mScreenHeight == Screen.height) return;
            mScreenWidth = Screen.width;
            mScreenHeight = Screen.height;
            if (ScreenSizeChanged != null) ScreenSizeChanged();
        }

        private void OnApplicationQuit()
        {
            IsShuttingDown = true;
        }
    }
}
