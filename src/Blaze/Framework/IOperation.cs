using System;

namespace Blaze.Framework
{
    /// <summary>
    /// A piece of work that is started with Execute and ends by raising Succeed or Failed.
    /// </summary>
    public interface IOperation : IDisposable
    {
        event EventHandler Failed;

        event EventHandler Succeed;

        void Cancel();

        void Execute();
    }
}
