/*
 * Splits incoming bytes into PackageInfo bodies using a SuperSocket fixed-size filter whose
 * required size grows while the header is parsed. The filter starts by needing 4 bytes.
 * CanResolvePackage first checks the sign, then asks for 5 bytes to read a header-type byte, then
 * for 22 or 10 bytes to read a body length at offset 5, and finally for header plus body. Each
 * step calls ResetSize and returns false so the framework waits for more data, and mFilterState
 * records which step comes next. ResolvePackage then copies the body from past the header, and
 * Reset returns the state to Sign.
 */
using Blaze.Framework;
using Blaze.Framework.Logging;
using SuperSocket.ProtoBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenralia.Platform.Core.Protocols
{
    public class DynamicHeaderReceiveFilter : FixedSizeReceiveFilter<PackageInfo>
    {
        private int mBodyLength;
        private int mDynamicHeaderSize;
        private FilterState mFilterState;

        public  DynamicHeaderReceiveFilter()
            : base(4)
        {
           
        }


        public override PackageInfo Filter(BufferList data,out int rest)
        {
            // Trims the buffered data to exactly Size bytes and reports the excess in rest.
            // Example: with Size 5 and 8 bytes buffered, 6 of them in the last segment, rest is 3
            // and restLen is 5 - (8 - 6) = 3, so the last segment is cut to 3 bytes.
            rest = 0;
            try
            {
                int nTotalLen = data.Total;
                if (nTotalLen < this.Size)
                {
                    // We haven't received enough bytes,this is absolutely impossible.
                    return null;
                }
                else if (nTotalLen > this.Size)
                {
                    rest = nTotalLen - this.Size;

                    // set the true lenth of the last buffer
                    var restLen = this.Size - (data.Total - data.Last.Count);
                    if (restLen > 0)
                        data.SetLastItemLength(restLen);
                }
                BufferStream stream = this.GetBufferStream(data);                
                if (!CanResolvePackage(stream))
                    return null;
                return ResolvePackage(stream);
            }catch(Exception e)
            {
                // The exception is only logged, and the method then returns null, the same result
                // as an incomplete package.
                mLogger.Error("Filter 异常 " + e.Message);
            }

            return null;
        }

        public override void Reset()
        {
            base.Reset();
            mFilterState = FilterState.Sign;
            mBodyLength = 0;
            mDynamicHeaderSize = 0;
        }
        /// <summary>
        /// Resolves the package from the binary buffer stream 
        /// </summary>
        public override PackageInfo ResolvePackage(IBufferStream bufferStream)
        {
            // A zero body length yields PackageInfo.Empty without reading anything.
            if (mBodyLength == 0)
                return PackageInfo.Empty;
            try
            {
                // The stream starts at the beginning of the package, so the header is skipped to
                // reach the body.
                bufferStream.Skip(mDynamicHeaderSize);                

                byte[] bodyBuffer = new byte[mBodyLength];
                bufferStream.Read(bodyBuffer,0, bodyBuffer.Length);

                return new PackageInfo(bodyBuffer);
            }
            catch (Exception)
              
            {
                State = SuperSocket.ProtoBase.FilterState.Error;
                return null;
            }
        }

        private static readonly Logger mLogger = LogManager.GetLogger(typeof(DynamicHeaderReceiveFilter));

        private enum FilterState
        {
            Sign = 0,
            HeaderType = 1,
            Header0 = 2,
            Header1 = 3,
            Body = 4
        }

        /// <summary>
        /// check the bufferStream have resolved the raw package
        /// </summary>
        protected override bool CanResolvePackage(IBufferStream bufferStream)
        {
            try
            {
                if (mFilterState == FilterState.Sign)
                {
                    // The first 4 bytes have arrived. The sign is checked, and one more byte is
                    // requested for the header type.
                    ResetSize(5);
                    UInt32 nSign = bufferStream.ReadUInt32(true);
                    if (nSign != NetConstant.PACKHEAD)
                    {
                        mLogger.ErrorFormat("Invalid headsign -> 0x{0:X}", nSign);
                        State = SuperSocket.ProtoBase.FilterState.Error;
                        return false;
                    }

                    mFilterState = FilterState.HeaderType;
                    return false;
                }
                else if (mFilterState == FilterState.HeaderType)
                {
                   
                    bufferStream.Skip(4); // 跳过已经接收的包头

                    // 接收第5个字节
                    int headerType = bufferStream.ReadByte();

                    // Header type 0 needs 22 bytes before continuing and type 1 needs 10. Any
                    // other value sets the Error state, and the method still returns false.
                    if (headerType == 0)
                    {
                        mFilterState = FilterState.Header0;
                        ResetSize(22);
                    }                        
                    else if (headerType == 1)
                    {
                        mFilterState = FilterState.Header1;
                        ResetSize(10);
                    } else
                    {
                        State = SuperSocket.ProtoBase.FilterState.Error;
                        mLogger.Error("未知的包类型 -> " + headerType );
                    }

                    return false;
                }
                else if (mFilterState == FilterState.Header0)
                {
                    // Skips the first 5 bytes and reads a 4-byte body length at offset 5.
                    bufferStream.Skip(5); // 跳过cmd

                    mBodyLength = bufferStream.ReadInt32(true); // 接收包体长度
                    // Rejects negative lengths and any length whose sum with the header would
                    // exceed int.MaxValue, so ResetSize never gets an overflowed size.
                    if (mBodyLength < 0 || mBodyLength > int.MaxValue - NetHead.PACKETHEADLENGTH)
                    {
                        mLogger.Error("无效的包体长度 -> " + mBodyLength);
                        State = SuperSocket.ProtoBase.FilterState.Error;
                        return false;
                    }
                    ResetSize(NetHead.PACKETHEADLENGTH + mBodyLength);
                    mFilterState = FilterState.Body;
                    mDynamicHeaderSize = NetHead.PACKETHEADLENGTH;
                   

                    return false;
                }
                else if (mFilterState == FilterState.Header1)
                {
                    bufferStream.Skip(5); // 跳过0，cmd

                    mBodyLength = bufferStream.ReadInt32(true); // 接收包体长度
                    if (mBodyLength < 0 || mBodyLength > int.MaxValue - NetHead.PACKETHEAD2LENGTH)
                    {
                        mLogger.Error("无效的包体长度 -> " + mBodyLength);
                        State = SuperSocket.ProtoBase.FilterState.Error;
                        return false;
                    }
                    ResetSize(NetHead.PACKETHEAD2LENGTH + mBodyLength);
                    mFilterState = FilterState.Body;
                    mDynamicHeaderSize = NetHead.PACKETHEAD2LENGTH;
                    

                    return false;
                }
                else
                {
                    // Body state: returns true only once the whole header plus body is buffered.
                    if (bufferStream.Length < mDynamicHeaderSize + mBodyLength)
                        return false;
                    return true;
                }
            }
            catch (Exception e)
            {
                mLogger.Error("[Package1]解析包出错：" + e.Message + " Stack=" + e.StackTrace);

                State = SuperSocket.ProtoBase.FilterState.Error;
                return false;
            }
        }
    }
}
