/*
 * Exposes AssetLoaderBase to Lua through xLua, so Lua can drive a loader's lifecycle, query its
 * state and chain fluent configuration calls. __Register fills the instance metatable with method,
 * event, getter and setter callbacks, then builds a class table whose only entry, New, always
 * raises an error. Each callback finds the ObjectTranslator for the Lua state, takes the loader
 * from stack slot 1, converts any further arguments, and calls the C# member or an
 * AssetLoaderFluentExtension method. It then pushes any result and returns how many values it
 * pushed. Any C# exception is caught and re-raised as a Lua error, so it never crosses the native
 * boundary.
 */
using System;
using XLua;
using Blaze.Framework.Loaders;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BlazeFrameworkLoadersAssetLoaderBaseWrap 
    {
        /// <summary>
        /// Must run once per Lua state before Lua touches an AssetLoaderBase instance, because the
        /// translator looks up these tables by type. The object tables are built first, inside the
        /// Begin/EndObjectRegister pair, and the class table second, inside Begin/EndClassRegister.
        /// Each RegisterFunc call must fall between its Begin and End call.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(Blaze.Framework.Loaders.AssetLoaderBase);
        	
			
			// The numeric arguments give the sizes of the tables filled below: 0 metamethods, 18
			// method entries (17 methods plus the Disposing event accessor), 11 getters and 2
			// setters. Adding or removing a registration without updating these counts makes the
			// declared sizes disagree with what is actually registered.
			Utils.BeginObjectRegister(type, L, translator, 0, 18, 11, 2, -1);
			
            
			
			
			
			// Lua calls these with colon syntax, for example loader:Start(), so the loader arrives
			// in stack slot 1, where every callback below reads it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGet", _m_OnGet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPut", _m_OnPut);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddFinishCallback", _m_AddFinishCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveFinishCallback", _m_RemoveFinishCallback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Resurrect", _m_Resurrect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateFromPool", _m_CreateFromPool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFromPool", _m_GetFromPool);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReturnToPool", _m_ReturnToPool);
			// The seven entries from AsAsync to SetMode are not instance methods of
			// AssetLoaderBase. Their callbacks forward to static extension methods but are
			// registered as methods, so Lua still calls them on an instance.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AsAsync", _m_AsAsync);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AsSync", _m_AsSync);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FluentStart", _m_FluentStart);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDisposing", _m_OnDisposing);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnFinish", _m_OnFinish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLifecycle", _m_SetLifecycle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMode", _m_SetMode);
			
			// The event is exposed as a method, not a field. Lua subscribes with
			// loader:Disposing("+", fn) and unsubscribes with loader:Disposing("-", fn);
			// _e_Disposing parses those arguments.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Disposing", _e_Disposing);
			
			// Getters are reached by plain field reads such as loader.IsDone. Each one pushes
			// exactly one value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Error", _g_get_Error);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsDisposed", _g_get_IsDisposed);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsDone", _g_get_IsDone);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsOk", _g_get_IsOk);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsReadyForDisposal", _g_get_IsReadyForDisposal);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsStarted", _g_get_IsStarted);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Mode", _g_get_Mode);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Progress", _g_get_Progress);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RefCount", _g_get_RefCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Result", _g_get_Result);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Uri", _g_get_Uri);
            
			// Only Mode and RefCount are writable from Lua. Assigning to any other registered name
			// has no setter entry here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Mode", _s_set_Mode);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RefCount", _s_set_RefCount);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is passed both as the call handler and, below, as New. Calling the
		    // class table directly and calling New therefore hit the same error. The 1 matches the
		    // single class-level entry registered next.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // Lua cannot construct this type. It can only receive instances pushed from C#,
            // including those returned by the fluent callbacks below. luaL_error raises the Lua
            // error itself, so the return value only satisfies the lua_CSFunction signature.
            return XLua.LuaDLL.Lua.luaL_error(L, "Blaze.Framework.Loaders.AssetLoaderBase does not have a constructor!");
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Start(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                // The cast throws if slot 1 holds some other C# type, and the catch below turns
                // that into a Lua error. The same lookup opens every instance callback in this
                // class.
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        gen_to_be_invoked.Start(  );
                        
                    } 
                    // Returning 0 tells Lua the call produced no results, matching the void C#
                    // method.
                    return 0;
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, so the Lua error text carries
                // the exception type, message and C# stack trace after the "c# exception:" prefix.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnGet(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        // OnGet, OnPut, Resurrect, GetFromPool and ReturnToPool follow the same
                        // shape as Start. They take no arguments beyond the loader and push
                        // nothing, so any effect on pooling or state happens inside
                        // AssetLoaderBase.
                        gen_to_be_invoked.OnGet(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnPut(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        gen_to_be_invoked.OnPut(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddFinishCallback(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // The Lua value in slot 2 is converted into an AssetLoaderCallback delegate by the
                // translator. This wrapper does not check it before passing it on.
                Blaze.Framework.Loaders.AssetLoaderCallback cb = translator.GetDelegate<Blaze.Framework.Loaders.AssetLoaderCallback>(L, 2);
            			
			    
                    {
                        
                        gen_to_be_invoked.AddFinishCallback( cb );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        // Dispose is reachable from Lua directly. Once it has run, the IsDisposed
                        // getter below is how Lua can observe the state.
                        gen_to_be_invoked.Dispose(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveFinishCallback(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Removal goes through the C# method with whatever delegate GetDelegate returns
                // for slot 2. Whether it matches one added earlier depends on delegate equality
                // inside AssetLoaderBase.
                Blaze.Framework.Loaders.AssetLoaderCallback cb = translator.GetDelegate<Blaze.Framework.Loaders.AssetLoaderCallback>(L, 2);
            			
			    
                    {
                        
                        gen_to_be_invoked.RemoveFinishCallback( cb );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Resurrect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        gen_to_be_invoked.Resurrect(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateFromPool(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with lua_tostring, so a Lua number is converted to its string
                // form before it reaches CreateFromPool. For example, loader:CreateFromPool(5)
                // passes "5".
                string uri = LuaAPI.lua_tostring(L, 2);
            			
			    
                    {
                        
                        gen_to_be_invoked.CreateFromPool( uri );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFromPool(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        gen_to_be_invoked.GetFromPool(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReturnToPool(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
            			
			    
                    {
                        
                        gen_to_be_invoked.ReturnToPool(  );
                        
                    } 
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AsAsync(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The extension is called with T fixed to AssetLoaderBase, so the value pushed
                    // back is the loader as the extension returns it. Returning 1 lets Lua chain,
                    // as in loader:AsAsync():FluentStart().
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.AsAsync<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AsSync(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Same chaining shape as AsAsync. Only the extension method called differs.
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.AsSync<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FluentStart(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
            
                
                {
                    // Unlike _m_Start, this path returns the loader after starting it, so a Lua
                    // chain can end with the start call and still keep a reference.
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.FluentStart<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDisposing(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // The callback type here is the generic AssetLoaderCallback<AssetLoaderBase>, not
                // the plain AssetLoaderCallback used by the event and the finish-callback methods.
                // The translator converts slot 2 to this generic delegate type.
                Blaze.Framework.Loaders.AssetLoaderCallback<Blaze.Framework.Loaders.AssetLoaderBase> action = translator.GetDelegate<Blaze.Framework.Loaders.AssetLoaderCallback<Blaze.Framework.Loaders.AssetLoaderBase>>(L, 2);
            
                
                {
                    // Registers the disposing action through the extension method and hands the
                    // loader back for chaining. The Disposing event accessor at the end of this
                    // class is a separate route that works on the event directly.
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.OnDisposing<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked, action );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnFinish(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                Blaze.Framework.Loaders.AssetLoaderCallback<Blaze.Framework.Loaders.AssetLoaderBase> action = translator.GetDelegate<Blaze.Framework.Loaders.AssetLoaderCallback<Blaze.Framework.Loaders.AssetLoaderBase>>(L, 2);
            
                
                {
                    // Pushes the returned loader, so Lua can keep configuring after attaching the
                    // finish action, for example loader:OnFinish(fn):FluentStart().
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.OnFinish<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked, action );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLifecycle(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to a GameObject, and the cast ties the lifecycle call
                // to a Unity GameObject. Any other C# type that reaches the cast throws and is
                // reported through the catch.
                UnityEngine.GameObject lifeObj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            
                
                {
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.SetLifecycle<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked, lifeObj );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMode(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
            
                
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // The enum in slot 2 is filled through the translator's out-parameter Get overload
                // for LoadAssetMode. The same conversion is used by the Mode setter.
                Blaze.Framework.Loaders.LoadAssetMode mode;translator.Get(L, 2, out mode);
            
                
                {
                    // SetMode goes through the fluent extension and returns the loader. The Mode
                    // setter below assigns the property directly and returns nothing.
                    Blaze.Framework.Loaders.AssetLoaderBase gen_ret = Blaze.Framework.Loaders.AssetLoaderFluentExtension.SetMode<Blaze.Framework.Loaders.AssetLoaderBase>( gen_to_be_invoked, mode );
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Getters return 1 after the try block. The push inside the try is the single value Lua
        /// receives, and if an exception occurs the catch raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Error(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Error is pushed as a Lua string through lua_pushstring.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Error);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsDisposed(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // IsDisposed, IsDone, IsOk, IsReadyForDisposal and IsStarted are each pushed as a
                // Lua boolean.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDisposed);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsDone(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDone);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsOk(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsOk);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsReadyForDisposal(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsReadyForDisposal);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsStarted(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsStarted);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Mode(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Mode is a LoadAssetMode enum, so it goes through translator.Push, not a
                // primitive push call.
                translator.Push(L, gen_to_be_invoked.Mode);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Progress(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Progress is pushed with lua_pushnumber, which makes it a Lua number.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.Progress);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RefCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // RefCount is pushed as an integer through xlua_pushinteger.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.RefCount);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Result(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // PushAny chooses the Lua representation from the runtime type of the value Result
                // returns.
                translator.PushAny(L, gen_to_be_invoked.Result);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Uri(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Uri is pushed as a Lua string, the same way as Error.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Uri);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// For setters, the translator supplies the loader in slot 1 and the assigned value in slot
        /// 2. Returning 0 means nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Mode(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                Blaze.Framework.Loaders.LoadAssetMode gen_value;translator.Get(L, 2, out gen_value);
				// Writes the property directly, without going through
				// AssetLoaderFluentExtension.SetMode.
				gen_to_be_invoked.Mode = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_RefCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // Lua can overwrite RefCount with any integer. For example, loader.RefCount = 0
                // stores 0 directly through the property setter.
                gen_to_be_invoked.RefCount = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
        
		
		
		/// <summary>
		/// Stack layout is slot 1 the loader, slot 2 the operator string, slot 3 the callback.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_Disposing(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Read before any conversion, so the argument-count check below sees exactly what
                // Lua passed.
                int gen_param_count = LuaAPI.lua_gettop(L);
                Blaze.Framework.Loaders.AssetLoaderBase gen_to_be_invoked = (Blaze.Framework.Loaders.AssetLoaderBase)translator.FastGetCSObj(L, 1);
                // The delegate is converted and null-checked before the operator is examined. A
                // call with a missing or non-convertible third argument therefore fails with the
                // "#3 need" message, even if the operator string is also wrong.
                Blaze.Framework.Loaders.AssetLoaderCallback gen_delegate = translator.GetDelegate<Blaze.Framework.Loaders.AssetLoaderCallback>(L, 3);
				if (gen_delegate == null) {
					return LuaAPI.luaL_error(L, "#3 need Blaze.Framework.Loaders.AssetLoaderCallback!");
				}
            
                // Exactly three stack values are required. For example, loader:Disposing("+", fn)
                // yields a top of 3 and subscribes fn, while loader:Disposing("+") never reaches
                // this check because the delegate test above fails first.
                if(gen_param_count == 3) {
                    // The operator is compared as an exact string. Any text other than "+" or "-"
                    // falls through to the error below.
                    if(LuaAPI.xlua_is_eq_str(L, 2, "+")) {
                        gen_to_be_invoked.Disposing += gen_delegate;
                        return 0;
                    } 
                    if(LuaAPI.xlua_is_eq_str(L, 2, "-")) {
                        gen_to_be_invoked.Disposing -= gen_delegate;
                        return 0;
                    } 
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count is not 3 or the operator is neither "+" nor "-".
            // luaL_error raises the Lua error, so the following return only satisfies the
            // signature.
            LuaAPI.luaL_error(L, "invalid arguments to Blaze.Framework.Loaders.AssetLoaderBase.Disposing!");
            return 0;
        }
		
		
		
		
		
    }
}
