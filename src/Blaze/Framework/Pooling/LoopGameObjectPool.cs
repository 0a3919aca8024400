/*
 * Capacity-limited pool of prefab clones that, when full, takes back the oldest object handed out
 * instead of creating another. Idle clones sit on a stack and in-use ones sit in a list in
 * hand-out order. Objects are activated on Get and deactivated on Put, after the base hooks run.
 */
using System;

using UnityEngine;

namespace Blaze.Framework.Pooling
{
    public class LoopGameObjectPool : ObjectPool<GameObject>
	{
		#region Fields and Constants
		readonly GameObject mPrefab;
		#endregion

		#region Constructors

		public LoopGameObjectPool(GameObject prefab, int capacity) : base(capacity)
		{
			if (prefab == null)
			{
				throw new ArgumentNullException("prefab");
			}

			mPrefab = prefab;
		}
		#endregion

        #region Public Methods

        public void Clear() 
		{
			foreach (var obj in AvailiableObjects) 
			{
				UnityEngine.Object.Destroy(obj);
			}

			foreach (var obj in InUseObjects) 
			{
				UnityEngine.Object.Destroy(obj);
			}

			AvailiableObjects.Clear();
			InUseObjects.Clear();
		}

		public override GameObject Get()
		{
			GameObject obj;
			if (AvailiableObjects.Count != 0)
			{
				obj = AvailiableObjects.Pop();
			}
			else if (InUseObjects.Count == Capacity)
			{
				// Example: capacity 3, three in use, none idle. The first object handed out is
				// taken from the front, deactivated, reactivated and moved to the end, while its
				// earlier holder still refers to it.
				obj = InUseObjects[0];
				InUseObjects.RemoveAt(0);
				OnPut(obj);
			}
			else
			{
				obj = Create();
			}

			OnGet(obj);
			InUseObjects.Add(obj);

			return obj;
		}

		public override void Put(GameObject obj)
		{
			if (AvailiableObjects.Contains(obj))
			{
				return;
			}

			InUseObjects.Remove(obj);
			OnPut(obj);
			AvailiableObjects.Push(obj);
		}

		public void RecycleAll()
		{
			while (InUseObjects.Count > 0)
			{
				var obj = InUseObjects[0];
				Put(obj);
			}
		}

		#endregion
		

		#region Protected Method

		protected override GameObject Create()
		{
			return GameObject.Instantiate(mPrefab);
		}

		protected override void OnGet(GameObject obj)
		{
			base.OnGet(obj);
			obj.SetActive(true);
		}

		protected override void OnPut(GameObject obj)
		{
			base.OnPut(obj);
			obj.SetActive(false);
		}
		#endregion
    }
}
