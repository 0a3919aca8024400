/*
 * Per-clone record that a GameObjectPool adds: the owning pool id, whether the clone is idle, and
 * its Transform cached on first use.
 */
using UnityEngine;

namespace Blaze.Framework.Pooling
{
	public class PoolObject : MonoBehaviour
	{
       	#region Fields
		public bool IsPooled;
		public int PoolId;

		Transform mTransform;
		#endregion

		#region Public Properties
		public Transform Transform
		{
			get
			{
				if (mTransform == null)
				{
					mTransform = transform;
				}

				return mTransform;
			}
		}
		#endregion
	}
}
