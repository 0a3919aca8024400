/*
 * Hands out one shared Logger per module name, creating it on first request and caching it; a
 * type's logger is keyed by the type's full name.
 */
using System;
using System.Collections.Generic;
using Blaze.Framework.Logging;

namespace Blaze.Framework
{
    public static class LogManager
    {
        public static bool IsDebugEnabled
        {
            get { return mIsDebugEnabled; }
            set { mIsDebugEnabled = value; }
        }

        public static Logger GetLogger(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            return GetLogger(type.FullName);
        }

        public static Logger GetLogger(string moduleName)
        {
            // A null name shares the logger of the empty name instead of failing.
            if (moduleName == null)
            {
                moduleName = string.Empty;
            }

            Logger logger;
            if (!mLoggers.TryGetValue(moduleName, out logger))
            {
                logger = new Logger(moduleName);
                mLoggers.Add(moduleName, logger);
            }
            return logger;
        }

        private static readonly Dictionary<string, Logger> mLoggers = new Dictionary<string, Logger>(128);
        /// <summary>
        /// Starts enabled; the setter only stores the flag.
        /// </summary>
        private static bool mIsDebugEnabled = true;
    }
}
