/*
 * Operation with no overrides: executing it only raises Succeed, through SimpleOperation's default
 * OnExecute.
 */
namespace Blaze.Framework.OperationQueues
{
	public sealed class EmptyOperation : SimpleOperation 
    {
		public EmptyOperation()
		{
		}
    }
}
