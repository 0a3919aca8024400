/*
 * Execute starts run on the engine, and run yields the subclass's OnExecute enumerator and raises
 * Succeed after it. Cancel and Dispose stop the coroutine through its stored handle.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Blaze.Framework.OperationQueues
{
    /// <summary>
    /// Runs OnExecute as a coroutine of the engine and raises Succeed when it ends.
    /// </summary>
    public abstract class CoroutineOperation : IOperation
    {
        private readonly IGameEngine mEngine;
        private Coroutine mCoroutine;

        protected CoroutineOperation(IGameEngine engine)
        {
            mEngine = engine;
        }

        public event EventHandler Failed;

        public event EventHandler Succeed;

        public void Cancel()
        {
            if (mCoroutine != null)
            {
                mEngine.StopCoroutine(mCoroutine);
                mCoroutine = null;
            }
        }

        public void Dispose()
        {
            Cancel();
        }

        public void Execute()
        {
            mCoroutine = mEngine.StartCoroutine(run());
        }

        protected abstract IEnumerator OnExecute();

        private IEnumerator run()
        {
            // Yielding the enumerator makes this coroutine wait until OnExecute has run to its
            // end.
            yield return OnExecute();
            // The handle is cleared before Succeed, so a Cancel after completion stops nothing.
            mCoroutine = null;
            if (Succeed != null)
            {
                Succeed(this, EventArgs.Empty);
            }
        }
    }
}
