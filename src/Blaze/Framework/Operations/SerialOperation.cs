/*
 * Runs a queue of operations one after another. Each one is dequeued, given executeNextOperation
 * through OnSucceed and fail through OnFailed, and then executed. An empty queue raises Succeed,
 * so an empty sequence succeeds as soon as Execute is called.
 */
using System;
using System.Collections.Generic;

namespace Blaze.Framework.Operations
{
    public class SerialOperation : IOperation
	{
		#region Fields
		readonly Queue<IOperation> mOperations;
		#endregion

		#region Constructors
		public SerialOperation(IEnumerable<IOperation> operations)
		{
			mOperations = new Queue<IOperation>(operations);
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			mOperations.Clear();
		}
		#endregion

		#region IOperation Members
		public event EventHandler Failed;
		public event EventHandler Succeed;

		/// <summary>
		/// Only pending operations are dropped. If the running one later succeeds, the empty queue
		/// makes executeNextOperation raise Succeed.
		/// </summary>
		public void Cancel()
		{
			mOperations.Clear();
		}

		public void Execute()
		{
			executeNextOperation();
		}

		#endregion

		#region Methods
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

			IOperation operation = mOperations.Dequeue();
			
			operation.OnSucceed(executeNextOperation);
			operation.OnFailed(fail);

			operation.Execute();
		}

		void fail()
		{
			mOperations.Clear();
			if (Failed != null)
			{
				Failed(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
