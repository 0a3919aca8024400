using System;

namespace Blaze.Framework.OperationQueues
{
    public interface IOperationQueue : IDisposable
    {
        /// <summary>
        /// Operations queued or still running.
        /// </summary>
        int Count { get; }

        void Clear();

        void Enqueue(IOperation operation);
    }
}
