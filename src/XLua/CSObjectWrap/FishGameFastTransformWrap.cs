/*
 * Binds FishGame.FastTransform for Lua: a constructor taking a material and a count, and four
 * instance methods that add and remove transforms, update, and read a count. __Register has to run
 * on a Lua state first. It ties the method names to the static callbacks below and installs
 * __CreateInstance both as the class creator and as the class function New. Each callback fetches
 * the translator for the calling state, takes the C# object from stack slot 1, converts the
 * remaining Lua arguments, calls the real method, and turns any C# exception into a Lua error that
 * carries the exception text.
 */
using System;
using XLua.LuaDLL;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class FishGameFastTransformWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(FishGame.FastTransform);
			// The 4 sizes the method table for the four names registered just below, so adding or
			// removing a name means changing it.
			Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddTransform", _m_AddTransform);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveTransform", _m_RemoveTransform);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Count", _m_Count);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Passing __CreateInstance as the creator lets Lua call the class table itself as a
		    // constructor. The 1 counts the New entry.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Exactly three stack values are accepted: slot 1 is not read as an argument, slot
                // 2 must be assignable to Material, and slot 3 must be a number. Any other shape
                // falls through to the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<UnityEngine.Material>(L, 2) && LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.Material _mtr = (UnityEngine.Material)translator.GetObject(L, 2, typeof(UnityEngine.Material));
                    int _count = LuaDLL.Lua.xlua_tointeger(L, 3);
                    
                    FishGame.FastTransform gen_ret = new FishGame.FastTransform(_mtr, _count);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // A failure inside the constructor becomes a Lua error whose text includes the
                // full exception string.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to FishGame.FastTransform constructor!");
            
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddTransform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FishGame.FastTransform gen_to_be_invoked = (FishGame.FastTransform)translator.FastGetCSObj(L, 1);
            
            
			    // The transform comes from slot 2 with no separate type check first, so a wrong
			    // argument shows up as an exception caught below.
			    UnityEngine.Transform _tansform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				gen_to_be_invoked.AddTransform( _tansform );
            
                
                
                // Returning 0 tells Lua the call produces no results.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveTransform(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FishGame.FastTransform gen_to_be_invoked = (FishGame.FastTransform)translator.FastGetCSObj(L, 1);
            
            
			    // Removal mirrors AddTransform: the same slot-2 conversion, then the call on the
			    // object taken from slot 1.
			    UnityEngine.Transform _tansform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				gen_to_be_invoked.RemoveTransform( _tansform );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Update(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FishGame.FastTransform gen_to_be_invoked = (FishGame.FastTransform)translator.FastGetCSObj(L, 1);
            
            
                // Update takes nothing but the receiver, so any extra Lua arguments are ignored.
                gen_to_be_invoked.Update(  );
            
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Count(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                FishGame.FastTransform gen_to_be_invoked = (FishGame.FastTransform)translator.FastGetCSObj(L, 1);
            
            
                    int gen_ret = gen_to_be_invoked.Count(  );
                    // The int from Count is pushed as a Lua integer, and the return of 1 reports
                    // that one value.
                    LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
