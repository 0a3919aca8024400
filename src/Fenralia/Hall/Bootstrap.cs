/*
 * Supplies the hall's Lua module and data migrator to the framework bootstrap and prepares
 * startup. The Lua module is created with the object and the migrator on first request. OnStartup
 * sets up the main-thread fiber and installs the composite manifest repository before calling the
 * base startup, so both are in place for whatever that startup loads.
 */
using Blaze.Framework;
using Blaze.Framework.Logging;
using Blaze.Framework.Loaders;

namespace Fenralia.Hall
{
    public class Bootstrap : Blaze.Framework.Bootstrap
    {
        private IDataMigrator mDataMigrator;
        private readonly ILuaModule mLuaModule = new DynamicLuaModule();

        public Bootstrap()
        {
        }

        public override ILuaModule LuaModule
        {
            get { return mLuaModule; }
        }

        protected override IDataMigrator Migrator
        {
            get
            {
                if (mDataMigrator == null)
                {
                    mDataMigrator = new HallDataMigrator();
                }

                return mDataMigrator;
            }
        }

        protected override void OnStartup()
        {
            MainThreadFiber.Initialize();

            AssetBundleLoader.ManifestRepository = new CompositeAssetBundleManifestRepository();

            base.OnStartup();
        }

        private static readonly Logger mLogger = LogManager.GetLogger(typeof(Bootstrap));
    }
}
