namespace Blaze.Utilities
{
    /// <summary>
    /// The device's app services: clipboard, installed apps, installing packages and opening urls.
    /// </summary>
    public interface IAppUtility
    {
        string GetClipboardText();

        void Install(string filePath);

        bool IsInstalled(string bundleId);

        void OpenUrl(string url);

        void SetClipboardText(string text);

        void Start(string bundleId);
    }
}
