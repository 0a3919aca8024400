namespace Blaze.Framework
{
    /// <summary>
    /// Moves the saved data of an older install to the current version when the app starts.
    /// </summary>
    public interface IDataMigrator
    {
        bool Detect();

        void Execute();
    }
}
