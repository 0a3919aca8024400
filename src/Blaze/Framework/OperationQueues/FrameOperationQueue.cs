/*
 * Enqueue starts run on the engine only when no run is active. run dequeues an operation,
 * subscribes to both of its outcomes, executes it and yields frames until either outcome is
 * raised, then takes the next. Once the queue is empty it clears its handle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Blaze.Framework.OperationQueues
{
    /// <summary>
    /// Runs the queued operations one after another on the engine's coroutines. Each takes at
    /// least one frame, and it counts until the frame after it succeeded or failed.
    /// </summary>
    public class FrameOperationQueue : IOperationQueue
    {
        private readonly IGameEngine mEngine;
        private readonly Queue<IOperation> mOperations = new Queue<IOperation>();
        private IOperation mCurrent;
        private Coroutine mCoroutine;

        public FrameOperationQueue(IGameEngine engine)
        {
            mEngine = engine;
        }

        public int Count
        {
            // The running operation counts too, so two waiting and one running give 3.
            get { return mOperations.Count + (mCurrent == null ? 0 : 1); }
        }

        public void Clear()
        {
            // Drops only the waiting operations, and the running one goes on.
            mOperations.Clear();
        }

        public void Dispose()
        {
            Clear();
            if (mCoroutine != null)
            {
                mEngine.StopCoroutine(mCoroutine);
                mCoroutine = null;
            }
            mCurrent = null;
        }

        public void Enqueue(IOperation operation)
        {
            mOperations.Enqueue(operation);
            if (mCoroutine == null)
            {
                mCoroutine = mEngine.StartCoroutine(run());
            }
        }

        private IEnumerator run()
        {
            while (mOperations.Count > 0)
            {
                var done = false;
                mCurrent = mOperations.Dequeue();
                // The handlers are added before Execute, so an outcome raised inside Execute is
                // still seen. The do-while then still yields once, so even that operation takes a
                // frame.
                mCurrent.OnSucceed(() => done = true);
                mCurrent.OnFailed(() => done = true);
                mCurrent.Execute();
                do
                {
                    yield return null;
                }
                while (!done);
                mCurrent = null;
            }
            mCoroutine = null;
        }
    }
}
