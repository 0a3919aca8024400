// Stands in for the object translator of the Lua binding runtime that the generated Lua bindings
// (src/XLua/CSObjectWrap) call: ObjectTranslatorPool, ObjectTranslator and Utils, on KeraLua.
//
// Registration hook: ObjectTranslator.Wraps maps a C# type to its generated wrap's __Register.
// The project side fills it, one line per wrap:
//     ObjectTranslator.Wraps[typeof(InOutStream.InStream)] = InOutStreamInStreamWrap.__Register;
// (e.g. from a module initializer: a script naming a type runs the initializer of the type's
// module first). Each translator calls a wrap's __Register the first time its Lua state needs that
// type: when a script names it (CS.Namespace.Type) or when an object of it (or of a subtype) is
// pushed.
//
// C# objects live in Lua as 4-byte userdata holding an id into the translator's object table; the
// metatable of a type joins the method/getter/setter tables of the wraps of the type and of its
// base types, and anything else (and every member of a type with no wrap) is reached through
// reflection. C# functions are pushed as closures of one dispatcher over an index into
// mFunctions (so no delegate handed to native code can be collected); a Lua wrapper around each
// turns the error marker left by luaL_error, or by an escaping C# exception, into error().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using XLua.LuaDLL;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> mTranslators = new Dictionary<IntPtr, ObjectTranslator>();

        public ObjectTranslator Find(IntPtr L)
        {
            lock (mTranslators)
            {
                if (mTranslators.TryGetValue(L, out var translator)) return translator;
                mTranslators.TryGetValue(KLua.FromIntPtr(L).MainThread.Handle, out translator);
                return translator;
            }
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (mTranslators) mTranslators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            lock (mTranslators) mTranslators.Remove(L);
        }
    }

    public class ObjectTranslator
    {
        /// <summary>The project's generated wraps: type to its __Register.</summary>
        public static readonly Dictionary<Type, Action<IntPtr>> Wraps = new Dictionary<Type, Action<IntPtr>>();

        const LuaRegistry R = LuaRegistry.Index;

        const string Prelude = @"
local E, raw = ...
local select, error, pairs, setmetatable, rawset, type = select, error, pairs, setmetatable, rawset, type
local function chk(...)
    if (...) == E then error(select(2, ...), 2) end
    return ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local index, newindex, sindex, snewindex = wrap(raw.index), wrap(raw.newindex), wrap(raw.sindex), wrap(raw.snewindex)
local invoke, ctor, findtype, cload = wrap(raw.invoke), wrap(raw.ctor), wrap(raw.findtype), wrap(raw.load)
local gc, tostr, eq = raw.gc, wrap(raw.tostring), wrap(raw.eq)
local api = { wrap = wrap }
function api.mkmeta(...)
    local parts, methods, getters, setters = { ... }, {}, {}, {}
    for i = 1, #parts, 3 do
        for k, v in pairs(parts[i]) do methods[k] = v end
        for k, v in pairs(parts[i + 1]) do getters[k] = v end
        for k, v in pairs(parts[i + 2]) do setters[k] = v end
    end
    return { __cs = true, __gc = gc, __tostring = tostr, __eq = eq,
        __index = function(o, k)
            local m = methods[k]
            if m ~= nil then return m end
            local g = getters[k]
            if g ~= nil then return g(o) end
            local v, c = index(o, k)
            if c then methods[k] = v end
            return v
        end,
        __newindex = function(o, k, v)
            local s = setters[k]
            if s ~= nil then s(o, v) else newindex(o, k, v) end
        end }
end
function api.mkcls(cls, getters, setters, T, creator)
    return setmetatable(cls, {
        __call = creator or function(_, ...) return ctor(T, ...) end,
        __index = function(t, k)
            local g = getters[k]
            if g ~= nil then return g() end
            local v, c = sindex(T, k)
            if c then rawset(t, k, v) end
            return v
        end,
        __newindex = function(t, k, v)
            local s = setters[k]
            if s ~= nil then s(v) else snewindex(T, k, v) end
        end })
end
function api.mkfn(group) return function(...) return invoke(group, ...) end end
function api.get(t, k) return t[k] end
function api.set(t, k, v) t[k] = v end
function api.call(f, ...) return f(...) end
local function ns(path)
    return setmetatable({}, { __index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and path .. '.' .. k or k
        local v = findtype(full) or ns(full)
        rawset(t, k, v)
        return v
    end })
end
CS = ns(nil)
table.insert(package.searchers, 2, function(name)
    local f, path = cload(name)
    if f then return f, path end
    return ""\n\tno custom loader for '"" .. name .. ""'""
end)
return api
";

        static readonly KeraLua.LuaFunction sDispatch = Dispatch;
        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> sDelegateFactories = new Dictionary<Type, Func<LuaFunction, Delegate>>();

        internal string mError;
        internal lua_CSFunction mCreator;
        readonly LuaEnv mEnv;
        readonly List<lua_CSFunction> mFunctions = new List<lua_CSFunction>();
        readonly Dictionary<int, object> mObjects = new Dictionary<int, object>();
        readonly Dictionary<object, int> mObjectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> mMetas = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> mClasses = new Dictionary<Type, int>();
        readonly Dictionary<Type, int[]> mWrapTables = new Dictionary<Type, int[]>();
        readonly HashSet<Type> mRegistered = new HashSet<Type>();
        readonly Dictionary<(IntPtr, Type), WeakReference<Delegate>> mDelegates = new Dictionary<(IntPtr, Type), WeakReference<Delegate>>();
        int mNextId, mErrorRef, mHelpersRef, mCacheRef;

        internal ObjectTranslator(LuaEnv env)
        {
            mEnv = env;
        }

        internal void Init(KLua lua)
        {
            lua.NewTable();
            mErrorRef = lua.Ref(R);
            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            mCacheRef = lua.Ref(R);
            lua.LoadBuffer(Encoding.UTF8.GetBytes(Prelude), "=runtime");
            lua.RawGetInteger(R, mErrorRef);
            lua.NewTable();
            var raw = new (string, lua_CSFunction)[]
            {
                ("index", l => Member(l, FastGetCSObj(l, 1)?.GetType(), FastGetCSObj(l, 1), false)),
                ("newindex", l => SetMember(l, FastGetCSObj(l, 1)?.GetType(), FastGetCSObj(l, 1))),
                ("sindex", l => Member(l, (Type)FastGetCSObj(l, 1), null, true)),
                ("snewindex", l => SetMember(l, (Type)FastGetCSObj(l, 1), null)),
                ("invoke", Invoke), ("ctor", Construct), ("findtype", FindType), ("load", Load),
                ("gc", Collect), ("tostring", l => { Push(l, FastGetCSObj(l, 1)?.ToString()); return 1; }),
                ("eq", l => { Push(l, Equals(FastGetCSObj(l, 1), FastGetCSObj(l, 2))); return 1; }),
            };
            foreach (var (name, function) in raw)
            {
                PushRaw(lua, function);
                lua.SetField(-2, name);
            }
            if (lua.PCall(2, 1, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1));
            mHelpersRef = lua.Ref(R);
        }

        public void Push(IntPtr L, object o)
        {
            var lua = KLua.FromIntPtr(L);
            switch (o)
            {
                case null: lua.PushNil(); return;
                case bool b: lua.PushBoolean(b); return;
                case string s: LuaDLL.Lua.lua_pushstring(L, s); return;
                case byte[] bytes: lua.PushBuffer(bytes); return;
                // This stub pushes decimal as a Lua number, so it keeps only a double's precision;
                // xLua keeps decimal as a value-type userdata.
                case float or double or decimal: lua.PushNumber(Convert.ToDouble(o)); return;
                case ulong u: lua.PushInteger((long)u); return;
                case LuaBase lb: lb.Push(L); return;
                case Enum: break;
                case IConvertible when o.GetType().IsPrimitive: lua.PushInteger(Convert.ToInt64(o)); return;
            }
            bool shared = !o.GetType().IsValueType;
            if (shared && mObjectIds.TryGetValue(o, out int id))
            {
                lua.RawGetInteger(R, mCacheRef);
                if (lua.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(2);
            }
            int meta = MetaRef(L, o.GetType());
            id = ++mNextId;
            mObjects[id] = o;
            Marshal.WriteInt32(lua.NewUserData(4), id);
            lua.RawGetInteger(R, meta);
            lua.SetMetaTable(-2);
            if (!shared) return;
            mObjectIds[o] = id;
            lua.RawGetInteger(R, mCacheRef);
            lua.PushCopy(-2);
            lua.RawSetInteger(-2, id);
            lua.Pop(1);
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            int id = ObjectId(KLua.FromIntPtr(L), index);
            return id != 0 && mObjects.TryGetValue(id, out var o) ? o : null;
        }

        public void Get<T>(IntPtr L, int index, out T value)
        {
            value = (T)GetObject(L, index, typeof(T));
        }

        public void Update(IntPtr L, int index, object obj)
        {
            int id = ObjectId(KLua.FromIntPtr(L), index);
            if (id != 0) mObjects[id] = obj;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return (T)(object)GetDelegate(L, index, typeof(T));
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            var lua = KLua.FromIntPtr(L);
            index = lua.AbsIndex(index);
            var u = Nullable.GetUnderlyingType(type) ?? type;
            switch (lua.Type(index))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(index);
                case LuaType.Number:
                    object n = lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
                    if (u == typeof(object)) return n;
                    return u.IsEnum ? Enum.ToObject(u, Convert.ToInt64(n)) : Convert.ChangeType(n, u);
                case LuaType.String:
                    return u == typeof(byte[]) ? LuaDLL.Lua.lua_tobytes(L, index) : LuaDLL.Lua.lua_tostring(L, index);
                case LuaType.UserData:
                    return FastGetCSObj(L, index);
                case LuaType.Table:
                    return ToCollection(L, index, u);
                case LuaType.Function:
                    if (typeof(Delegate).IsAssignableFrom(u)) return GetDelegate(L, index, u);
                    return u.IsAssignableFrom(typeof(LuaFunction)) ? new LuaFunction(Ref(lua, index), mEnv) : null;
                default:
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }

        bool Assignable(IntPtr L, int index, Type type)
        {
            var u = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaDLL.Lua.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return !type.IsValueType || u != type;
                case LuaTypes.LUA_TBOOLEAN:
                    return u == typeof(bool) || u == typeof(object);
                case LuaTypes.LUA_TNUMBER:
                    return (u.IsPrimitive && u != typeof(bool)) || u.IsEnum || u == typeof(object) || u == typeof(decimal);
                case LuaTypes.LUA_TSTRING:
                    return u == typeof(string) || u == typeof(byte[]) || u == typeof(object);
                case LuaTypes.LUA_TUSERDATA:
                    return u.IsInstanceOfType(FastGetCSObj(L, index));
                case LuaTypes.LUA_TTABLE:
                    return u.IsArray || IsList(u) || u.IsAssignableFrom(typeof(LuaTable));
                case LuaTypes.LUA_TFUNCTION:
                    return typeof(Delegate).IsAssignableFrom(u) || u.IsAssignableFrom(typeof(LuaFunction));
                default:
                    return false;
            }
        }

        static bool IsList(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);

        object ToCollection(IntPtr L, int index, Type type)
        {
            var lua = KLua.FromIntPtr(L);
            if (!type.IsArray && !IsList(type))
            {
                return type.IsAssignableFrom(typeof(LuaTable)) ? new LuaTable(Ref(lua, index), mEnv) : null;
            }
            var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            for (int i = 1, n = lua.RawLen(index); i <= n; i++)
            {
                lua.RawGetInteger(index, i);
                items.Add(GetObject(L, -1, element));
                lua.Pop(1);
            }
            if (!type.IsArray) return items;
            var array = Array.CreateInstance(element, items.Count);
            items.CopyTo(array, 0);
            return array;
        }

        static int Ref(KLua lua, int index)
        {
            lua.PushCopy(index);
            return lua.Ref(R);
        }

        Delegate GetDelegate(IntPtr L, int index, Type type)
        {
            var lua = KLua.FromIntPtr(L);
            if (lua.Type(index) == LuaType.UserData) return FastGetCSObj(L, index) as Delegate;
            if (lua.Type(index) != LuaType.Function) return null;
            var key = (lua.ToPointer(index), type);
            if (mDelegates.TryGetValue(key, out var weak) && weak.TryGetTarget(out var cached)) return cached;
            Func<LuaFunction, Delegate> factory;
            lock (sDelegateFactories)
            {
                if (!sDelegateFactories.TryGetValue(type, out factory))
                {
                    sDelegateFactories[type] = factory = MakeDelegateFactory(type);
                }
            }
            var made = factory(new LuaFunction(Ref(lua, index), mEnv));
            mDelegates[key] = new WeakReference<Delegate>(made);
            return made;
        }

        /// <summary>Builds function => (a, b, ...) => (Ret)function.Invoke(new object[] { a, b, ... }, typeof(Ret)).</summary>
        static Func<LuaFunction, Delegate> MakeDelegateFactory(Type type)
        {
            var invoke = type.GetMethod("Invoke");
            var function = Expression.Parameter(typeof(LuaFunction));
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Expression body = Expression.Call(function, typeof(LuaFunction).GetMethod("Invoke", BindingFlags.NonPublic | BindingFlags.Instance),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            if (invoke.ReturnType != typeof(void)) body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Lambda(type, body, parameters), function).Compile();
        }

        int ObjectId(KLua lua, int index)
        {
            if (lua.Type(index) != LuaType.UserData || !lua.GetMetaTable(index)) return 0;
            lua.PushString("__cs");
            bool ours = lua.RawGet(-2) == LuaType.Boolean;
            lua.Pop(2);
            return ours ? Marshal.ReadInt32(lua.ToUserData(index)) : 0;
        }

        int Collect(IntPtr L)
        {
            int id = ObjectId(KLua.FromIntPtr(L), 1);
            if (mObjects.Remove(id, out var o) && mObjectIds.TryGetValue(o, out int current) && current == id)
            {
                mObjectIds.Remove(o);
            }
            return 0;
        }

        internal void PushHelper(KLua lua, string name)
        {
            lua.RawGetInteger(R, mHelpersRef);
            lua.GetField(-1, name);
            lua.Remove(-2);
        }

        void PushRaw(KLua lua, lua_CSFunction function)
        {
            lua.PushInteger(mFunctions.Count);
            mFunctions.Add(function);
            lua.PushCClosure(sDispatch, 1);
        }

        internal void PushFunction(IntPtr L, lua_CSFunction function)
        {
            var lua = KLua.FromIntPtr(L);
            PushHelper(lua, "wrap");
            PushRaw(lua, function);
            lua.PCall(1, 1, 0);
        }

        static int Dispatch(IntPtr L)
        {
            var lua = KLua.FromIntPtr(L);
            var translator = ObjectTranslatorPool.Instance.Find(L);
            var function = translator.mFunctions[(int)lua.ToInteger(KLua.UpValueIndex(1))];
            translator.mError = null;
            int results;
            try
            {
                results = function(L);
            }
            catch (Exception e)
            {
                translator.mError = "c# exception:" + e;
                results = 0;
            }
            if (translator.mError == null) return results;
            lua.RawGetInteger(R, translator.mErrorRef);
            LuaDLL.Lua.lua_pushstring(L, translator.mError);
            translator.mError = null;
            return 2;
        }

        void EnsureWrap(IntPtr L, Type type)
        {
            if (Wraps.TryGetValue(type, out var register) && mRegistered.Add(type)) register(L);
        }

        internal void SetWrapTables(Type type, int[] tables)
        {
            mWrapTables[type] = tables;
        }

        int MetaRef(IntPtr L, Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
            {
                chain.Insert(0, t);
                EnsureWrap(L, t);
            }
            if (mMetas.TryGetValue(type, out int meta)) return meta;
            var lua = KLua.FromIntPtr(L);
            int top = lua.GetTop();
            PushHelper(lua, "mkmeta");
            foreach (var t in chain)
            {
                if (!mWrapTables.TryGetValue(t, out var tables)) continue;
                foreach (int table in tables) lua.RawGetInteger(R, table);
            }
            lua.PCall(lua.GetTop() - top - 1, 1, 0);
            return mMetas[type] = lua.Ref(R);
        }

        /// <summary>Turns the four tables on top (class, its metatable, static getters, static setters)
        /// into the class table of type and pops them.</summary>
        internal void MakeClass(IntPtr L, Type type, lua_CSFunction creator)
        {
            var lua = KLua.FromIntPtr(L);
            int top = lua.GetTop();
            PushHelper(lua, "mkcls");
            lua.PushCopy(top - 3);
            lua.PushCopy(top - 1);
            lua.PushCopy(top);
            Push(L, type);
            if (creator == null) lua.PushNil();
            else PushFunction(L, creator);
            lua.PCall(5, 1, 0);
            mClasses[type] = lua.Ref(R);
            lua.SetTop(top - 4);
        }

        void PushClass(IntPtr L, Type type)
        {
            var lua = KLua.FromIntPtr(L);
            EnsureWrap(L, type);
            if (!mClasses.ContainsKey(type))
            {
                for (int i = 0; i < 4; i++) lua.NewTable();
                MakeClass(L, type, null);
            }
            lua.RawGetInteger(R, mClasses[type]);
        }

        int FindType(IntPtr L)
        {
            string name = LuaDLL.Lua.lua_tostring(L, 1);
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (type == null) return 0;
            RuntimeHelpers.RunModuleConstructor(type.Module.ModuleHandle);
            PushClass(L, type);
            return 1;
        }

        int Load(IntPtr L)
        {
            var lua = KLua.FromIntPtr(L);
            foreach (var loader in mEnv.mLoaders)
            {
                string path = LuaDLL.Lua.lua_tostring(L, 1);
                var bytes = loader(ref path);
                if (bytes == null) continue;
                if (lua.LoadBuffer(bytes, "@" + path) != LuaStatus.OK) return LuaDLL.Lua.luaL_error(L, LuaDLL.Lua.lua_tostring(L, -1));
                LuaDLL.Lua.lua_pushstring(L, path);
                return 2;
            }
            return 0;
        }

        static T Declared<T>(Type type, Func<Type, T> find) where T : class
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var member = find(t);
                if (member != null) return member;
            }
            return null;
        }

        static BindingFlags Flags(bool isStatic) =>
            BindingFlags.Public | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);

        /// <summary>Reflection read of member (slot 2) of target, or of type's statics; a method
        /// group or nested type comes with true so the Lua side caches it.</summary>
        int Member(IntPtr L, Type type, object target, bool isStatic)
        {
            string name = LuaDLL.Lua.lua_tostring(L, 2);
            if (type == null || name == null) return 0;
            var flags = Flags(isStatic);
            var property = Declared(type, t => t.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.CanRead && p.GetIndexParameters().Length == 0));
            if (property != null)
            {
                Push(L, property.GetValue(target));
                return 1;
            }
            var field = Declared(type, t => t.GetField(name, flags));
            if (field != null)
            {
                Push(L, field.GetValue(target));
                return 1;
            }
            var methods = type.GetMethods((flags & ~BindingFlags.DeclaredOnly) | BindingFlags.FlattenHierarchy)
                .Where(m => m.Name == name && !m.ContainsGenericParameters).ToArray<MethodBase>();
            var nested = isStatic ? type.GetNestedType(name, BindingFlags.Public) : null;
            if (methods.Length > 0)
            {
                var lua = KLua.FromIntPtr(L);
                PushHelper(lua, "mkfn");
                Push(L, new MethodGroup { Name = type.FullName + "." + name, Methods = methods, IsStatic = isStatic });
                lua.PCall(1, 1, 0);
            }
            else if (nested != null) PushClass(L, nested);
            else return 0;
            LuaDLL.Lua.lua_pushboolean(L, true);
            return 2;
        }

        int SetMember(IntPtr L, Type type, object target)
        {
            string name = LuaDLL.Lua.lua_tostring(L, 2);
            var flags = Flags(target == null);
            var property = type == null ? null : Declared(type, t => t.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.CanWrite && p.GetIndexParameters().Length == 0));
            var field = type == null ? null : Declared(type, t => t.GetField(name, flags));
            if (property != null) property.SetValue(target, GetObject(L, 3, property.PropertyType));
            else if (field != null && !field.IsInitOnly && !field.IsLiteral) field.SetValue(target, GetObject(L, 3, field.FieldType));
            else return LuaDLL.Lua.luaL_error(L, "no writable member " + name + " on " + type);
            return 0;
        }

        sealed class MethodGroup
        {
            public string Name;
            public MethodBase[] Methods;
            public bool IsStatic;
        }

        int Invoke(IntPtr L)
        {
            var group = (MethodGroup)FastGetCSObj(L, 1);
            object target = group.IsStatic ? null : FastGetCSObj(L, 2);
            if (!group.IsStatic && target == null) return LuaDLL.Lua.luaL_error(L, group.Name + " needs an object: call it with ':'");
            return Call(L, group.Methods, group.Name, target, group.IsStatic ? 2 : 3);
        }

        int Construct(IntPtr L)
        {
            var type = (Type)FastGetCSObj(L, 1);
            if (type.IsValueType && LuaDLL.Lua.lua_gettop(L) == 1)
            {
                Push(L, Activator.CreateInstance(type));
                return 1;
            }
            return Call(L, type.GetConstructors(), type.FullName + " constructor", null, 2);
        }

        /// <summary>Calls the first overload whose parameters take the Lua arguments from slot first on.</summary>
        int Call(IntPtr L, MethodBase[] methods, string name, object target, int first)
        {
            int count = LuaDLL.Lua.lua_gettop(L) - first + 1;
            foreach (var method in methods)
            {
                var parameters = method.GetParameters();
                // A params array takes every argument from its slot on.
                var rest = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute)) ? parameters.Length - 1 : -1;
                if (count > parameters.Length && rest < 0) continue;
                bool fits = true;
                for (int i = rest; rest >= 0 && i < count && fits; i++)
                {
                    fits = Assignable(L, first + i, parameters[rest].ParameterType.GetElementType());
                }
                for (int i = 0; i < parameters.Length && i != rest && fits; i++)
                {
                    fits = i < count ? Assignable(L, first + i, parameters[i].ParameterType) : parameters[i].IsOptional;
                }
                if (!fits) continue;
                var args = new object[parameters.Length];
                for (int i = 0; i < args.Length && i != rest; i++)
                {
                    args[i] = i < count ? GetObject(L, first + i, parameters[i].ParameterType) : parameters[i].DefaultValue;
                }
                if (rest >= 0)
                {
                    var elementType = parameters[rest].ParameterType.GetElementType();
                    var array = Array.CreateInstance(elementType, Math.Max(0, count - rest));
                    for (int i = 0; i < array.Length; i++) array.SetValue(GetObject(L, first + rest + i, elementType), i);
                    args[rest] = array;
                }
                object result;
                try
                {
                    result = method is ConstructorInfo constructor ? constructor.Invoke(args) : method.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    return LuaDLL.Lua.luaL_error(L, "c# exception:" + e.InnerException);
                }
                if (method is MethodInfo info && info.ReturnType == typeof(void)) return 0;
                Push(L, result);
                return 1;
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + name + "!");
        }
    }

    public static class Utils
    {
        public const int CLS_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        /// <summary>Pushes the object-side tables: meta, methods, getters, setters.</summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            var lua = KLua.FromIntPtr(L);
            lua.CreateTable(0, meta_count);
            lua.CreateTable(0, method_count);
            lua.CreateTable(0, getter_count);
            lua.CreateTable(0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            // Unlike xLua, this stub ignores csIndexer, csNewIndexer, arrayIndexer,
            // arrayNewIndexer and base_type, and it pops the meta table unused. Metamethods a wrap
            // puts there, such as operators, never reach Lua. Integer keys on a C# array fall
            // through to reflection and give nil, not an element. Base types are still joined,
            // because MetaRef walks Type.BaseType.
            var lua = KLua.FromIntPtr(L);
            int setters = lua.Ref(LuaRegistry.Index);
            int getters = lua.Ref(LuaRegistry.Index);
            int methods = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);
            translator.SetWrapTables(type, new[] { methods, getters, setters });
        }

        /// <summary>Pushes the class-side tables: class, its metatable, static getters, static setters.</summary>
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            var lua = KLua.FromIntPtr(L);
            lua.CreateTable(0, class_field_count);
            lua.NewTable();
            lua.CreateTable(0, static_getter_count);
            lua.CreateTable(0, static_setter_count);
            // xLua sets the creator as __call here; this stub holds it on the translator until
            // EndClassRegister, so one class registration must end before another begins on the
            // same state.
            ObjectTranslatorPool.Instance.Find(L).mCreator = creator;
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.MakeClass(L, type, translator.mCreator);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            var lua = KLua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            LuaDLL.Lua.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(L, func);
            lua.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            var lua = KLua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            LuaDLL.Lua.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            lua.RawSet(idx);
        }
    }
}
