using Blaze.Framework;

namespace Fenralia.Hall
{
    /// <summary>
    /// The hall's migrator: when the bundled AppVersionCode is newer than the saved one, all
    /// saved data but the "save" folder is wiped, as DefaultDataMigrator does.
    /// </summary>
    public class HallDataMigrator : DefaultDataMigrator
    {
    }
}
