/*
 * Exposes QRScanner to Lua through xLua. __Register builds the object metatable (two methods, a
 * Result getter, an Image getter and setter) and a class table whose New entry builds scanners.
 * Each callback finds the ObjectTranslator bound to the Lua state L, reads the scanner from stack
 * slot 1, forwards the call and pushes any result. A C# exception in any callback becomes a Lua
 * error through luaL_error, so it never crosses the native boundary unhandled.
 */
namespace XLua.CSObjectWrap {
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    
    public class QRScannerWrap {
        
        public QRScannerWrap() {
        }
        
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(global::QRScanner);
            // The counts here (0 metamethods, 2 methods, 2 getters, 1 setter) size the tables for
            // the RegisterFunc calls below and must be kept equal to them when members change.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 1, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartCapture", _m_StartCapture);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopCapture", _m_StopCapture);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Result", _g_get_Result);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Image", _g_get_Image);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Image", _s_set_Image);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance is both the construction callback of the class table and the body
            // of the one class-level entry, New, which the count of 1 reserves.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack top of exactly 1 means no constructor arguments beyond the slot the call
                // itself occupies; any extra argument skips construction and reaches the
                // invalid-arguments error below.
                if ((LuaAPI.lua_gettop(L) == 1)) {
                    global::QRScanner gen_ret = new global::QRScanner();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return LuaAPI.luaL_error(L, "invalid arguments to QRScanner constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StartCapture(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver from a colon call; if it holds something other than a
                // QRScanner, the cast or the following call throws and the catch reports it to
                // Lua.
                global::QRScanner gen_to_be_invoked = (global::QRScanner)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.StartCapture();
                // Returning 0 tells Lua the method yields no values.
                return 0;
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_StopCapture(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::QRScanner gen_to_be_invoked = (global::QRScanner)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.StopCapture();
                return 0;
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Result(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::QRScanner gen_to_be_invoked = (global::QRScanner)translator.FastGetCSObj(L, 1);
                // The Result value is handed to Lua as a string.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Result);
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            // One value, the string pushed above, is returned to Lua.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Image(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::QRScanner gen_to_be_invoked = (global::QRScanner)translator.FastGetCSObj(L, 1);
                // The RawImage is pushed as an object reference through the translator, not copied
                // into a Lua value.
                translator.Push(L, gen_to_be_invoked.Image);
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Image(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::QRScanner gen_to_be_invoked = (global::QRScanner)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the value assigned in Lua; GetObject converts it to RawImage before
                // it is stored.
                gen_to_be_invoked.Image = (UnityEngine.UI.RawImage)translator.GetObject(L, 2, typeof(UnityEngine.UI.RawImage));
            }
            catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, ("c# exception:" + gen_e));
            }
            // A setter returns no values to Lua.
            return 0;
        }
    }
}
