/*
 * Load operation that is complete from the start: IsCompleted is true, Progress is 1, and Error
 * and Result stay null. Execute raises Succeed synchronously when it has a subscriber; Failed is
 * never raised, and Cancel and Dispose do nothing.
 */
using System;
using Blaze.Framework.Loading;
using Blaze.Framework.OperationQueues;

namespace Blaze.Framework.Serialization
{
    public class EmptyLoadOperation : ILoadOperation
    {
        public void Dispose()
        {}

        public event EventHandler Failed;
        public event EventHandler Succeed;

        public void Cancel()
        {
        }

        public void Execute()
        {
            if (Succeed != null)
            {
                Succeed(this, EventArgs.Empty);
            }
        }

        public string Error
        {
            get;
            private set;
        }

        public bool IsCompleted
        {
            get { return true; }
        }

        public float Progress
        {
            get { return 1; }
        }

        public object Result
        {
            get;
            private set;
        }
    }
}
