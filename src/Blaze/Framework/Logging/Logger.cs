/*
 * Prefixes each message with the logger's name in brackets and forwards it to the matching level
 * of BlazeLog.Output. The Format variants build the text with string.Format first.
 */
namespace Blaze.Framework.Logging
{
    /// <summary>
    /// A named logger handed out by LogManager. Each message goes to BlazeLog.Output with the
    /// module name in front; Debug messages only while LogManager.IsDebugEnabled.
    /// </summary>
    public class Logger
    {
        public Logger(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Debug(object content)
        {
            // The flag is checked before decorating, so a disabled Debug builds no string, while
            // the other levels always write.
            if (LogManager.IsDebugEnabled)
                BlazeLog.Output.Debug(decorate(content));
        }

        public void DebugFormat(string format, params object[] args)
        {
            if (LogManager.IsDebugEnabled)
                BlazeLog.Output.Debug(decorate(string.Format(format, args)));
        }

        public void Error(object content)
        {
            BlazeLog.Output.Error(decorate(content));
        }

        public void ErrorFormat(string format, params object[] args)
        {
            // A bad format or too few args makes string.Format throw a FormatException here,
            // before anything is written.
            BlazeLog.Output.Error(decorate(string.Format(format, args)));
        }

        public void Info(object content)
        {
            BlazeLog.Output.Info(decorate(content));
        }

        public void InfoFormat(string format, params object[] args)
        {
            BlazeLog.Output.Info(decorate(string.Format(format, args)));
        }

        public void Warning(object content)
        {
            BlazeLog.Output.Warning(decorate(content));
        }

        public void WarningFormat(string format, params object[] args)
        {
            BlazeLog.Output.Warning(decorate(string.Format(format, args)));
        }

        private string decorate(object content)
        {
            // A name of "Net" and content "up" give "[Net] up", and null content gives "[Net] ".
            return string.Format("[{0}] {1}", Name, content);
        }
    }
}
