/*
 * Plays a Unity Animation and raises Succeed once it stops, by polling on a coroutine. Execute
 * starts either the default clip or the clip named by AnimationName with the chosen PlayMode, then
 * hands run to CoroutineManager, and run checks once per frame whether that clip is still playing.
 * Cancel and Dispose drop the held Animation, which ends the wait silently, and nothing in this
 * class raises Failed.
 */
using System;
using System.Collections;

using UnityEngine;

namespace Blaze.Framework.Operations
{
    public class PlayAnimationOperation : IOperation
    {
        #region Fields

        private Animation mAnimation;

        #endregion

        #region Constructors

        /// <summary>
        /// A null animation is refused here, so the field is set until Cancel or Dispose clears it.
        /// </summary>
        public PlayAnimationOperation(Animation animation)
        {
            if (animation == null)
            {
                throw new ArgumentNullException("animation");
            }

            mAnimation = animation;
        }

        #endregion

        #region Properties

        public string AnimationName { get; set; }
        public PlayMode PlayMode { get; set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            mAnimation = null;
        }

        #endregion

		#region IOperation Members
		public event EventHandler Failed;
		public event EventHandler Succeed;

        public void Cancel()
        {
            mAnimation = null;
        }

        /// <summary>
        /// Must be called before Cancel or Dispose, because it calls Play on the held Animation
        /// with no null check.
        /// </summary>
        public void Execute()
        {
            if (string.IsNullOrEmpty(AnimationName))
            {
                mAnimation.Play(PlayMode);
            }
            else
            {
                mAnimation.Play(AnimationName, PlayMode);
            }

            CoroutineManager.StartNew(run());
        }

        #endregion

        #region Methods

        IEnumerator run()
        {
            while (true)
            {
                // Cancel and Dispose drop the Animation, which ends the wait without Succeed.
                if (mAnimation == null)
                {
                    yield break;
                }

                if (string.IsNullOrEmpty(AnimationName) && !mAnimation.isPlaying)
                {
                    break;
                }

                if (!string.IsNullOrEmpty(AnimationName) && !mAnimation.IsPlaying(AnimationName))
                {
                    break;
                }

                yield return null;
            }

            if (Succeed != null)
            {
                Succeed(this, EventArgs.Empty);
            }
		}

		#endregion
	}
}
