/*
 * Runs a fixed list of operations one after another, using a queue copied at construction. Each
 * child is dequeued and executed only after the previous one succeeds. When the queue is empty,
 * Succeed is raised, which happens at once on Execute if the list was empty. The first failure
 * discards the rest and raises Failed.
 */
using System;
using System.Collections.Generic;

namespace Blaze.Framework.OperationQueues
{
	public class SerialOperation : IOperation
	{
		readonly Queue<IOperation> mOperations;

		public SerialOperation(IEnumerable<IOperation> operations)
		{
			mOperations = new Queue<IOperation>(operations);
		}

		public void Dispose()
		{
			mOperations.Clear();
		}

		public event EventHandler Failed;

		public event EventHandler Succeed;

		public void Cancel()
		{
		}

		public void Execute()
		{
			executeNextOperation();
		}

		void executeNextOperation()
		{
			if (mOperations.Count == 0)
			{
				if (Succeed != null)
				{
					Succeed(this, EventArgs.Empty);
				}

				return;
			}

			var operation = mOperations.Dequeue();
			// Handlers are attached before Execute, so a child that finishes inside Execute still
			// advances the chain.
			operation.OnSucceed(executeNextOperation);
			operation.OnFailed(fail);
			operation.Execute();
		}

		void fail()
		{
			// Cleared so that no later child runs after a failure.
			mOperations.Clear();

			if (Failed != null)
			{
				Failed(this, EventArgs.Empty);
			}
		}
	}
}
