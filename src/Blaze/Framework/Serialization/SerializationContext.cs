/*
 * Carries an asset resolver through serialization as a settable property.
 */
namespace Blaze.Framework.Serialization {
    public class SerializationContext {
        public IAssetResolver Resolver { get; set; }
    }
}
