namespace Blaze.Framework.Serialization
{
    /// <summary>
    /// Passed to ComponentResolver.Deserialize; carries nothing yet.
    /// </summary>
    public class DeserializationContext
    {
    }
}
