using System.Collections.Generic;

namespace Blaze.Framework.Diagnostics
{
    /// <summary>
    /// The in-game developer console: keeps the latest lines and echoes each to the engine log.
    /// </summary>
    public static class DevConsole
    {
        public const int MaxLines = 256;

        private static readonly List<string> mLines = new List<string>();

        public static IList<string> Lines
        {
            get { return mLines; }
        }

        public static void WriteLine(object content)
        {
            var line = content == null ? string.Empty : content.ToString();
            lock (mLines)
            {
                if (mLines.Count == MaxLines) mLines.RemoveAt(0);
                mLines.Add(line);
            }
            UnityEngine.Debug.Log(line);
        }
    }
}
