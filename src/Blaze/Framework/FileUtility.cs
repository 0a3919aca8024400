/*
 * Creates the directory, with any missing parents, only when it is absent.
 */
using System.IO;

namespace Blaze.Framework
{
    public static class FileUtility
    {
        public static void EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
