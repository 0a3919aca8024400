/*
 * Wraps a TimerHost created for each timer, whose enabled flag serves as the timer's running
 * state; Start and Stop only toggle that flag. InternalTick raises Tick and, when AutoReset is
 * false, stops the timer, so a non-resetting timer halts after its first tick.
 */
using System;

namespace Blaze.Framework.Timers {
    public sealed class Timer {
        private readonly TimerHost mHost;

        public Timer(float interval, bool autoReset = false) {
            // Zero is accepted; only negative intervals are rejected.
            if (interval < 0) {
                throw new ArgumentOutOfRangeException("interval");
            }

            Interval = interval;
            AutoReset = autoReset;
            mHost = TimerHost.Create(this);
        }

        public event EventHandler Tick;

        public bool AutoReset { get; set; }

        public bool Enabled {
            get {
                return mHost.enabled;
            }
            set {
                mHost.enabled = value;
            }
        }

        public float Interval { get; private set; }

        public void Start() {
            Enabled = true;
        }

        public void Stop() {
            Enabled = false;
        }

        internal void InternalTick() {
            if (Tick != null) {
                Tick(this, EventArgs.Empty);
            }

            if (!AutoReset) {
                Stop();
            }
        }
    }
}
