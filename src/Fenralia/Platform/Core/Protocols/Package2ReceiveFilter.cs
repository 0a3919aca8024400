/*
 * Splits the incoming byte stream into packages with the 10-byte second header layout: 4-byte
 * sign, 1-byte type, 4-byte body length and 1-byte method. The length found by
 * GetBodyLengthFromHeader is kept in mBodyLength; ResolvePackage returns the shared empty package
 * when it is zero, otherwise rereads the header and copies the body, and it logs and returns null
 * if reading fails.
 */
using Blaze.Framework;
using Blaze.Framework.Logging;
using InOutStream;
using SuperSocket.ProtoBase;

namespace Fenralia.Platform.Core.Protocols
{
	// 包2的结构是这样的 3207 0000 5555 0001 1C18 0000 0001 6C00 0000 共10字节
	//					uint32	4c1f0005 为packet type
	//					uint8	01		为absolutetype
	//					uint32	65000300 为 length
	//					uint8	03		为 packet method

	public class Package2ReceiveFilter : FixedHeaderReceiveFilter<PackageInfo>
    {
        private static readonly Logger mLogger = LogManager.GetLogger(typeof(Package2ReceiveFilter));

        private int mBodyLength;

        public Package2ReceiveFilter()
                : base(NetHead.PACKETHEAD2LENGTH)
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
                // Skipping 5 bytes, reading the 4-byte length and the 1-byte method covers all 10
                // header bytes, so the body copy starts right after the header.
                bufferStream.Skip(5);
                var bodyLength = bufferStream.ReadInt32(true);

                // method
                bufferStream.ReadByte();

                var data = new byte[bodyLength];
                bufferStream.Read(data, 0, data.Length);
                return new PackageInfo(data);
            }
            catch (System.Exception e)
            {
                mLogger.Error("[Package2]解析包出错：" + e.Message + " Stack=" + e.StackTrace);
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
