/*
 * Adds WaitForCompletion to operation queues. It starts a coroutine on BlazeEngine.Instance that
 * yields until the queue's Count reaches zero, and returns it so another coroutine can yield on
 * it.
 */
using System.Collections;
using UnityEngine;

namespace Blaze.Framework.OperationQueues
{
	public static class OperationQueueFluentExtension
	{
		public static YieldInstruction WaitForCompletion(this IOperationQueue queue)
		{
            return BlazeEngine.Instance.StartCoroutine(waitForCompletion(queue));
        }

		static IEnumerator waitForCompletion(IOperationQueue queue)
		{
			// Count is polled again after each yield, so completion is noticed at the next check.
			while (queue.Count > 0)
			{
				yield return null;
			}
		}
	}
}
