using System;
using Blaze.Framework;
using XLua;

namespace Fenralia.Hall
{
    /// <summary>
    /// The Lua environment of one game, apart from the hall's: its scripts come from the game's
    /// folder under PathUtility.LuaRootPath.
    /// </summary>
    public class GameLuaModule : IDisposable
    {
        public GameLuaModule(string name)
        {
            Name = name;
            Env = XLuaModule.CreateEnv(string.Format("{0}/{1}", PathUtility.LuaRootPath, name));
        }

        public event EventHandler Disposed;

        public LuaEnv Env { get; private set; }

        public string Name { get; private set; }

        public void Dispose()
        {
            Env.Dispose();
            if (Disposed != null) Disposed(this, EventArgs.Empty);
        }
    }
}
