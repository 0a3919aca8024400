// Stand-in for the device's Java plug-in classes behind AndroidJavaClass. Plain: a static calls to
// "class.method" answers from the Device table, where the host, a test or the stand-in itself puts
// handlers; any other call is logged and answers the type's default.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Device
    {
        public static readonly Dictionary<string, Func<object[], object>> Calls = new Dictionary<string, Func<object[], object>>();

        internal static object Call(string className, string methodName, object[] args, Type returnType)
        {
            if (Calls.TryGetValue(className + "." + methodName, out var handler)) return handler(args);
            Debug.Log("AndroidJavaClass " + className + "." + methodName + " has no answer here");
            return returnType != null && returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
        }
    }

    public partial class AndroidJavaClass : IDisposable
    {
        private readonly string mClassName;

        public AndroidJavaClass(string className)
        {
            mClassName = className;
        }

        /// <summary>Holds no Java reference here, so there is nothing to release.</summary>
        public void Dispose()
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Device.Call(mClassName, methodName, args, null);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Device.Call(mClassName, methodName, args, typeof(T));
        }
    }
}
