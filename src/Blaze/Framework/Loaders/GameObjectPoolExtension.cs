using Blaze.Framework.Pooling;
using UnityEngine;

namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// A pool of a prefab's instances, kept by GameObjectPoolManager with the prefab's instance id
    /// as the pool id.
    /// </summary>
    public static class GameObjectPoolExtension
    {
        /// <summary>
        /// An instance from the prefab's pool, which is made at the first call.
        /// </summary>
        public static GameObject GetFromPool(this Object prefab)
        {
            var manager = GameObjectPoolManager.Instance;
            var poolId = prefab.GetInstanceID();
            if (manager.GetPool(poolId) == null)
            {
                manager.Create(poolId, prefab, 1);
            }
            return manager.Get(poolId);
        }

        public static void DeletePool(this Object prefab)
        {
            GameObjectPoolManager.Instance.DeletePool(prefab.GetInstanceID());
        }

        public static void ReturnToPool(this GameObject instance)
        {
            GameObjectPoolManager.Instance.Put(instance);
        }
    }
}
