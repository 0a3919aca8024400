using System;
using System.IO;
using XLua;

namespace Blaze.Framework
{
    /// <summary>
    /// A Lua environment whose require reads plain script files under PathUtility.LuaRootPath:
    /// require "a.b" loads "&lt;LuaRootPath&gt;/a/b.lua".
    /// </summary>
    public class XLuaModule : ILuaModule
    {
        public event Action Reloading;

        public LuaEnv Env { get; private set; }

        public object[] DoString(string script)
        {
            return Env.DoString(script);
        }

        public void Initialize()
        {
            Env = CreateEnv(PathUtility.LuaRootPath);
        }

        public void Reload()
        {
            if (Reloading != null) Reloading();
            Env.Dispose();
            Initialize();
        }

        public LuaTable Require(string path)
        {
            return (LuaTable)Env.DoString(string.Format("return require '{0}'", path))[0];
        }

        /// <summary>
        /// Creates an environment that loads the modules it requires from files under root.
        /// </summary>
        public static LuaEnv CreateEnv(string root)
        {
            var env = new LuaEnv();
            env.AddLoader((ref string filepath) =>
            {
                var file = string.Format("{0}/{1}.lua", root, filepath.Replace('.', '/'));
                if (!File.Exists(file)) return null;
                filepath = file;
                return File.ReadAllBytes(file);
            });
            return env;
        }
    }
}
