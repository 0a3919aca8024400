/*
 * Exposes the eSpPack enum to Lua as a class table holding its six named values plus a __CastFrom
 * converter. __Register must run against a Lua state before scripts can read those values. It
 * registers no instance members and no constructor. __CastFrom turns a Lua number or a member-name
 * string into an eSpPack pushed through the translator, and raises a Lua error for any other
 * input.
 */
using System;
using XLua.LuaDLL;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class FenraliaPlatformCoreProtocolsNetConstanteSpPackWrap
    {
		public FenraliaPlatformCoreProtocolsNetConstanteSpPackWrap()
		{
		}
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fenralia.Platform.Core.Protocols.NetConstant.eSpPack);
			// All four counts are zero, so values of this type get no methods, getters or setters
			// on the Lua side.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The 7 reserved class slots are the six enum values below plus __CastFrom. The null
		    // creator means calling the class table from Lua cannot construct a value.
		    Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_NothingDo", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_NothingDo);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_ReqClose", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReqClose);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_AckClose", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_AckClose);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_ReconnectSuc", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReconnectSuc);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_ReconnectFailed", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReconnectFailed);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eSP_FullNewHead", Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_FullNewHead);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
				// A number is cast straight to the enum with no range check, so an integer that
				// matches no listed member still yields an eSpPack, just an unnamed one.
				translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, (Fenralia.Platform.Core.Protocols.NetConstant.eSpPack)LuaDLL.Lua.xlua_tointeger(L, 1));
				
			}
			else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared against the member names in declaration order, and the
                // first exact match pushes its value.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_NothingDo"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_NothingDo);
				}
				else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_ReqClose"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReqClose);
				}
				else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_AckClose"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_AckClose);
				}
				else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_ReconnectSuc"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReconnectSuc);
				}
				else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_ReconnectFailed"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_ReconnectFailed);
				}
				else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "eSP_FullNewHead"))
				{
				    translator.PushFenraliaPlatformCoreProtocolsNetConstanteSpPack(L, Fenralia.Platform.Core.Protocols.NetConstant.eSpPack.eSP_FullNewHead);
				}
				else
				{
					// A string that names no member raises a Lua error naming the expected enum
					// type.
					return LuaDLL.Lua.luaL_error(L, "invalid string for Fenralia.Platform.Core.Protocols.NetConstant.eSpPack!");
				}
				
			}
            else
			{
                // Anything other than a number or a string, such as a table or nil, is rejected
                // here.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for Fenralia.Platform.Core.Protocols.NetConstant.eSpPack! Expect number or string, got + " + lua_type);
			}

            // The single result is the enum value pushed by whichever branch ran.
            return 1;
        }
        
		
		
		
		
    }
}
