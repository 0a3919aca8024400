/*
 * Adds WaitForCompletion to operation queues: a coroutine started through CoroutineManager that
 * yields until the queue's Count reaches zero.
 */
using UnityEngine;
using System.Collections;

namespace Blaze.Framework.Operations
{
	using Blaze.Framework.OperationQueues;

	public static class OperationQueueFluentExtension
	{
		public static YieldInstruction WaitForCompletion(this IOperationQueue queue)
		{
			return CoroutineManager.StartNew(waitForCompletion(queue));
		}

		static IEnumerator waitForCompletion(IOperationQueue queue)
		{
			// Checked again after every yield.
			while (queue.Count > 0)
			{
				yield return null;
			}
		}
	}
}
