/*
 * Publishes NetHead's six static length fields to Lua as class-table entries read once at
 * registration. It also registers a constructor that always raises a Lua error, so on the Lua side
 * NetHead is only a source of values.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FenraliaPlatformCoreProtocolsNetHeadWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fenralia.Platform.Core.Protocols.NetHead);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The seven class fields are New and the six lengths below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 7, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACKETHEADLENGTH", Fenralia.Platform.Core.Protocols.NetHead.PACKETHEADLENGTH);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACKETHEAD2LENGTH", Fenralia.Platform.Core.Protocols.NetHead.PACKETHEAD2LENGTH);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SIGNLENGTH", Fenralia.Platform.Core.Protocols.NetHead.SIGNLENGTH);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INTLENGTH", Fenralia.Platform.Core.Protocols.NetHead.INTLENGTH);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TYPELENGTH", Fenralia.Platform.Core.Protocols.NetHead.TYPELENGTH);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BYTELENGTH", Fenralia.Platform.Core.Protocols.NetHead.BYTELENGTH);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // Both New and a direct call of the class from Lua end here and fail.
            return LuaAPI.luaL_error(L, "Fenralia.Platform.Core.Protocols.NetHead does not have a constructor!");
        }
    }
}
