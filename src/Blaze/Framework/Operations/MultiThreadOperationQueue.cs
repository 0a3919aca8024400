/*
 * Runs enqueued operations on a fixed pool of background threads that share one queue guarded by
 * mLocker. Enqueue wakes the waiting workers. Each worker dequeues under the lock, executes the
 * operation outside it, logs any exception, and then decrements Count. Null entries are stop
 * signals: Dispose queues one per worker and joins them all.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Blaze.Framework.Logging;
using Blaze.Framework.OperationQueues;

namespace Blaze.Framework.Operations
{
    public class MultiThreadOperationQueue : IOperationQueue
    {
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(MultiThreadOperationQueue));

		private readonly List<Thread> mWorkers;

        private readonly Queue<IOperation> mOperations = new Queue<IOperation>();

        private readonly object mLocker = new object();


        public MultiThreadOperationQueue(int workerCount)
        {
            mWorkers = new List<Thread>(workerCount);

            for (int i = 0; i < workerCount; ++i)
            {
                var thread = new Thread(worker);
                // Background threads do not keep the process alive.
                thread.IsBackground = true;
                thread.Name = "MultiThreadOperationQueueWorker" + i;
                mWorkers.Add(thread);
                thread.Start();   
            }
        }

        /// <summary>
        /// Counts non-null operations that are queued or still running, so it reaches zero only
        /// after running ones finish; the getter takes no lock.
        /// </summary>
        public int Count { get; private set; }

        public void Dispose()
        {
			// Each worker consumes exactly one null and exits. Because the queue is first in,
			// first out, operations queued before Dispose still run first.
			mWorkers.ForEach(thread =>
			{
				Enqueue(null);
			});

			mWorkers.ForEach(thread =>
			{
				thread.Join();
			});
		}

        public void Clear()
        {
            lock (mLocker)
            {
                foreach (var operation in mOperations)
                {
                    // Mirrors Enqueue, where only non-null entries were counted; running
                    // operations keep their count until they finish.
                    if (operation != null) --Count;
                }
                mOperations.Clear();
            }
        }

        public void Enqueue(IOperation operation)
        {
            lock (mLocker)
            {
                mOperations.Enqueue(operation);
                if (operation != null) ++Count;
                // Wakes every waiting worker; a worker that finds the queue already emptied waits
                // again.
                Monitor.PulseAll(mLocker);
            }
        }

        private void worker()
        {
            while (true)
            {
                IOperation operation;

                lock (mLocker)
                {
                    // A loop rather than a single check, because another worker may take the item
                    // before this one reacquires the lock.
                    while (mOperations.Count == 0)
                    {
                        Monitor.Wait(mLocker);
                    }

                    operation = mOperations.Dequeue();
                }

                // dispose 
                if (operation == null)
                {
                    // Count is left unchanged, since Enqueue never counted the null.
                    break;
                }

                try
                {
                    // Runs outside the lock so other workers can dequeue meanwhile; a thrown
                    // exception is logged and this worker keeps running.
                    operation.Execute();
                }
                catch (Exception e)
                {
                    mLogger.ErrorFormat("[MultiThreadOperationQueue]Error={0} Stack={1}", e.Message, e.StackTrace);
                }

                lock (mLocker)
                {
                    // With two operations queued, Count goes from 2 to 1 to 0 only as each one
                    // finishes.
                    --Count;
                }
            }
        }
	}
}
