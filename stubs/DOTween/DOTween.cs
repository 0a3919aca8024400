// Stand-in for the DOTween tweening library (DG.Tweening): DOTween.To tweens a float from the
// getter's value to endValue over duration, linearly, in scaled time; the frame loop advances every
// playing tweener at the end of each frame and calls its setter.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public abstract partial class Tween
    {
        internal bool mPlaying = true;

        public bool IsPlaying()
        {
            return mPlaying;
        }

        public void Kill()
        {
            mPlaying = false;
        }
    }

    public partial class Tweener : Tween
    {
        private readonly Action<float> mSetter;
        private readonly float mFrom;
        private readonly float mTo;
        private readonly float mDuration;
        private float mElapsed;

        internal Tweener(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            mSetter = setter;
            mFrom = getter();
            mTo = endValue;
            mDuration = duration;
        }

        internal void Advance(float deltaTime)
        {
            mElapsed += deltaTime;
            var t = mDuration <= 0f ? 1f : Mathf.Clamp01(mElapsed / mDuration);
            mSetter(mFrom + (mTo - mFrom) * t);
            if (t >= 1f) mPlaying = false;
        }
    }

    public static partial class DOTween
    {
        private static readonly List<Tweener> mTweeners = new List<Tweener>();

        static DOTween()
        {
            EngineHost.FrameEnded += update;
        }

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            var ret = new Tweener(getter, setter, endValue, duration);
            mTweeners.Add(ret);
            return ret;
        }

        private static void update()
        {
            foreach (var t in mTweeners.ToArray())
            {
                if (t.mPlaying) t.Advance(Time.deltaTime);
                if (!t.mPlaying) mTweeners.Remove(t);
            }
        }
    }
}
