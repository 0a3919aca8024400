/*
 * Base for one unit of work in a LoadingPhase; subclasses raise Progress toward 1, which the phase
 * averages and which marks the step completed.
 */
using Blaze.Framework.OperationQueues;

namespace Blaze.Framework.Loading
{
    public abstract class LoadingStep : CoroutineOperation, ILoadOperation
    {
        protected LoadingStep(IGameEngine game)
            : base(game)
        {
        }

        public string Error { get; protected set; }

        public bool IsCompleted
        {
            get { return Progress >= 1f; }
        }

        public float Progress { get; protected set; }

        public object Result { get; protected set; }
    }
}
