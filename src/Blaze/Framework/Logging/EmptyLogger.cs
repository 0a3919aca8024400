/*
 * ILogger whose every method does nothing; BlazeLog uses it as Output until another logger is set,
 * so logging before setup is silently dropped.
 */
namespace Blaze.Framework.Logging
{
    public class EmptyLogger : ILogger
    {
        public void Debug(object content)
        {}

        public void DebugFormat(string format, params object[] args)
        {}

        public void Error(object content)
        {}

        public void ErrorFormat(string format, params object[] args)
        {}

        public void Info(object content)
        {}

        public void InfoFormat(string format, params object[] args)
        {}

        public void Warning(object content)
        {}

        public void WarningFormat(string format, params object[] args)
        {}
    }
}
