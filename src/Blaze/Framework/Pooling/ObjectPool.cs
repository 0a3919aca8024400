/*
 * Holds what every pool shares: a stack of idle objects, a list of handed-out ones and a capacity.
 * Get, Put and Create are left to subclasses, and the untyped IObjectPool members forward to the
 * typed ones.
 */
using System.Collections.Generic;

namespace Blaze.Framework.Pooling
{
    /// <summary>
    /// Base of the pools: the idle objects on a stack, the handed-out ones in a list.
    /// </summary>
    public abstract class ObjectPool<T> : IObjectPool<T>
    {
        /// <summary>
        /// Capacity stays 0 when a pool is built this way.
        /// </summary>
        protected ObjectPool()
        {
        }

        protected ObjectPool(int capacity)
        {
            Capacity = capacity;
        }

        public int Capacity { get; private set; }

        protected Stack<T> AvailiableObjects { get; } = new Stack<T>();

        protected List<T> InUseObjects { get; } = new List<T>();

        public abstract T Get();

        public abstract void Put(T obj);

        object IObjectPool.Get()
        {
            return Get();
        }

        void IObjectPool.Put(object obj)
        {
            // A non-null object of another type fails this cast with InvalidCastException.
            Put((T)obj);
        }

        protected abstract T Create();

        protected virtual void OnGet(T obj)
        {
        }

        protected virtual void OnPut(T obj)
        {
        }
    }
}
