/*
 * Base operation that forwards Dispose, Cancel and Execute to protected virtual hooks. Its events
 * are field-like, so only this class can raise them; derived classes reach Succeed only through
 * base OnExecute.
 */
using System;

namespace Blaze.Framework.OperationQueues
{
	public abstract class SimpleOperation : IOperation
	{
        protected SimpleOperation()
        {
        }

		public void Dispose()
		{
			OnDispose();
		}

		public event EventHandler Failed;

		public event EventHandler Succeed;

		public void Cancel()
		{
			OnCancel();
		}

		public void Execute()
		{
            OnExecute();
		}

		protected virtual void OnCancel()
		{
		}

		protected virtual void OnDispose()
		{
		}

		/// <summary>
		/// An override that does not call this base method never raises Succeed.
		/// </summary>
		protected virtual void OnExecute()
		{
			if (Succeed != null)
			{
				Succeed(this, EventArgs.Empty);
			}
		}
	}
}
