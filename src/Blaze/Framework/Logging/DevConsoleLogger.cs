using Blaze.Framework.Diagnostics;

namespace Blaze.Framework.Logging
{
    /// <summary>
    /// Writes every level to the dev console the same way, with no level prefix, so errors and info
    /// look alike there.
    /// </summary>
    public class DevConsoleLogger : ILogger
    {
        public void Debug(object content)
        {
            DevConsole.WriteLine(content);
        }

        public void DebugFormat(string format, params object[] args)
        {
            // string.Format throws FormatException when the format refers to more arguments than
            // were passed.
            var content = string.Format(format, args);
            DevConsole.WriteLine(content);
        }

        public void Error(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            var content = string.Format(format, args);
            DevConsole.WriteLine(content);
        }

        public void Info(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void InfoFormat(string format, params object[] args)
        {
            var content = string.Format(format, args);
            DevConsole.WriteLine(content);
        }

        public void Warning(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void WarningFormat(string format, params object[] args)
        {
            var content = string.Format(format, args);
            DevConsole.WriteLine(content);
        }
    }
}
