/*
 * Unbounded pool of plain objects built with their parameterless constructor. Get reuses the most
 * recently returned object or creates a new one, and each object's own OnGet or OnPut runs as it
 * leaves or enters the pool. Put has no duplicate check, so an object returned twice can later be
 * handed out twice.
 */
namespace Blaze.Framework.Pooling
{
    public class PoolableObjectPool<T> : ObjectPool<T> where 
        T : class, 
        IPoolable,
        new()
    {
        public PoolableObjectPool()
        {
        }
        
        public override T Get() 
        {
            T obj;
            
            // If there are available objects, get one
            if (AvailiableObjects.Count != 0) 
            {
                obj = AvailiableObjects.Pop();
            } 
            else 
            {
                // Otherwise create a new object.
                obj = Create();
            }

            OnGet(obj);
            return obj;
        }

        public override void Put(T obj) 
        {
            OnPut(obj);
            AvailiableObjects.Push(obj);
        }

        protected override T Create()
        {
            return new T();
        }

        protected override void OnGet(T obj) 
        {
            obj.OnGet();
        }

        protected override void OnPut(T obj) 
        {
            obj.OnPut();
        }
    }
}
