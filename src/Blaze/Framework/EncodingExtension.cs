/*
 * Hands out shared encodings: UTF-8 that writes no byte order mark, and code page 936, which is
 * built once on first read.
 */
using System.Text;

namespace Blaze.Framework
{
    public static class EncodingExtension
    {
        public static readonly Encoding UTF8NoBom = new UTF8Encoding(false);

        public static Encoding GB2312
        {
            get
            {
                if (mGB2312 == null)
                {
                    // Code page encodings come from this provider, so it is registered before
                    // GetEncoding(936) asks for one.
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    mGB2312 = Encoding.GetEncoding(936);
                }
                return mGB2312;
            }
        }

        private static Encoding mGB2312;
    }
}
