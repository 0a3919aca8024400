/*
 * Publishes the static members of NetConstant to Lua as plain fields of its class table, and gives
 * Lua no way to build an instance. The object side registers nothing. Each value is read once
 * while __Register runs and stored under its C# name. Lua then reads these values as table fields
 * without calling back into C#.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FenraliaPlatformCoreProtocolsNetConstantWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fenralia.Platform.Core.Protocols.NetConstant);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The 19 class fields are New plus the 18 constants registered below; grow this size
		    // along with the list.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 19, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
						// Names are kept exactly as in C#, including PACEREQCLOSEHEAD and
						// PACKTNOCHA, so Lua code must use the same spelling to find them.
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACKHEAD", Fenralia.Platform.Core.Protocols.NetConstant.PACKHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOTHINGDOHEAD", Fenralia.Platform.Core.Protocols.NetConstant.NOTHINGDOHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACEREQCLOSEHEAD", Fenralia.Platform.Core.Protocols.NetConstant.PACEREQCLOSEHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACKACKCLOSEHEAD", Fenralia.Platform.Core.Protocols.NetConstant.PACKACKCLOSEHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOTIFYPEERHEAD", Fenralia.Platform.Core.Protocols.NetConstant.NOTIFYPEERHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECONNECTHEAD", Fenralia.Platform.Core.Protocols.NetConstant.RECONNECTHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECONNECTSUCHEAD", Fenralia.Platform.Core.Protocols.NetConstant.RECONNECTSUCHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECONNECTFAILEDHEAD", Fenralia.Platform.Core.Protocols.NetConstant.RECONNECTFAILEDHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FULLNEWHEAD", Fenralia.Platform.Core.Protocols.NetConstant.FULLNEWHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECVNEWPACKNOHEAD", Fenralia.Platform.Core.Protocols.NetConstant.RECVNEWPACKNOHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ASKNEWPACKNOHEAD", Fenralia.Platform.Core.Protocols.NetConstant.ASKNEWPACKNOHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPECIALMAXHEAD", Fenralia.Platform.Core.Protocols.NetConstant.SPECIALMAXHEAD);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAXPACKETNO", Fenralia.Platform.Core.Protocols.NetConstant.MAXPACKETNO);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PACKTNOCHA", Fenralia.Platform.Core.Protocols.NetConstant.PACKTNOCHA);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEFAULT_MSG_MAX_SIZE", Fenralia.Platform.Core.Protocols.NetConstant.DEFAULT_MSG_MAX_SIZE);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECV_BUFFER_SIZE", Fenralia.Platform.Core.Protocols.NetConstant.RECV_BUFFER_SIZE);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECV_HALF_SIZE", Fenralia.Platform.Core.Protocols.NetConstant.RECV_HALF_SIZE);
						Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECV_SWITCH_SIZE", Fenralia.Platform.Core.Protocols.NetConstant.RECV_SWITCH_SIZE);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // Both New and a direct call of the class from Lua end here, so constructing
            // NetConstant always raises this error. The constants stay readable through the class
            // table.
            return LuaAPI.luaL_error(L, "Fenralia.Platform.Core.Protocols.NetConstant does not have a constructor!");
        }
    }
}
