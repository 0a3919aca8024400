/*
 * Exposes Blaze.Framework.Loaders.AssetLoaderFluentExtension to Lua through xLua with an empty
 * instance metatable and a class table holding only New, and constructing it from Lua raises an
 * error.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class BlazeFrameworkLoadersAssetLoaderFluentExtensionWrap 
    {
        public BlazeFrameworkLoadersAssetLoaderFluentExtensionWrap()
		{
		}
        public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Blaze.Framework.Loaders.AssetLoaderFluentExtension);
			// Zero counts mean no instance metamethods, methods, getters or setters are
			// registered.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			// The single class field reserved here is the New entry registered next.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			Utils.EndClassRegister(type, L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // Raises a Lua error.
            return XLua.LuaDLL.Lua.luaL_error(L, "Blaze.Framework.Loaders.AssetLoaderFluentExtension does not have a constructor!");
        }
	}
}
