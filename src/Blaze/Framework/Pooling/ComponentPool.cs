using UnityEngine;

namespace Blaze.Framework.Pooling
{
	/// <summary>
	/// Typed view over a LoopGameObjectPool. It hands out the T component of each pooled object.
	/// </summary>
	public class ComponentPool<T> : IObjectPool<T> where T : Component
	{
		#region Fields
		readonly LoopGameObjectPool mPool;
		#endregion

		#region Constructors
		public ComponentPool(LoopGameObjectPool pool)
		{
			mPool = pool;
		}
		#endregion

		#region IObjectPool<T> Members
		object IObjectPool.Get()
		{
			return Get();
		}

		public void Put(object obj)
		{
			// The untyped Put takes the T component that the untyped Get hands out.
			Put((T)obj);
		}

		public T Get()
		{
			return mPool.Get().GetComponent<T>();
		}

		public void Put(T obj)
		{
			mPool.Put(obj.gameObject);
		}
		#endregion
	}
}
