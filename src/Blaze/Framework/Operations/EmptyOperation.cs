/*
 * Sealed operation that adds nothing to SimpleOperation and inherits its behaviour unchanged.
 */
namespace Blaze.Framework.Operations
{
	public sealed class EmptyOperation : SimpleOperation 
    {
	}
}
