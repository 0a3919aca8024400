/*
 * Subscribes actions without arguments to an operation's Succeed and Failed events. The wrapping
 * handler is never returned, so it cannot be unsubscribed.
 */
using System;

namespace Blaze.Framework
{
    public static class OperationFluentExtension
    {
        public static void OnSucceed(this IOperation operation, Action action)
        {
            operation.Succeed += (sender, e) => action();
        }

        public static void OnFailed(this IOperation operation, Action action)
        {
            operation.Failed += (sender, e) => action();
        }
    }
}
