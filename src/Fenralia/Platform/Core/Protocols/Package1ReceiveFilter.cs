/*
 * Splits the incoming byte stream into packages with the 23-byte first header layout. The base
 * filter reads the fixed header and asks GetBodyLengthFromHeader for the body size, which is also
 * kept in mBodyLength. ResolvePackage then rereads the header from its start and copies the body
 * into a PackageInfo, returning the shared empty package for a zero-length body and null after
 * logging a read error.
 */
using Blaze.Framework;
using Blaze.Framework.Logging;
using InOutStream;
using SuperSocket.ProtoBase;

namespace Fenralia.Platform.Core.Protocols
{
    public class Package1ReceiveFilter : FixedHeaderReceiveFilter<PackageInfo>
    {
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(Package1ReceiveFilter));

        private int mBodyLength;

        public Package1ReceiveFilter()
                : base(NetHead.PACKETHEADLENGTH)
        {
        }

        public override void Reset()
        {
            base.Reset();
            mBodyLength = 0;
        }

        public override PackageInfo ResolvePackage(IBufferStream bufferStream)
        {
            if (mBodyLength == 0)
            {
                return PackageInfo.Empty;
            }

            try
            {
                // Skips the 4-byte sign and 1-byte head type; the little-endian length follows,
                // and the 14 header bytes read below bring the position to 23, where the body
                // starts.
                bufferStream.Skip(5);
                var bodyLength = bufferStream.ReadInt32(true);
                if (bodyLength == 0)
                {
                    return PackageInfo.Empty;
                }

                // packetno
                bufferStream.ReadInt32(true);

                // uiping
                bufferStream.ReadInt32(true);

                // uispecialno
                bufferStream.ReadInt32(true);

                // method
                bufferStream.ReadByte();

                // common
                bufferStream.ReadByte();

                var data = new byte[bodyLength];
                bufferStream.Read(data, 0, data.Length);
                return new PackageInfo(data);
            }
            catch (System.Exception e)
            {
                mLogger.Error("[Package1]解析包出错：" + e.Message + " Stack=" + e.StackTrace);
                return null;
            }
        }

        protected override int GetBodyLengthFromHeader(IBufferStream bufferStream, int length)
        {
            bufferStream.Skip(5);
            mBodyLength = bufferStream.ReadInt32(true);
            return mBodyLength;
        }
    }
}
