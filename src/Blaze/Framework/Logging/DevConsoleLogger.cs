/*
 * Writes every log level to DevConsole in the same way, so error, warning, info and debug lines
 * look alike in its output. The Format variants build the text with string.Format first, which
 * throws a FormatException when the format does not match its arguments.
 */
using Blaze.Framework.Diagnostics;

namespace Blaze.Framework.Logging
{
    public class DevConsoleLogger : ILogger
    {
        public void Debug(object content)
        {
            DevConsole.WriteLine(content);
        }

        public void DebugFormat(string format, params object[] args)
        {
            DevConsole.WriteLine(string.Format(format, args));
        }

        public void Error(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            DevConsole.WriteLine(string.Format(format, args));
        }

        public void Info(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void InfoFormat(string format, params object[] args)
        {
            DevConsole.WriteLine(string.Format(format, args));
        }

        public void Warning(object content)
        {
            // ReSharper disable once LocalizableElement
            DevConsole.WriteLine(content);
        }

        public void WarningFormat(string format, params object[] args)
        {
            DevConsole.WriteLine(string.Format(format, args));
        }
    }
}
