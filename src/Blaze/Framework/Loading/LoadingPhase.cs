/*
 * Runs a phase made of loading steps and reports their combined progress. OnExecute takes the
 * steps from CreateSteps once, queues them on a FrameOperationQueue and, each frame while the
 * queue is not empty, sets Progress to the average of the steps' Progress values.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Blaze.Framework.OperationQueues;
using UnityEngine;

namespace Blaze.Framework.Loading
{
    public abstract class LoadingPhase : CoroutineOperation, ILoadOperation
    {
        protected LoadingPhase(IGameEngine game)
            : base(game)
        {
            mQueue = new FrameOperationQueue(game);
        }

        public string Error { get; protected set; }

        public bool IsCompleted
        {
            get { return Progress >= 1f; }
        }

        public float Progress { get; private set; }

        public object Result { get; protected set; }

        protected abstract IEnumerable<LoadingStep> CreateSteps();

        protected override IEnumerator OnExecute()
        {
            // Materialised once, so the queue and the progress sum work on the same step objects.
            var steps = CreateSteps().ToArray();
            foreach (var step in steps)
            {
                mQueue.Enqueue(step);
            }

            // 等待所有初始化工作完成
            while (mQueue.Count > 0)
            {
                yield return null;

                var currentProgress = 0f;
                for (var i = 0; i < steps.Length; i++)
                {
                    currentProgress += steps[i].Progress;
                }

                // Example: four steps at 1, 1, 0.5 and 0 give 2.5 / 4 = 0.625.
                Progress = currentProgress / steps.Length;
            }

            // Every step has run, also when there were none.
            Progress = 1f;
        }

        private readonly FrameOperationQueue mQueue;
    }
}
