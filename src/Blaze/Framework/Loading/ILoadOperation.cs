/*
 * The state of a load that callers read: result, error, completion and progress.
 */
namespace Blaze.Framework.Loading
{
    public interface ILoadOperation : IOperation
    {
        string Error { get; }

        bool IsCompleted { get; }

        float Progress { get; }

        object Result { get; }
    }
}
