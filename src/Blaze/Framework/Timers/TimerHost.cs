/*
 * Create puts a disabled TimerHost on its own GameObject, which is kept across scene loads.
 * Enabling the host resets the elapsed time, and Update ticks the timer at most once per frame.
 */
using UnityEngine;

namespace Blaze.Framework.Timers
{
    /// <summary>
    /// Drives one Timer: while enabled it counts the timer's Interval and then ticks it.
    /// </summary>
    public sealed class TimerHost : MonoBehaviour
    {
        private Timer mTimer;
        private float mElapsed;

        public static TimerHost Create(Timer timer)
        {
            var go = new GameObject("Timer");
            DontDestroyOnLoad(go);
            var ret = go.AddComponent<TimerHost>();
            ret.mTimer = timer;
            ret.enabled = false;
            return ret;
        }

        private void OnEnable()
        {
            mElapsed = 0f;
        }

        private void Update()
        {
            mElapsed += Time.deltaTime;
            if (mElapsed < mTimer.Interval)
            {
                return;
            }
            // The remainder is kept: an interval of 1 and an elapsed time of 1.2 tick once and
            // leave 0.2.
            mElapsed -= mTimer.Interval;
            mTimer.InternalTick();
        }
    }
}
