namespace Blaze.Framework.Loaders
{
    /// <summary>
    /// Maps an asset identity to the path of its file.
    /// </summary>
    public interface IAssetLocator
    {
        string Locate(string assetIdentity);
    }
}
