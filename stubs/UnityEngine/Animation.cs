// Stand-in for the engine's legacy Animation component and the Animator's state queries. Plain: no
// animation system; a test or the host sets clip lengths and states, and play time is Time.time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode
    {
    }

    /// <summary>One clip plays at a time, until its length has passed.</summary>
    public partial class Animation : Behaviour
    {
        private string mPlaying;
        private float mEnd;

        /// <summary>Stand-in entry: seconds each clip lasts, by name.</summary>
        public readonly Dictionary<string, float> clipLengths = new Dictionary<string, float>();

        /// <summary>Stand-in entry: the clip Play(PlayMode) plays.</summary>
        public string defaultClip;

        public bool isPlaying
        {
            get { return mPlaying != null && Time.time < mEnd; }
        }

        public bool IsPlaying(string name)
        {
            return name == mPlaying && isPlaying;
        }

        public bool Play(PlayMode mode)
        {
            return defaultClip != null && Play(defaultClip, mode);
        }

        public bool Play(string animation, PlayMode mode)
        {
            float length;
            if (!clipLengths.TryGetValue(animation, out length)) return false;
            mPlaying = animation;
            mEnd = Time.time + length;
            return true;
        }
    }

    public struct AnimatorStateInfo
    {
        public int nameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
    }

    /// <summary>One layer: the current state, and the next one while a transition runs.</summary>
    public partial class Animator : Behaviour
    {
        private (int hash, float start, float length) mCurrent;
        private (int hash, float start, float length)? mNext;
        private float mTransitionEnd;

        /// <summary>
        /// Stand-in entry: the layer moves to the state nameHash, one play of which lasts length
        /// seconds, at once or after a transition of the given seconds.
        /// </summary>
        public void Enter(int nameHash, float length, float transition = 0f)
        {
            var state = (nameHash, Time.time, length);
            mNext = null;
            if (transition > 0f)
            {
                mNext = state;
                mTransitionEnd = Time.time + transition;
            }
            else mCurrent = state;
        }

        public bool IsInTransition(int layerIndex)
        {
            Settle();
            return mNext != null;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Settle();
            return Info(mCurrent);
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            Settle();
            return mNext == null ? default : Info(mNext.Value);
        }

        private void Settle()
        {
            if (mNext == null || Time.time < mTransitionEnd) return;
            mCurrent = mNext.Value;
            mNext = null;
        }

        private static AnimatorStateInfo Info((int hash, float start, float length) s)
        {
            var time = s.length > 0f ? (Time.time - s.start) / s.length : 0f;
            return new AnimatorStateInfo { nameHash = s.hash, normalizedTime = time };
        }
    }
}
