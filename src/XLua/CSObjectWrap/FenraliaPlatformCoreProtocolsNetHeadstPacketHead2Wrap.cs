/*
 * Exposes the nested NetHead.stPacketHead2 to Lua with a parameterless constructor, the instance
 * method Init, read/write access to _len and _method, and the static MakeBytes on the class table.
 * Instance callbacks fetch the receiver from index 1 with translator.Get. Init and both setters
 * then call translator.Update to store the changed instance back into that Lua value, so the
 * object Lua holds reflects the change. MakeBytes takes no receiver and picks between a
 * three-argument and a two-argument form by inspecting the stack.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FenraliaPlatformCoreProtocolsNetHeadstPacketHead2Wrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2);
			// The counts are 0 metamethods, 1 method (Init), 2 getters and 2 setters; the getters
			// and setters cover the same two field names.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "_len", _g_get__len);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_method", _g_get__method);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "_len", _s_set__len);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_method", _s_set__method);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The two class fields are New and the static MakeBytes.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MakeBytes", _m_MakeBytes_xlua_st_);
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// One stack value means only the class was passed, so there are no constructor
				// arguments; any other count reaches the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					translator.Push(L, new Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2());
					
					return 1;
				}
			}
			catch(System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 constructor!");
        }
        
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
            
            
                
                {
                    __cl_gen_to_be_invoked.Init(  );
                    // Update stores the instance that Init changed back into the Lua value at
                    // index 1.
                    translator.Update(L, 1, __cl_gen_to_be_invoked);
                    
                    
                    return 0;
                }
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_MakeBytes_xlua_st_(RealStatePtr L)
        {
            try {
                
            
                // MakeBytes is static and has no receiver, so its arguments start at index 1:
                // length, method, then the optional source bytes.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // The three-argument form is checked first and accepts nil or a string as the
                // third value. An explicit nil therefore goes through lua_tobytes here instead of
                // taking the two-argument path's null.
                if(__gen_param_count == 3&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    uint _len = LuaAPI.xlua_touint(L, 1);
                    // The explicit byte cast keeps only the low 8 bits in C#'s default unchecked
                    // context, so a Lua value of 258 becomes 2; the _method setter casts the same
                    // way.
                    byte _method = (byte)LuaAPI.xlua_tointeger(L, 2);
                    byte[] _src = LuaAPI.lua_tobytes(L, 3);
                    
                        var __cl_gen_ret = Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2.MakeBytes( _len, _method, _src );
                        // The result is pushed with lua_pushstring, so Lua receives the bytes as a
                        // string value.
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                // With exactly two numbers, MakeBytes is called with a null source; any other
                // count or types fall through to the invalid-arguments error.
                if(__gen_param_count == 2&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) 
                {
                    uint _len = LuaAPI.xlua_touint(L, 1);
                    byte _method = (byte)LuaAPI.xlua_tointeger(L, 2);
                    byte[] _src = null;
                    
                        var __cl_gen_ret = Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2.MakeBytes( _len, _method, _src );
                        LuaAPI.lua_pushstring(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2.MakeBytes!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__len(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
                // _len is pushed as an unsigned value and _method as an integer, matching the
                // types that the setters read back.
                LuaAPI.xlua_pushuint(L, __cl_gen_to_be_invoked._len);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__method(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, __cl_gen_to_be_invoked._method);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__len(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
				// The new value comes from index 2, after the receiver at index 1, and is
				// converted with xlua_touint. Update then writes the changed instance back into
				// the Lua value.
				__cl_gen_to_be_invoked._len = LuaAPI.xlua_touint(L, 2);
				translator.Update(L, 1, __cl_gen_to_be_invoked);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__method(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Fenralia.Platform.Core.Protocols.NetHead.stPacketHead2 __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
				// As in MakeBytes, only the low 8 bits of the Lua number are kept; for example,
				// 300 stores 44.
				__cl_gen_to_be_invoked._method = (byte)LuaAPI.xlua_tointeger(L, 2);
				translator.Update(L, 1, __cl_gen_to_be_invoked);
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        
    }
}
