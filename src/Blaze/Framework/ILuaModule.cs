using System;
using XLua;

namespace Blaze.Framework
{
    /// <summary>
    /// The Lua environment the app runs its scripts in.
    /// </summary>
    public interface ILuaModule
    {
        event Action Reloading;

        object[] DoString(string script);

        void Initialize();

        void Reload();

        LuaTable Require(string path);
    }
}
