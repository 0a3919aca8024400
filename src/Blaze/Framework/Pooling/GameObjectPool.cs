/*
 * Pools clones of one prefab under a dedicated child of the given root. Each clone carries a
 * PoolObject that holds this pool's Id and an IsPooled flag, and idle clones are kept deactivated
 * on a stack. Get pops one, growing the pool when the stack is empty, marks it in use and
 * optionally activates it. Put looks up the PoolObject and parks the clone again. Clear destroys
 * idle clones only.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using GobalDefinitions;

using UnityEngine;

namespace Blaze.Framework.Pooling
{
	public class GameObjectPool : ObjectPool<GameObject>, IDisposable
	{
		#region Fields
		readonly GameObject mRootObject;
		readonly Stack<PoolObject> mAvailableObjects = new Stack<PoolObject>();
		readonly PoolInflationType mInflationType;

		/// <summary>
		/// Number of clones handed out and not yet returned; Double growth uses it.
		/// </summary>
		int mInUseCount;
		UnityEngine.Object mPrefab;
        bool mAutoActive;
		#endregion

		#region Constructors
		/// <summary>
		/// At least one clone is made even when initialCount is zero or negative.
		/// </summary>
		public GameObjectPool(int id, UnityEngine.Object prefab, Transform poolRoot, int initialCount, PoolInflationType type, bool autoActive)
		{
            mAutoActive = autoActive;
			mPrefab = prefab;
			Id = id;
			mInflationType = type;

			// Create the pool root
			mRootObject = new GameObject(prefab.name);	
			mRootObject.transform.SetParent(poolRoot.transform, false);

			// Initialize the pool with the initial number of objects
			populatePool(Mathf.Max(initialCount, 1));
		}
		#endregion

		#region Properties
		public int Id { get; private set; }
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			Clear();

			mPrefab = null;
			GameObject.Destroy(mRootObject);
		}
		#endregion

		#region Methods
		public void Clear()
		{
			while (mAvailableObjects.Count > 0)
			{
				var targetObject = mAvailableObjects.Pop();
				if (targetObject.gameObject != null)
				{
					GameObject.Destroy(targetObject.gameObject);
				}
			}
		}

		public override GameObject Get()
		{
			return getNextAvailableObject(mAutoActive);
		}

		public override void Put(GameObject obj)
		{
			PoolObject poObj = obj.GetComponent<PoolObject>();
			returnObjectToPool(poObj);
		}

		protected override GameObject Create()
		{
			GameObject g = (GameObject)GameObject.Instantiate(mPrefab);

			PoolObject po = g.AddComponent<PoolObject>();
			po.PoolId = Id;

			return g;
		}

		/// <summary>
		/// On an empty stack, Increment adds one clone and Double adds as many as are in use. For
		/// example, 4 in use gives 4 new clones, one handed out and 3 left idle. Any other type, or
		/// Double with none in use, adds none, and Get then returns null.
		/// </summary>
		GameObject getNextAvailableObject(bool autoActive)
		{
			PoolObject po = null;

			// If there are objects available then use them first. 
			if (mAvailableObjects.Count > 0)
			{
				po = mAvailableObjects.Pop();
			}
			else
			{
				int newObjectCount = 0;
				if (mInflationType == PoolInflationType.Increment)
				{
					newObjectCount = 1;
				}
				else if (mInflationType == PoolInflationType.Double)
				{
					newObjectCount = mAvailableObjects.Count + Mathf.Max(mInUseCount, 0);
				}

				if (newObjectCount > 0)
				{
					populatePool(newObjectCount);
					po = mAvailableObjects.Pop();
				}
			}

			GameObject go = null;
			if (po != null)
			{
				mInUseCount++;
				po.IsPooled = false;
				go = po.gameObject;

                if (autoActive)
                {
	                go.SetActive(true);
                }
			}

			return go;
		}

		void populatePool(int initialCount)
		{
			for (int i = 0; i < initialCount; ++i)
			{
				GameObject targetObject = Create();
				PoolObject poolObject = targetObject.GetComponent<PoolObject>();
				put(poolObject);
			}
		}

		void put(PoolObject po)
		{	
			po.gameObject.SetActive(false);
			mAvailableObjects.Push(po);
			po.IsPooled = true;

			// Update the transform
			po.Transform.SetParent(mRootObject.transform, false);
		}

		void returnObjectToPool(PoolObject poolObject)
		{	
			// An object that is already pooled is ignored, so a second Put neither pushes it twice
			// nor lowers the in-use count again.
			if (poolObject.IsPooled)
			{
				return;
			}

			mInUseCount--;
			put(poolObject);
		}
		#endregion
	}
}
