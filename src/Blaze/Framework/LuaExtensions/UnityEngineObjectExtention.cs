/*
 * Exposes Unity's overloaded null test, which also reports destroyed objects as null.
 */
using UnityEngine;

namespace Blaze.Framework.LuaExtensions
{
	public static class UnityEngineObjectExtention
	{
		public static bool IsNull(this UnityEngine.Object o)
		{
			return o == null;
		}
	}
}
