/*
 * Exposes DynamicHeaderReceiveFilter to Lua. __Register fills the instance method table with
 * Filter, Reset and ResolvePackage, and the class table with New. Each callback takes its receiver
 * and arguments from the Lua stack, calls the C# method and pushes the results back. Every
 * callback wraps its work in try/catch, so a C# exception becomes a Lua error carrying the
 * exception text instead of unwinding through native Lua code. __Register must run for a Lua state
 * before Lua can call any of these. In each call, the translator found for L maps Lua values to C#
 * objects.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class FenraliaPlatformCoreProtocolsDynamicHeaderReceiveFilterWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter);
			// The counts are 0 metamethods, 3 methods, 0 getters and 0 setters, which matches the
			// three RegisterFunc calls below; keep them in step when the method list changes.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Filter", _m_Filter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResolvePackage", _m_ResolvePackage);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The class table gets one field, New, and __CreateInstance is also passed as the
		    // creator used when the type itself is called from Lua.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Exactly one value on the stack means the only value passed is the class itself,
				// so there are no constructor arguments; any other count skips this block and ends
				// at the invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter __cl_gen_ret = new Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter();
					translator.Push(L, __cl_gen_ret);
				    
					
					return 1;
				}
				
			}
			catch(System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Filter(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // Index 1 is the receiver from a colon call; a missing or mismatched receiver
                // fails inside the try and comes back to Lua as an error.
                Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter __cl_gen_to_be_invoked = (Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter)translator.FastGetCSObj(L, 1);
            
            
                SuperSocket.ProtoBase.BufferList bufferList = (SuperSocket.ProtoBase.BufferList)translator.GetObject(L, 2, typeof(SuperSocket.ProtoBase.BufferList));
                int rest;
                
                    // Filter's out parameter rest is pushed after the main result, so Lua receives
                    // two values, as in local pkg, rest = filter:Filter(list).
                    var __cl_gen_ret = __cl_gen_to_be_invoked.Filter( bufferList, out rest);
                    translator.Push(L, __cl_gen_ret);
                LuaAPI.xlua_pushinteger(L, rest);
                
                
                
                return 2;
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Reset(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter __cl_gen_to_be_invoked = (Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    __cl_gen_to_be_invoked.Reset(  );
                    
                    
                    
                    // Reset returns nothing, so zero results are reported to Lua.
                    return 0;
                }
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResolvePackage(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter __cl_gen_to_be_invoked = (Fenralia.Platform.Core.Protocols.DynamicHeaderReceiveFilter)translator.FastGetCSObj(L, 1);
            
            
                // The stream argument at index 2 is looked up by the translator against the
                // declared interface type.
                SuperSocket.ProtoBase.IBufferStream bufferStream = (SuperSocket.ProtoBase.IBufferStream)translator.GetObject(L, 2, typeof(SuperSocket.ProtoBase.IBufferStream));
                
                    var __cl_gen_ret = __cl_gen_to_be_invoked.ResolvePackage( bufferStream );
                    translator.Push(L, __cl_gen_ret);
                
                
                
                return 1;
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
    }
}
