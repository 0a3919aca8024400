/*
 * Lowers the frame rate after a period without touches and restores it on the next touch. mCurrent
 * holds either high or low as the per-frame state handler. Each handler swaps the delegate and
 * sets Application.targetFrameRate when its condition is met.
 */
using Blaze.Framework;
using UnityEngine;

namespace Fenralia.Hall.Utilities
{
    [Blaze.Framework.Singleton]
    public class AutoDecreaseFPS : MonoBehaviour
    {
        static readonly Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof(AutoDecreaseFPS));

        System.Action mCurrent;

        float mLastTouchTime;

        int lowFPS = 30;

        int targetFPS = 60;

        /// <summary>
        /// Seconds of real time without touches before the drop. If the last touch was at 100 s,
        /// the drop happens on the first frame after 160 s.
        /// </summary>
        public float Timeout = 60f;

        public static AutoDecreaseFPS Instance
        {
            get { return Singleton.GetInstance<AutoDecreaseFPS>(); }
        }

        /// <summary>
        /// The setters apply a new rate only when it belongs to the current state. A change to
        /// LowFPS while in high waits for the next drop.
        /// </summary>
        public int LowFPS
        {
            get { return lowFPS; }
            set
            {
                lowFPS = value;
                if (mCurrent == low)
                {
                    Application.targetFrameRate = value;
                }
            }
        }

        public int TargetFPS
        {
            get { return targetFPS; }
            set
            {
                targetFPS = value;
                if (mCurrent == high)
                {
                    Application.targetFrameRate = value;
                }
            }
        }

        void high()
        {
            if (Input.touchCount > 0)
            {
                mLastTouchTime = Time.realtimeSinceStartup;
                return;
            }

            // realtimeSinceStartup ignores Time.timeScale, so slowing or pausing game time does
            // not stretch the timeout.
            if (Time.realtimeSinceStartup - mLastTouchTime > Timeout)
            {
                mCurrent = low;
                Application.targetFrameRate = lowFPS;
            }
        }

        void low()
        {
            if (Input.touchCount > 0)
            {
                mCurrent = high;
                Application.targetFrameRate = targetFPS;
            }
        }

        /// <summary>
        /// Leaves the app at the normal rate once this component stops driving it.
        /// </summary>
        void OnDisable()
        {
            if (mCurrent == low)
            {
                Application.targetFrameRate = targetFPS;
            }
        }

        void OnEnable()
        {
            mLastTouchTime = Time.realtimeSinceStartup;
            mCurrent = high;
        }

        void Update()
        {
            mCurrent();
        }
    }
}
