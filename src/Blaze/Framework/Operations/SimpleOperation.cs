/*
 * Base operation whose Execute, Cancel and Dispose forward to protected virtual hooks. By default
 * OnExecute raises Succeed at once and the other hooks do nothing.
 */
using System;

namespace Blaze.Framework.Operations
{
	public abstract class SimpleOperation : IOperation
	{
		#region Constructors
		protected SimpleOperation()
		{
		}
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			OnDispose();
		}
		#endregion

		#region IOperation Members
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

		#endregion

		#region Protected Methods
		protected virtual void OnCancel()
		{}

		protected virtual void OnDispose()
		{}

		/// <summary>
		/// Subclasses cannot raise the events themselves, so an override that skips base never
		/// raises Succeed.
		/// </summary>
		protected virtual void OnExecute()
		{
			if (Succeed != null)
			{
				Succeed(this, EventArgs.Empty);
			}
		}
		#endregion
    }
}
