/*
 * Detects an app upgrade by comparing the AppVersionCode of the bundled config with the persisted
 * one. Execute then deletes everything in the persistent data path except a top-level directory
 * named save.
 */
using System.IO;
using Blaze.Framework.Logging;

namespace Blaze.Framework
{
    public class DefaultDataMigrator : IDataMigrator
    {
        public bool Detect()
        {
            var ret = false;
            var res = BlazeConfig.LoadFromResource();
            var persis = BlazeConfig.LoadFromPersistent();
            // Without a persisted config, no migration is reported; for example, bundled 13
            // against persisted 12 returns true.
            if (persis != null) ret = res.AppVersionCode > persis.AppVersionCode;

            return ret;
        }

        public virtual void Execute()
        {
            var directories = Directory.GetDirectories(PathUtility.PersistentDataPath);
            foreach (var directory in directories)
            {
                var name = Path.GetFileName(directory);
                if (name == "save") continue;

                Directory.Delete(directory, true);
            }

            var files = Directory.GetFiles(PathUtility.PersistentDataPath);
            foreach (var file in files) File.Delete(file);
        }
    }
}
