/*
 * Unity component that keeps GameObjectPools by integer id, parents their roots under its own
 * transform and routes calls to them. The instance comes from Singleton.GetInstance on first use
 * and is then cached. Get returns null for an unknown id. Put finds the pool from the object's
 * PoolObject.PoolId and logs a warning when no pool has that id. Clear and ClearAll destroy only
 * idle objects, while DeletePool also disposes the pool.
 */
using System.Collections.Generic;

using GobalDefinitions;

using UnityEngine;

namespace Blaze.Framework.Pooling
{
    [Singleton]
	public class GameObjectPoolManager : MonoBehaviour
	{
		#region Fields
		readonly Dictionary<int, GameObjectPool> mPools = new Dictionary<int, GameObjectPool>();
        static GameObjectPoolManager mInstance;
		#endregion

        #region Singleton 
        public static GameObjectPoolManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = Singleton.GetInstance<GameObjectPoolManager>();
                }

                return mInstance;
            }
        }
        #endregion

		#region Public Methods

	    public void Clear(int poolId)
	    {
	        GameObjectPool pool;
	        if (mPools.TryGetValue(poolId, out pool))
	        {
	            pool.Clear();
            }
	    }

	    public void ClearAll()
	    {
	        foreach (var pool in mPools.Values)
	        {
	            pool.Clear();
	        }
		}

        public GameObjectPool Create(int poolId, UnityEngine.Object prefab, int initialSize, bool autoActive=true)
		{
			// Always uses Increment growth. A repeated id disposes the earlier pool and replaces it.
			DeletePool(poolId);
			return mPools[poolId] = new GameObjectPool(poolId, prefab, this.transform, initialSize, PoolInflationType.Increment, autoActive);
		}

		public void DeletePool(int poolId)
		{
			GameObjectPool pool;
			if (!mPools.TryGetValue(poolId, out pool))
			{
				return;
			}

			// The pool leaves the map before it is disposed, so the id is free and never maps to a
			// disposed pool.
			mPools.Remove(poolId);
			pool.Dispose();
		}

		public GameObject Get(int poolId)
		{
			GameObjectPool pool;
			if (!mPools.TryGetValue(poolId, out pool))
			{
				return null;
			}

			return pool.Get();
		}

	    public GameObjectPool GetPool(int poolId)
	    {
	        GameObjectPool pool;
	        if (mPools.TryGetValue(poolId, out pool))
	        {
	            return pool;
            }

	        return null;

		}

		public void Put(GameObject obj)
		{
			// The object must carry a PoolObject, as every object from these pools does; without
			// one, reading PoolId throws.
			PoolObject poolObject =obj.GetComponent<PoolObject>();
			GameObjectPool pool;
            if (mPools.TryGetValue(poolObject.PoolId, out pool))
		    {
		        pool.Put(poolObject.gameObject);
		    }
		    else
			{
                Debug.LogWarning("No pool available with name: " + poolObject.PoolId);
			}
		}
		#endregion
	}
}
