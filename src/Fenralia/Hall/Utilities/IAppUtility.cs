namespace Fenralia.Hall.Utilities
{
    /// <summary>
    /// The hall's app services: Blaze's, plus machine codes, picking images, permissions and screen
    /// recording. The json arguments are handed to the device unread.
    /// </summary>
    public interface IAppUtility : Blaze.Utilities.IAppUtility
    {
        bool IsWeChatInstalled { get; }

        string GetMachineCode();

        string GetOldMachineCode();

        void PickImage(string json);

        void RequestPermissions(string json);

        void StartRecordScreen(string json);

        void StopRecordScreen(string json);
    }
}
