/*
 * Lets a coroutine wait for an Animator state, identified by its name hash on one layer, to
 * finish. The wait runs as a coroutine on BlazeEngine.Instance, and the returned instruction can
 * be yielded.
 */
using System.Collections;
using UnityEngine;

namespace Blaze.Framework
{
    public static class AnimatorExtension
    {
        public static YieldInstruction WaitForCompletion(this Animator animator, int layerIndex, int hash)
        {
            return BlazeEngine.Instance.StartCoroutine(waitForCompletion(animator, layerIndex, hash));
        }

        static IEnumerator waitForCompletion(Animator animator, int layerIndex, int hash)
        {
            // Skips one frame so a state change requested this frame can appear before the checks.
            yield return null;

            while (true)
            {
                if (animator == null)
                {
                    yield break;
                }

                if (animator.IsInTransition(layerIndex))
                {
                    var currentState = animator.GetCurrentAnimatorStateInfo(layerIndex);
                    var nextState = animator.GetNextAnimatorStateInfo(layerIndex);

                    // During a transition the wait ends only when the state is neither the current
                    // nor the next state.
                    if (currentState.nameHash != hash && nextState.nameHash != hash)
                    {
                        yield break;
                    }
                }
                else
                {
                    var currentState = animator.GetCurrentAnimatorStateInfo(layerIndex);

                    if (currentState.nameHash != hash)
                    {
                        yield break;
                    }

                    // Above 1, the state has played past its end at least once.
                    if (currentState.normalizedTime > 1)
                    {
                        yield break;
                    }
                }

                yield return null;
            }
        }
    }
}
