/*
 * Static logging entry point that forwards each call to the replaceable ILogger in Output. Until
 * Output is assigned, messages go to an EmptyLogger and are discarded.
 */
using System;

namespace Blaze.Framework.Logging
{
    public static class BlazeLog
    {
        public static ILogger Output
        {
            get { return mLogger; }
            // Null is rejected, so Output is never null and the forwarding methods call it without
            // a check.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                mLogger = value;
            }
        }

        public static void Error(object content)
        {
            Output.Error(content);
        }

        public static void ErrorFormat(string format, params object[] args)
        {
            Output.ErrorFormat(format, args);
        }

        public static void Info(object content)
        {
            Output.Info(content);
        }

        public static void InfoFormat(string format, params object[] args)
        {
            Output.InfoFormat(format, args);
        }

        public static void Warning(object content)
        {
            Output.Warning(content);
        }

        public static void WarningFormat(string format, params object[] args)
        {
            Output.WarningFormat(format, args);
        }

        private static ILogger mLogger = new EmptyLogger();
    }
}
