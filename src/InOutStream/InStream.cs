/*
 * Writes values into a growable MemoryStream. Each integer is assembled byte by byte, least
 * significant first, in a shared 8-byte scratch array and then written with one Write call.
 * Strings get a 4-byte int length prefix and use either GB2312 or UTF-8 without a BOM. GetPos,
 * SetPos and ChangeShort let a caller note a position, keep writing, and later patch a 2-byte
 * field there without losing the write position. Append adds another stream's whole contents.
 */
using Blaze.Framework;
using System;
using System.IO;
using System.Text;
namespace InOutStream
{
    public class InStream : MemoryStream
    {
	    // 8字节以下的临时数组
	    protected byte[]            _cacheByte = new byte[8];

	    public InStream()
            : base()
	    {
	    }

        public InStream(int size) : base(size)
	    {
	    }

        public void WriteInt(Int32 data)
        {
            // Example: 0x12345678 is stored as 78 56 34 12.
            this._cacheByte[0] = (byte)(data & 0xff);
            this._cacheByte[1] = (byte)((data & 0xff00) >> 8);
            this._cacheByte[2] = (byte)((data & 0xff0000) >> 16);
            this._cacheByte[3] = (byte)((data & 0xff000000) >> 24);
            this.Write(_cacheByte, 0, 4);
        }

        public void WriteUInt(uint data)
        {
            this._cacheByte[0] = (byte)(data & 0xff);
            this._cacheByte[1] = (byte)((data & 0xff00) >> 8);
            this._cacheByte[2] = (byte)((data & 0xff0000) >> 16);
            this._cacheByte[3] = (byte)((data & 0xff000000) >> 24);
            this.Write(_cacheByte, 0, 4);
        }

        public void WriteShort(Int16 data)
        {
            this._cacheByte[0] = (byte)(data & 0xff);
            this._cacheByte[1] = (byte)((data & 0xff00) >> 8);
            this.Write(_cacheByte, 0, 2);
        }

        public void WriteUShort(UInt16 data)
        {
            this._cacheByte[0] = (byte)(data & 0xff);
            this._cacheByte[1] = (byte)((data & 0xff00) >> 8);
            this.Write(_cacheByte, 0, 2);

        }

        public void WriteLong(Int64 data)
        {
            // The value is split into two 32-bit halves and the low half is written first, giving
            // all 8 bytes in little-endian order.
            var h = (Int32)(data >> 32);
            var l = (Int32)(data & 0xFFFFFFFF);

            this._cacheByte[0] = ( byte )(l & 0xff);
            this._cacheByte[1] = ( byte )((l & 0xff00) >> 8);
            this._cacheByte[2] = ( byte )((l & 0xff0000) >> 16);
            this._cacheByte[3] = ( byte )((l & 0xff000000) >> 24);
            this._cacheByte[4] = ( byte )(h & 0xff);
            this._cacheByte[5] = ( byte )((h & 0xff00) >> 8);
            this._cacheByte[6] = ( byte )((h & 0xff0000) >> 16);
            this._cacheByte[7] = ( byte )((h & 0xff000000) >> 24);


	        this.Write( _cacheByte, 0, 8);
        }

        public void WriteULong(UInt64 data)
        {
            var h = (UInt32)(data >> 32);
            var l = (UInt32)(data & 0xFFFFFFFF);

            this._cacheByte[0] = (byte)(l & 0xff);
            this._cacheByte[1] = (byte)((l & 0xff00) >> 8);
            this._cacheByte[2] = (byte)((l & 0xff0000) >> 16);
            this._cacheByte[3] = (byte)((l & 0xff000000) >> 24);
            this._cacheByte[4] = (byte)(h & 0xff);
            this._cacheByte[5] = (byte)((h & 0xff00) >> 8);
            this._cacheByte[6] = (byte)((h & 0xff0000) >> 16);
            this._cacheByte[7] = (byte)((h & 0xff000000) >> 24);


            this.Write(_cacheByte, 0, 8);
        }

        public void WriteBoolean(bool b)
        {
	        if (b)
	        {
                this.WriteByte(1);
	        }
	        else
	        {
                this.WriteByte(0);
	        }
        }

        public void WriteFloat(float data)
        {
            // BitConverter uses the host's byte order, unlike the integer writers above, which
            // build little-endian bytes explicitly.
            var bytes = System.BitConverter.GetBytes(data);
            this.Write(bytes, 0, 4);
        }

        public void WriteString(string data)
        {
            // 先写入4个字节的字符串长度，再写入字符串内容
            var strByte = EncodingExtension.GB2312.GetBytes(data);
            var nLen = strByte.Length;
            // The length is the GB2312 byte count, not the character count.
            WriteInt(nLen);
            if (nLen > 0)
            {
                this.Write(strByte, 0, nLen);
            }
        }

        public void WriteUtf8(string data)
        {
            var strByte = EncodingExtension.UTF8NoBom.GetBytes(data);
            var nLen    = strByte.Length;
            WriteInt(nLen);
            if (nLen > 0)
            {
                this.Write(strByte, 0, nLen);
            }
        }

        public void SetPos(int nPos)
        {
            this.Position = nPos;
        }

        public int GetPos()
        {
            return (int)this.Position;
        }

        public void ChangeShort(int nPos, Int16 data)
        {
            // Saves the current position, overwrites 2 bytes at nPos, then seeks back, so later
            // writes continue where they left off.
            var nCurrPos = (int)this.Position;
            this.Seek( nPos, SeekOrigin.Begin );
            WriteShort(data);
            this.Seek(nCurrPos, SeekOrigin.Begin);
        }

        public void Append(InStream otherStream)
        {
            // Copies otherStream from offset 0 up to its Length, whatever its Position is.
            this.Write(otherStream.GetBuffer(), 0, (int)otherStream.Length);
        }
    }

}
