// Stands in for the native Lua API layer that the generated Lua bindings (src/XLua/CSObjectWrap)
// call as LuaDLL.Lua.x / LuaAPI.x. Each call is handed to KeraLua's Lua 5.4 through
// KeraLua.Lua.FromIntPtr(L), so it works for the main state and for coroutine threads alike.
// Strings cross as UTF-8 bytes.
//
// luaL_error does not long-jump (that is unsafe through managed frames): it records the message on
// the state's translator and returns 0; the dispatcher that called the C# function then hands Lua
// an error marker that a small Lua wrapper turns into a real error() (see ObjectTranslator).
using System;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL, LUA_TBOOLEAN, LUA_TNUMBER = 3, LUA_TSTRING, LUA_TTABLE, LUA_TFUNCTION,
        LUA_TUSERDATA
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        static KLua S(IntPtr L) => KLua.FromIntPtr(L);

        public static int lua_gettop(IntPtr L) => S(L).GetTop();

        public static LuaTypes lua_type(IntPtr L, int index) => (LuaTypes)(int)S(L).Type(index);

        public static bool lua_isnil(IntPtr L, int index) => S(L).IsNil(index);

        public static void lua_pushboolean(IntPtr L, bool value) => S(L).PushBoolean(value);

        public static void lua_pushnumber(IntPtr L, double value) => S(L).PushNumber(value);

        public static void lua_pushstring(IntPtr L, string value) =>
            lua_pushstring(L, value == null ? null : Encoding.UTF8.GetBytes(value));

        public static void lua_pushstring(IntPtr L, byte[] value)
        {
            if (value == null) S(L).PushNil();
            else S(L).PushBuffer(value);
        }

        public static bool lua_toboolean(IntPtr L, int index) => S(L).ToBoolean(index);

        public static double lua_tonumber(IntPtr L, int index) => S(L).ToNumber(index);

        public static string lua_tostring(IntPtr L, int index)
        {
            byte[] bytes = lua_tobytes(L, index);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static byte[] lua_tobytes(IntPtr L, int index) => S(L).ToBuffer(index, false);

        public static long lua_toint64(IntPtr L, int index)
        {
            var s = S(L);
            return s.IsInteger(index) ? s.ToInteger(index) : (long)s.ToNumber(index);
        }

        public static ulong lua_touint64(IntPtr L, int index)
        {
            var s = S(L);
            return s.IsInteger(index) ? (ulong)s.ToInteger(index) : (ulong)s.ToNumber(index);
        }

        public static int xlua_tointeger(IntPtr L, int index) => (int)lua_toint64(L, index);

        public static uint xlua_touint(IntPtr L, int index) => (uint)lua_toint64(L, index);

        public static void xlua_pushinteger(IntPtr L, int value) => S(L).PushInteger(value);

        public static void xlua_pushuint(IntPtr L, uint value) => S(L).PushInteger(value);

        public static bool xlua_is_eq_str(IntPtr L, int index, string str) =>
            S(L).Type(index) == LuaType.String && lua_tostring(L, index) == str;

        public static int luaL_error(IntPtr L, string message)
        {
            ObjectTranslatorPool.Instance.Find(L).mError = message;
            return 0;
        }
    }
}
