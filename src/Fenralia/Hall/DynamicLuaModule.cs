/*
 * Adapts two Lua environments to the framework's Lua module interface: a hall environment created
 * once by Initialize, to which script running, reloading, requiring and the Reloading event are
 * forwarded, and at most one game environment at a time. The two sides communicate by passing JSON
 * strings to named global Lua functions in the other environment.
 */
using System;
using Blaze.Framework;
using Blaze.Framework.Logging;
using XLua;

namespace Fenralia.Hall
{
    public class DynamicLuaModule : ILuaModule
    {
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(DynamicLuaModule));

        public DynamicLuaModule()
        {
        }

        public event Action Reloading
        {
            add { Hall.Reloading += value; }

            remove { Hall.Reloading -= value; }
        }

        public GameLuaModule Game
        {
            get; private set;
        }

        public XLuaModule Hall
        {
            get; private set;
        }

        public object[] DoString(string script)
        {
            return Hall.DoString(script);
        }

        public void Initialize()
        {
            // Initialize must run before the forwarding members, since they dereference Hall;
            // repeat calls keep the first environment.
            if (Hall == null)
            {
                Hall = new XLuaModule();
                Hall.Initialize();
            }
        }

        public void Reload()
        {
            Hall.Reload();
        }

        public LuaTable Require(string path)
        {
            return Hall.Require(path);
        }

        public GameLuaModule CreateGame(string name)
        {
            // Only one game may exist; it must be released through DisposeGame or its Disposed
            // event before another is created.
            if (Game != null)
            {
                throw new InvalidOperationException();
            }

            Game = new GameLuaModule(name);
            Game.Disposed += onGameEnvDisposed;
            return Game;
        }

        public void DisposeGame()
        {
            if (Game == null) return;
            Game.Dispose();
            Game = null;
        }

        public void InvokeGame(string json)
        {
            Game.Env.Global.GetInPath<LuaFunction>("Game.FromHall").Action(json);
        }

        public void InvokeHall(string json)
        {
            Hall.Env.Global.GetInPath<LuaFunction>("GameManager.FromGame").Action(json);
        }

        private void onGameEnvDisposed(object sender, EventArgs e)
        {
            Game.Disposed -= onGameEnvDisposed;
            Game = null;
        }
    }
}
