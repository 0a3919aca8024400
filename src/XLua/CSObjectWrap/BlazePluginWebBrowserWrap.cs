/*
 * Makes Blaze.Plugin.WebBrowser reachable from Lua under xLua. __Register fills the method, getter
 * and setter tables for state L with the static callbacks below, and adds a class-level New that
 * runs __CreateInstance. Each callback looks up the ObjectTranslator for L, takes the browser from
 * stack slot 1 and its arguments from the later slots, calls the matching member, pushes any
 * result and returns how many values it pushed. Handler properties cross as Action<string>, Style
 * as an integer, and Visible and IsKeyboardVisible as booleans. A C# exception in any callback
 * becomes a Lua error whose message holds the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Has only static members: the registration routine and the callbacks it hands to Lua, each of
    /// which takes the raw Lua state pointer.
    /// </summary>
    public class BlazePluginWebBrowserWrap
    {
        /// <summary>
        /// Builds the Lua-side view of WebBrowser for state L in two phases. Object members come
        /// first, between BeginObjectRegister and EndObjectRegister; these are what an instance's
        /// methods and properties resolve to. Class members follow, between BeginClassRegister and
        /// EndClassRegister. Each RegisterFunc call must stay inside its matching Begin/End pair,
        /// because the Begin call prepares the tables that METHOD_IDX, GETTER_IDX, SETTER_IDX and
        /// CLS_IDX address.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // There is one translator per Lua state, and it converts between C# objects and Lua
            // values. Every callback below repeats this lookup rather than caching it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Blaze.Plugin.WebBrowser);
            // The last three counts, 24, 9 and 8, equal the number of method, getter and setter
            // registrations that follow. Keep them in step when a member is added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 24, 9, 8);

            // The string is the name Lua code uses, and here each one is the C# member's own name.
            // Awake and the CallFromJs/CallOn* members are exposed like any other method, so Lua
            // can call them directly.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCustomHeader", _m_AddCustomHeader);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanGoBack", _m_CanGoBack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CanGoForward", _m_CanGoForward);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearCookies", _m_ClearCookies);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearCustomHeaders", _m_ClearCustomHeaders);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EvaluateJs", _m_EvaluateJs);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCustomHeaderValue", _m_GetCustomHeaderValue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GoBack", _m_GoBack);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GoForward", _m_GoForward);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadHTML", _m_LoadHTML);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadURL", _m_LoadURL);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnKeyboardState", _m_OnKeyboardState);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveCustomHeader", _m_RemoveCustomHeader);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMargins", _m_SetMargins);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetUserAgent", _m_SetUserAgent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallFromJs", _m_CallFromJs);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallOnError", _m_CallOnError);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallOnExit", _m_CallOnExit);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallOnLoaded", _m_CallOnLoaded);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallOnShare", _m_CallOnShare);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallOnStarted", _m_CallOnStarted);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Awake", _m_Awake);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCenterPositionWithScale", _m_SetCenterPositionWithScale);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetKeyboardVisible", _m_SetKeyboardVisible);

            // IsKeyboardVisible has a getter here but no setter below, so Lua can read it but not
            // assign it through these tables. The other eight getter names each have a setter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsKeyboardVisible", _g_get_IsKeyboardVisible);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnError", _g_get_OnError);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnExit", _g_get_OnExit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnJs", _g_get_OnJs);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnPageLoaded", _g_get_OnPageLoaded);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnPageStarted", _g_get_OnPageStarted);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnShare", _g_get_OnShare);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Style", _g_get_Style);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Visible", _g_get_Visible);

            // Each setter pairs with the getter of the same name; for example, browser.OnJs = fn
            // in Lua lands in _s_set_OnJs.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnError", _s_set_OnError);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnExit", _s_set_OnExit);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnJs", _s_set_OnJs);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnPageLoaded", _s_set_OnPageLoaded);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnPageStarted", _s_set_OnPageStarted);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnShare", _s_set_OnShare);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Style", _s_set_Style);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Visible", _s_set_Visible);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance is passed as the creator, and the 1 counts the single class
            // function, New, registered next. No static getters or setters are registered, hence
            // the two zeros.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "New", __CreateInstance);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor callback for the creator and New routes set up in __Register. It builds a
        /// browser only when exactly one value is on the Lua stack, and that value is never read.
        /// Example: a call that leaves two values on the stack skips the if, leaves the try
        /// normally and reaches the invalid-arguments error at the end.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // lua_gettop counts every value on the stack, so one extra argument makes it 2 and
                // no object is built.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Blaze.Plugin.WebBrowser gen_ret = new Blaze.Plugin.WebBrowser();
                    // Pushes the new browser to Lua; the 1 returned is the number of results Lua
                    // receives.
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                // Concatenating the exception calls its ToString(), so the Lua message carries the
                // exception type, message and C# stack trace. luaL_error raises the Lua error; its
                // int result is returned only to fit the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack count is not 1. None of the member callbacks below check
            // their argument count.
            return LuaAPI.luaL_error(L, "invalid arguments to Blaze.Plugin.WebBrowser constructor!");
        }

        /// <summary>
        /// Lua form browser:AddCustomHeader(name, value): colon syntax puts the browser in slot 1,
        /// name in slot 2 and value in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddCustomHeader(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The cast throws InvalidCastException if slot 1 holds another C# type, and a null
                // here fails at the member call. Either way the catch turns the exception into a
                // Lua error.
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // lua_tostring turns a Lua number into text, for example 42 into "42". It gives
                // null for nil or a missing argument, so AddCustomHeader can receive null.
                string name = LuaAPI.lua_tostring(L, 2);
                string value = LuaAPI.lua_tostring(L, 3);
                gen_to_be_invoked.AddCustomHeader(name, value);
                // Returning 0 means Lua gets no return value.
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Pushes one Lua boolean with the result; any arguments after slot 1 are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanGoBack(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.CanGoBack();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Has the same shape as CanGoBack: one boolean result, with extra arguments ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CanGoForward(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                bool gen_ret = gen_to_be_invoked.CanGoForward();
                LuaAPI.lua_pushboolean(L, gen_ret);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the browser and gives nothing back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearCookies(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ClearCookies();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Takes only the browser. Compare RemoveCustomHeader, which takes a single header name
        /// from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearCustomHeaders(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ClearCustomHeaders();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The JavaScript source in slot 2 is passed on as read. The callback pushes nothing, so
        /// this call hands no script result back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EvaluateJs(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string js = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.EvaluateJs(js);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The only method callback here that returns a string. The header name comes from slot 2,
        /// and GetCustomHeaderValue's result is pushed as the single Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCustomHeaderValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string name = LuaAPI.lua_tostring(L, 2);
                string gen_ret = gen_to_be_invoked.GetCustomHeaderValue(name);
                LuaAPI.lua_pushstring(L, gen_ret);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Pushes nothing; whether a back step is possible is reported separately by CanGoBack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GoBack(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GoBack();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Pushes nothing; CanGoForward is the separate query for whether a forward step is
        /// possible.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GoForward(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.GoForward();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Lua form browser:LoadHTML(html, baseUrl). Both arguments are strings, so a call with
        /// them swapped still converts without any error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadHTML(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string html = LuaAPI.lua_tostring(L, 2);
                string baseUrl = LuaAPI.lua_tostring(L, 3);
                gen_to_be_invoked.LoadHTML(html, baseUrl);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the URL as a string from slot 2; a Lua number would arrive as its text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadURL(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string url = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.LoadURL(url);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// The state is read as a string. lua_tostring converts only strings and numbers, so a Lua
        /// boolean passed here arrives as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnKeyboardState(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string state = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.OnKeyboardState(state);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Removes by the name in slot 2; a nil name reaches RemoveCustomHeader as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemoveCustomHeader(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string name = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.RemoveCustomHeader(name);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads four integers from slots 2 to 5, in the order left, top, right, bottom. For
        /// example, browser:SetMargins(0, 100, 0, 0) passes left 0, top 100, right 0 and bottom 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMargins(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                int left = LuaAPI.xlua_tointeger(L, 2);
                int top = LuaAPI.xlua_tointeger(L, 3);
                int right = LuaAPI.xlua_tointeger(L, 4);
                int bottom = LuaAPI.xlua_tointeger(L, 5);
                gen_to_be_invoked.SetMargins(left, top, right, bottom);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the user agent from slot 2 as a string and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetUserAgent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string userAgent = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetUserAgent(userAgent);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// CallFromJs and the five CallOn* callbacks below each take one string from slot 2 and
        /// push nothing. Registering them lets Lua invoke these entry points itself, with whatever
        /// effect WebBrowser gives them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallFromJs(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string message = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallFromJs(message);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the error text from slot 2 and passes it to CallOnError.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallOnError(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string error = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallOnError(error);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the URL string from slot 2 and passes it to CallOnExit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallOnExit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string url = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallOnExit(url);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the URL string from slot 2 and passes it to CallOnLoaded.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallOnLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string url = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallOnLoaded(url);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the URL string from slot 2 and passes it to CallOnShare.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallOnShare(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string url = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallOnShare(url);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Reads the URL string from slot 2 and passes it to CallOnStarted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CallOnStarted(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string url = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.CallOnStarted(url);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Calling Awake from Lua runs it as an ordinary method on the browser in slot 1; it takes
        /// no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Awake(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Awake();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Lua form browser:SetCenterPositionWithScale(center, scale). Both arguments go through
        /// the translator's UnityEngine.Vector2 conversion rather than a string or integer read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetCenterPositionWithScale(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 center;
                // The out parameter receives the converted center from slot 2; scale follows from
                // slot 3.
                translator.Get(L, 2, out center);
                UnityEngine.Vector2 scale;
                translator.Get(L, 3, out scale);
                gen_to_be_invoked.SetCenterPositionWithScale(center, scale);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Visibility is passed as a string, not a boolean. browser:SetKeyboardVisible(1) sends
        /// "1", while browser:SetKeyboardVisible(true) sends null, because lua_tostring does not
        /// convert booleans.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetKeyboardVisible(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                string visible = LuaAPI.lua_tostring(L, 2);
                gen_to_be_invoked.SetKeyboardVisible(visible);
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Getters run when Lua reads a property, with the browser in slot 1. The return 1 sits
        /// after the try, so it is reached only when the push did not throw.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsKeyboardVisible(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua boolean, matching how Visible is read.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsKeyboardVisible);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the Action&lt;string&gt; currently held in OnError. Lua can read back what a
        /// setter stored or what C# code assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnError(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnError);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the OnExit delegate currently held, in the same way as _g_get_OnError.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnExit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnExit);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the OnJs delegate currently held, in the same way as _g_get_OnError.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnJs(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnJs);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the OnPageLoaded delegate currently held.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnPageLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnPageLoaded);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the OnPageStarted delegate currently held.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnPageStarted(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnPageStarted);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the OnShare delegate currently held.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_OnShare(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.OnShare);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Style crosses as a Lua integer in both directions; see _s_set_Style for the write side.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Style(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Style);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Visible is pushed as a Lua boolean; its setter reads it with Lua truthiness rules.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Visible(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Visible);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Setters receive the browser in slot 1 and the assigned value in slot 2.
        /// GetDelegate&lt;Action&lt;string&gt;&gt; adapts the Lua function found there into an
        /// Action&lt;string&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnError(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Plain assignment replaces any handler already stored rather than adding to it.
                gen_to_be_invoked.OnError = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // An assignment pushes nothing back, so the count is 0.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnExit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Replaces the stored OnExit handler with the function adapted from slot 2.
                gen_to_be_invoked.OnExit = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnJs(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Replaces the stored OnJs handler with the function adapted from slot 2.
                gen_to_be_invoked.OnJs = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnPageLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Replaces the stored OnPageLoaded handler with the function adapted from slot 2.
                gen_to_be_invoked.OnPageLoaded = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnPageStarted(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Replaces the stored OnPageStarted handler with the function adapted from slot 2.
                gen_to_be_invoked.OnPageStarted = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_OnShare(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Replaces the stored OnShare handler with the function adapted from slot 2.
                gen_to_be_invoked.OnShare = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Style(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with xlua_tointeger, the same integer conversion SetMargins uses.
                gen_to_be_invoked.Style = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Visible(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Blaze.Plugin.WebBrowser gen_to_be_invoked = (Blaze.Plugin.WebBrowser)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. So
                // browser.Visible = 0 or browser.Visible = "" sets Visible to true.
                gen_to_be_invoked.Visible = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
