namespace Blaze.Framework.Logging
{
    /// <summary>
    /// An output for log messages, one method a level with a plain and a formatted form.
    /// </summary>
    public interface ILogger
    {
        void Debug(object content);

        void DebugFormat(string format, params object[] args);

        void Error(object content);

        void ErrorFormat(string format, params object[] args);

        void Info(object content);

        void InfoFormat(string format, params object[] args);

        void Warning(object content);

        void WarningFormat(string format, params object[] args);
    }
}
