namespace Blaze.Framework.Serialization
{
    /// <summary>
    /// Looks up assets during serialization (SerializationContext.Resolver).
    /// </summary>
    public interface IAssetResolver
    {
    }
}
