/*
 * Startup MonoBehaviour: Awake publishes the component as Instance, and Start runs OnStartup.
 * OnStartup migrates persistent data when the migrator reports a newer bundled version, then
 * initializes the Lua module. Both collaborators are created lazily on first use and can be
 * replaced by overriding the virtual properties.
 */
using Blaze.Framework.Logging;
using UnityEngine;

namespace Blaze.Framework
{
    public class Bootstrap : MonoBehaviour
    {
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(Bootstrap));
        private IDataMigrator mDataMigrator;

        private ILuaModule mLuaModule;
        public static Bootstrap Instance { get; private set; }

        public virtual ILuaModule LuaModule
        {
            get
            {
                if (mLuaModule == null)
                    mLuaModule = new XLuaModule();
                return mLuaModule;
            }
        }

        protected virtual IDataMigrator Migrator
        {
            get
            {
                if (mDataMigrator == null)
                    mDataMigrator = new DefaultDataMigrator();
                return mDataMigrator;
            }
        }

        public void ReloadLua()
        {
            LuaModule.Reload();
        }

        protected void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// 游戏启动时先调用
        /// </summary>
        protected virtual void OnStartup()
        {
            // Migration runs before LuaModule.Initialize, so any persistent files it deletes are
            // already gone when Lua starts.
            if (Migrator.Detect()) Migrator.Execute();

            LuaModule.Initialize();
        }

        protected void Start()
        {
            OnStartup();
        }
    }
}
