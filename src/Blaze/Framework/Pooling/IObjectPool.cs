/*
 * Pool contracts for handing objects out with Get and taking them back with Put, in an untyped and
 * a typed form. The typed interface's Get hides the untyped Get, and its Put sits beside the
 * untyped one.
 */
namespace Blaze.Framework.Pooling
{
    public interface IObjectPool
    {
        object Get();

        void Put(object obj);
    }

    public interface IObjectPool<T> : IObjectPool
    {
        new T Get();

        void Put(T obj);
    }
}
