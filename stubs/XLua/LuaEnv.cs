// Stands in for the Lua environment side of the Lua binding runtime that the project's Lua modules
// and UnityEventHelper use: LuaEnv (a KeraLua Lua 5.4 state with the global table CS and custom
// loaders for require), LuaTable, LuaFunction and LuaException. Every call into Lua is protected:
// a Lua error comes back to C# as a LuaException.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        /// <summary>Gets the bytes of the module named by filepath (for require "a.b": "a.b"),
        /// or null; it may rewrite filepath to the file it read, which names the chunk.</summary>
        public delegate byte[] CustomLoader(ref string filepath);

        internal KLua mLua;
        internal readonly IntPtr L;
        internal readonly ObjectTranslator translator;
        internal readonly List<CustomLoader> mLoaders = new List<CustomLoader>();
        internal readonly ConcurrentQueue<int> mReleased = new ConcurrentQueue<int>();

        public LuaEnv()
        {
            mLua = new KLua(true) { Encoding = Encoding.UTF8 };
            L = mLua.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);
            translator.Init(mLua);
            mLua.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.Globals);
            Global = new LuaTable(mLua.Ref(LuaRegistry.Index), this);
        }

        public LuaTable Global { get; }

        public void AddLoader(CustomLoader loader)
        {
            mLoaders.Add(loader);
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            while (mReleased.TryDequeue(out int reference))
            {
                mLua.Unref(LuaRegistry.Index, reference);
            }
            int top = mLua.GetTop();
            if (mLua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK)
            {
                throw Error(top);
            }
            return Call(top, 0, null);
        }

        public void Dispose()
        {
            if (mLua == null) return;
            mLua.Dispose();
            ObjectTranslatorPool.Instance.Remove(L);
            mLua = null;
        }

        /// <summary>Calls the function pushed above top with nargs arguments; the first result is
        /// read as firstType when given.</summary>
        internal object[] Call(int top, int nargs, Type firstType)
        {
            if (mLua.PCall(nargs, -1, 0) != LuaStatus.OK)
            {
                throw Error(top);
            }
            var results = new object[mLua.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = translator.GetObject(L, top + 1 + i, i == 0 && firstType != null ? firstType : typeof(object));
            }
            mLua.SetTop(top);
            return results;
        }

        LuaException Error(int top)
        {
            var e = new LuaException(LuaDLL.Lua.lua_tostring(L, -1) ?? "error object is not a string");
            mLua.SetTop(top);
            return e;
        }
    }

    public abstract class LuaBase
    {
        internal readonly int mRef;
        internal readonly LuaEnv mEnv;

        internal LuaBase(int reference, LuaEnv env)
        {
            mRef = reference;
            mEnv = env;
        }

        ~LuaBase()
        {
            mEnv.mReleased.Enqueue(mRef);
        }

        internal void Push(IntPtr L)
        {
            KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, mRef);
        }

        /// <summary>Calls the runtime's Lua helper name(this, args...) under protection.</summary>
        internal object[] CallHelper(string name, Type firstType, params object[] args)
        {
            var lua = mEnv.mLua;
            int top = lua.GetTop();
            mEnv.translator.PushHelper(lua, name);
            Push(mEnv.L);
            foreach (var arg in args)
            {
                mEnv.translator.Push(mEnv.L, arg);
            }
            return mEnv.Call(top, args.Length + 1, firstType);
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public T Get<T>(string key)
        {
            var results = CallHelper("get", typeof(T), key);
            return (T)results[0];
        }

        public T GetInPath<T>(string path)
        {
            var table = this;
            var keys = path.Split('.');
            for (int i = 0; i < keys.Length - 1; i++)
            {
                table = table.Get<object>(keys[i]) as LuaTable;
                if (table == null) return default(T);
            }
            return table.Get<T>(keys[keys.Length - 1]);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            CallHelper("set", null, key, value);
        }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public void Action<T>(T a)
        {
            Call(a);
        }

        public object[] Call(params object[] args)
        {
            return CallHelper("call", null, args);
        }

        /// <summary>The body of a delegate made from this function: one result read as type.</summary>
        internal object Invoke(object[] args, Type type)
        {
            if (type == typeof(void))
            {
                Call(args);
                return null;
            }
            var results = CallHelper("call", type, args);
            return results.Length > 0 ? results[0] : type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
