/*
 * Implements a tagged binary format. EProtoInStreamBase and EProtoInStream append to a growable
 * MemoryStream, and EProtoOutStream reads the same bytes back from an array through a cursor.
 * Scalars go through BinaryWriter, which writes little-endian. Strings are GB2312 bytes behind a
 * variable-size length. Collections are written as a tag, a total payload size, an element count,
 * then the elements. WriteVarSize and ReadVarSize encode and decode lengths in 1, 3 or 7 bytes. On
 * the reading side the collection methods start at the count, so the caller must consume the tag
 * and total size first.
 */
using Blaze.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EProto
{
    /// <summary>
    /// Appends each encoded value at the stream's current Position; the underlying MemoryStream
    /// grows as needed.
    /// </summary>
    public class EProtoInStreamBase : MemoryStream
    {
        /// <summary>
        /// This BinaryWriter is bound to this same stream, so its writes and the stream's own
        /// WriteByte/Write calls share one Position and land in call order.
        /// </summary>
        BinaryWriter m_Writer;

        public EProtoInStreamBase()
        {
            m_Writer = new BinaryWriter(this);
        }

        /// <summary>
        /// size only sets the initial capacity; Length still starts at 0.
        /// </summary>
        public EProtoInStreamBase(int size)
                                : base(size)
        {           
            m_Writer = new BinaryWriter(this);
        }
        
        /// <summary>
        /// Stores the two's-complement byte, so -1 becomes 0xFF.
        /// </summary>
        public void WriteSByte(sbyte b) { WriteByte((byte)b); }
        

        public void WriteShort(short v)
        {
            m_Writer.Write(v);
        }        

        public void WriteUShort(ushort v)
        {
            m_Writer.Write(v);
        }

        public void WriteInt(int v)
        {
            m_Writer.Write(v);
        }
       

        public void WriteUint(uint v)
        {
            m_Writer.Write(v);
        }

        public void WriteLong(long v)
        {
            m_Writer.Write(v);
        }


        public void WriteULong(ulong v)
        {
            m_Writer.Write(v);
        }


        public void WriteFloat(float v)
        {
            m_Writer.Write(v);
        }
        
        public void WriteDouble(double v)
        {
            m_Writer.Write(v);
        }


        /// <summary>
        /// Always writes exactly one byte, 1 or 0. ReadBool treats any nonzero byte as true.
        /// </summary>
        public void WriteBool(bool v)
        {
            if (v)
                WriteByte(1);
            else
                WriteByte(0);
        }


        /// <summary>
        /// 写入动态大小，小于255写1个字节，否则写入0xFF后再写入2个字节，仍不够时再写入4个字节
        /// </summary>
        public int WriteVarSize(int size)
        {
            // Returns the number of bytes written. Example: 200 writes the single byte 200. 300
            // writes 0xFF and then ushort 300, 3 bytes in all. 70000 writes 0xFF, ushort 0xFFFF,
            // then int 70000, 7 bytes in all. Exactly 255 takes the longer form because 0xFF is
            // the escape marker, and 65535 is escaped again in the same way.
            if (size < 255)
            {
                WriteByte((byte)size);
                return 1;
            }                
            else
            {
                WriteByte(0xFF);
                if (size < System.UInt16.MaxValue)
                {
                    WriteUShort((ushort)size);
                    return 3;
                }                    
                else
                {
                    WriteUShort(System.UInt16.MaxValue);
                    WriteInt(size);
                    return 7;
                }
                    
            }
        }

        /// <summary>
        /// 但计算动态大小
        /// </summary>
        public int CalcVarSize(int size)
        {
            // Must keep the same thresholds as WriteVarSize. The collection writers add this
            // result into the total size they write, before the count itself is written, so a
            // mismatch would make the size disagree with the bytes that follow.
            if (size < 255)
            {
                return 1;
            }
            else
            {
                if (size < System.UInt16.MaxValue)
                {
                    return 3;
                }
                else
                {
                    return 7;
                }
            }

        }
        
        /// <summary>
        /// Writes a varsize byte count followed by the GB2312 bytes; an empty string is just the
        /// single length byte 0. ReadString decodes this layout.
        /// </summary>
        public void WriteString(string s)
        {
            byte[] bytes = EncodingExtension.GB2312.GetBytes(s);
            WriteVarSize(bytes.Length);
            if (bytes.Length > 0)
                Write(bytes, 0, bytes.Length);
        }

        public void Reset()
        {
            // Only rewinds. Length and the old bytes stay, so later writes overwrite from the
            // start and any bytes past the new end remain in the buffer.
            Position = 0;
        }
    }

    /// <summary>
    /// Adds tagged field and collection writers to the plain writers of EProtoInStreamBase.
    /// </summary>
    public class EProtoInStream : EProtoInStreamBase
    {
        /// <summary>
        /// Scratch stream for the string collection writers. The strings are encoded here first so
        /// their total byte size is known before the size prefix goes into this stream. Every use
        /// rewinds it to 0, so one call's content does not carry into the next, and two calls that
        /// use it must not overlap.
        /// </summary>
        private EProtoInStreamBase _EprotoCache;

        //字符串序列化缓存，避免大量的字符串数据导致GC, 此序列化对象只能用在主线程中
        private List<string> _cacheString;
        
        public EProtoInStream()
        {
            _EprotoCache = new EProtoInStreamBase(64);
        }

        public EProtoInStream(int size)
                                : base(size)                              
        {
            _EprotoCache = new EProtoInStreamBase(64);
        }

        public void BeginCacheString()
        {
            // Must run before AddCacheString, which assumes the list exists. After the first call
            // the same list is cleared and reused, so repeated batches allocate no new list.
            if (_cacheString == null)
            {
                _cacheString = new List<string>();
            }else
            {
                _cacheString.Clear();
            }
        }

        public void AddCacheString(string s)
        {
            _cacheString.Add(s);
        }

        public void EndCacheString(byte tag)
        {
            // Writes the batch collected since BeginCacheString as a tagged string list. The list
            // is not cleared here; the next BeginCacheString clears it.
            WriteStringList(_cacheString, tag);
        }

        public void WriteFixedLengthString(string s, int length)
        {
            // A zero-filled buffer of exactly length bytes, so a shorter string is padded with
            // zero bytes and the field width is always length.
            var bytes = new byte[length];
            // A longer string is cut at length bytes.
            var encoded = EncodingExtension.GB2312.GetBytes(s);
            Array.Copy(encoded, bytes, Math.Min(encoded.Length, length));
            Write(bytes, 0, bytes.Length);
        }

        public void WriteStringArray(string[] a, byte tag)
        {
            // Layout: tag, varsize of (count-prefix size + encoded strings), varsize count, then
            // each string as WriteString writes it. Example: {"ab"} encodes to 3 bytes in the
            // cache (length 2 plus two bytes), so the output is tag, 4, 1, then those 3 bytes.
            WriteByte(tag);
            _EprotoCache.Position = 0;

            if (a != null)
            {
                for (var i = 0; i < a.Length; i++)
                {
                    _EprotoCache.WriteString(a[i]);
                }

                //写入动态大小           
                WriteVarSize((int)(CalcVarSize(a.Length) + _EprotoCache.Position));

                //写入长度
                WriteVarSize(a.Length);

                // GetBuffer returns the whole backing array, so only the first Position bytes are
                // copied.
                Write(_EprotoCache.GetBuffer(), 0, (int)_EprotoCache.Position);
            }
            else
            {
                // A null array is written like an empty one. The cache Position is 0 here, so the
                // total size is 1 and the count is 0, and the reader sees an empty collection.
                WriteVarSize((int)(CalcVarSize(0) + _EprotoCache.Position));
                WriteVarSize(0);
            }
        }

        public void WriteStringList(List<string> a, byte tag)
        {

            // Same layout and null handling as WriteStringArray, applied to a List.
            WriteByte(tag);
            _EprotoCache.Position = 0;

            if (a != null)
            {
                var nLen = a.Count;
                for (var i = 0; i < nLen; i++) { _EprotoCache.WriteString(a[i]); }

                //写入动态大小           
                WriteVarSize((int)(CalcVarSize(nLen) + _EprotoCache.Position));

                //写入长度
                WriteVarSize(nLen);

                Write(_EprotoCache.GetBuffer(), 0, (int)_EprotoCache.Position);
            }
            else
            {
                WriteVarSize((int)(CalcVarSize(0) + _EprotoCache.Position));
                WriteVarSize(0);
            }
        }

        public void WriteStream(MemoryStream ins, byte tag)
        {
            // Writes the tag, a varsize of ins.Position, then the first Position bytes of ins. ins
            // must therefore be positioned at the end of its data, because its Length is not used.
            WriteByte(tag);
            //写入动态大小           
            WriteVarSize((int)ins.Position);

            Write(ins.GetBuffer(), 0, (int)ins.Position);
        }

        public void WriteStreamWithArraySize(MemoryStream ins, int nArraySize, byte tag)
        {
            // For a payload that already holds encoded elements. The size covers the count prefix
            // plus the payload, so a reader sees the same tag, size, count, elements layout as
            // with the typed array writers.
            WriteByte(tag);
            //写入动态大小           
            WriteVarSize((int)ins.Position + CalcVarSize(nArraySize));
            //写入长度
            WriteVarSize(nArraySize);
            Write(ins.GetBuffer(), 0, (int)ins.Position);
        }

        public void WriteBytesArray(byte[] a, byte tag)
        {
            // a must not be null, since there is no null branch here. Example: 3 bytes give tag, 4
            // (3 + 1), 3, then the three bytes.
            WriteByte(tag);
            
            //写入动态大小           
            WriteVarSize(a.Length + CalcVarSize(a.Length));

            WriteVarSize(a.Length);
            
            if (a.Length > 0)
            {
                Write(a, 0, a.Length);
            }
        }

        public void WriteByteList(List<byte> a, byte tag)
        {
            // Same layout as WriteBytesArray, one byte per element.
            WriteByte(tag);

            //写入动态大小           
            WriteVarSize(a.Count + CalcVarSize(a.Count));

            WriteVarSize(a.Count);

            for (var i = 0; i < a.Count; i++)
            {
                WriteByte(a[i]);
            }
        }

        public void WriteSBytesArray(sbyte[] a, byte tag)
        {
            WriteByte(tag);

            //写入动态大小           
            WriteVarSize(a.Length + CalcVarSize(a.Length));

            //写入长度
            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteSByte(a[i]);
            }
        }

        public void WriteSByteList(List<sbyte> a, byte tag)
        {
            WriteByte(tag);

            //写入动态大小           
            WriteVarSize(a.Count + CalcVarSize(a.Count));

            WriteVarSize(a.Count);

            for (var i = 0; i < a.Count; i++)
            {
                WriteSByte(a[i]);
            }
        }

        public void WriteShortArray(Int16[] a, byte tag)
        {
            WriteByte(tag);

            // Each element is a fixed 2 bytes, so the size is computed without buffering. Example:
            // 3 shorts give 2*3 + 1 = 7, so the output is tag, 7, 3, then 6 bytes.
            var size = sizeof(Int16) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteShort(a[i]);
            }
        }

        public void WriteShortList(List<Int16> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(Int16) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteShort(a[i]);
            }
        }

        public void WriteUShortArray(UInt16[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(UInt16) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteUShort(a[i]);
            }
        }

        public void WriteUShortList(List<UInt16> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(UInt16) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteUShort(a[i]);
            }
        }

        public void WriteIntArray(Int32[] a, byte tag)
        {
            WriteByte(tag);

            // Example: 300 ints give 4*300 + CalcVarSize(300) = 1200 + 3 = 1203. The size is
            // written as 0xFF plus ushort 1203, then the count as 0xFF plus ushort 300, then 1200
            // bytes.
            var size = sizeof(Int32) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++) {
                WriteInt(a[i]);
            }
        }

        public void WriteIntList(List<Int32> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(Int32) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteInt(a[i]);
            }
        }


        public void WriteUintArray(uint[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(uint) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteUint(a[i]);
            }
        }

        public void WriteUintList(List<uint> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            // sizeof(int) equals sizeof(uint), so this size matches what WriteUintArray computes.
            var size = sizeof(int) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteUint(a[i]);
            }
        }


        public void WriteLongArray(Int64[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(Int64) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteLong(a[i]);
            }
        }

        public void WriteLongList(List<Int64> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(Int64) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteLong(a[i]);
            }
        }



        public void WriteULongArray(UInt64[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(UInt64) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteULong(a[i]);
            }
        }

        public void WriteULongList(List<UInt64> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(UInt64) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteULong(a[i]);
            }
        }



        public void WriteFloatArray(float[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(float) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteFloat(a[i]);
            }
        }

        public void WriteFloatList(List<float> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(float) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteFloat(a[i]);
            }
        }

        public void WriteDoubleArray(double[] a, byte tag)
        {
            WriteByte(tag);

            var size = sizeof(double) * a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteDouble(a[i]);
            }
        }

        public void WriteDoubleList(List<double> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = sizeof(double) * nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteDouble(a[i]);
            }
        }

        public void WriteBoolArray(bool[] a, byte tag)
        {
            WriteByte(tag);

            // WriteBool writes one byte per element, so the element part of the size equals the
            // count.
            var size = a.Length + CalcVarSize(a.Length);

            WriteVarSize(size);

            WriteVarSize(a.Length);

            for (var i = 0; i < a.Length; i++)
            {
                WriteBool(a[i]);
            }
        }

        public void WriteBoolList(List<bool> a, byte tag)
        {
            var nLen = a.Count;
            WriteByte(tag);

            var size = nLen + CalcVarSize(nLen);

            WriteVarSize(size);
            WriteVarSize(nLen);

            for (var i = 0; i < nLen; i++)
            {
                WriteBool(a[i]);
            }
        }

        public void WriteStringWithTag(string s, byte tag)
        {
            // There is no value-size byte here: the string's own varsize length follows the tag
            // directly.
            WriteByte(tag);
            WriteString(s);
        }

        public void WriteByteWithTag(byte v, byte tag)
        {
            WriteByte(tag);
            // Tagged scalars are written as the tag, a one-byte value width (1, 2, 4 or 8), then
            // the value, so the width byte always equals the number of value bytes that follow.
            WriteByte(0X01);
            WriteByte(v);
        }

        public void WriteSByteWithTag(sbyte v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X01);
            WriteSByte(v);
        }

        public void WriteShortWithTag(short v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X02);
            WriteShort(v);
        }

        public void WriteUShortWithTag(ushort v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X02);
            WriteUShort(v);
        }

        public void WriteIntWithTag(Int32 v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X04);
            WriteInt(v);
        }

        public void WriteUIntWithTag(uint v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X04);
            WriteUint(v);
        }

        public void WriteLongWithTag(Int64 v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X08);
            WriteLong(v);
        }

        public void WriteULongWithTag(UInt64 v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X08);
            WriteULong(v);
        }

        public void WriteFloatWithTag(float v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X04);
            WriteFloat(v);
        }

        public void WriteDoubleWithTag(double v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X08);
            WriteDouble(v);
        }

        public void WriteBoolWithTag(bool v, byte tag)
        {
            WriteByte(tag);
            WriteByte(0X01);
            // WriteBool writes one byte, which matches the width byte 1 written before it.
            WriteBool(v);
        }
    }

    /// <summary>
    /// Reads values sequentially from a byte array by advancing _Position. The only bounds checks
    /// are the array's own, so reading past the data throws from the indexer or from BitConverter.
    /// </summary>
    public class EProtoOutStream        
    {
        private byte[] _Buf;
        //读取的当前位置
        private int _Position;
        

        public EProtoOutStream(byte[] buf)
        {
            _Buf = buf;

            _Position = 0;
        }
        public EProtoOutStream(MemoryStream stream)
        {
            // GetBuffer exposes the whole backing array, including any capacity beyond Length.
            // Reading starts at 0 whatever the stream's Position is.
            _Buf = stream.GetBuffer();
            _Position = 0;
        }
        

        public int Position
        {
            get { return _Position; }
        }

        public sbyte ReadSbyte()
        {
            var b = (sbyte)_Buf[_Position];
            _Position += 1;
            return b;
        }

        public byte ReadByte()
        {
            var b = _Buf[_Position];
            _Position += 1;
            return b;
        }


        public short ReadShort()
        {
            // BitConverter uses the machine's byte order, while BinaryWriter always writes
            // little-endian, so the two agree on little-endian hosts.
            var s = BitConverter.ToInt16(_Buf, _Position);
            _Position += sizeof(Int16);
            return s;
        }
        
        public UInt16 ReadUShort()
        {
            var v = BitConverter.ToUInt16(_Buf, _Position);

            _Position += sizeof(UInt16);

            return v;
        }       

        public UInt16 ReadUShortNoOffset()
        {
            // Returns the next two bytes as a ushort without moving the cursor.
            return BitConverter.ToUInt16(_Buf, _Position);
        }


        public Int32 ReadInt()
        {
            var v = BitConverter.ToInt32(_Buf, _Position);

            _Position += sizeof(Int32);

            return v;
        }

        public uint ReadUint()
        {
            var v = BitConverter.ToUInt32(_Buf, _Position);

            _Position += sizeof(uint);

            return v;
        }


        public Int64 ReadLong()
        {
            var v = BitConverter.ToInt64(_Buf, _Position);

            _Position += sizeof(UInt64);

            return v;
        }


        public UInt64 ReadULong()
        {
            UInt64 v = BitConverter.ToUInt64(_Buf, _Position);

            _Position += sizeof(UInt64);

            return v;
        }


        public float ReadFloat()
        {
            var v = BitConverter.ToSingle(_Buf, _Position);

            _Position += sizeof(float);

            return v;
        }
        
        public double ReadDouble()
        {
            var v = BitConverter.ToDouble(_Buf, _Position);

            _Position += sizeof(double);

            return v;
        }


        public bool ReadBool()
        {
            bool b;
            // Any nonzero byte counts as true.
            if (_Buf[_Position] == 0)
                b = false;
            else
                b = true;
            _Position += 1;
            return b;
        }
        

        public int ReadVarSize()
        {
            // Reverses WriteVarSize. A first byte below 255 is the value itself. 0xFF means a
            // ushort follows, and a ushort of 0xFFFF means an int follows. Example: the bytes FF
            // 2C 01 give 300 on a little-endian host.
            int nSize = ReadByte();
            if (nSize < 255)
            {
                return nSize;
            }
            else
            {
                nSize = ReadUShort();
                if (nSize < System.UInt16.MaxValue)
                {
                    return nSize;
                }
                else
                {
                    return ReadInt();
                }
            }            
        }

        public string ReadString()
        {
            // Reads a varsize byte count, then decodes that many GB2312 bytes; a count of 0 gives
            // an empty string.
            var len = ReadVarSize();
            var s = EncodingExtension.GB2312.GetString(_Buf, _Position, len);
            _Position += len;

            return s;
        }

        public string ReadString(int nStringLen)
        {
          
            // Fixed-width read for fields written by WriteFixedLengthString. Padding bytes are
            // decoded along with the text and are not trimmed.
            var s = EncodingExtension.GB2312.GetString(_Buf, _Position, nStringLen);
            _Position += nStringLen;

            return s;
        }

        public string ReadStringWithLen(int nStringLen)
        {

            // Behaves exactly like ReadString(int).
            var s = EncodingExtension.GB2312.GetString(_Buf, _Position, nStringLen);
            _Position += nStringLen;
            
            return s;
        }

        public void ReadStringArray(ref string[] a)
        {
            // Reads only the count, not the tag or the total size. a must be non-null and at least
            // count long, because it is filled in place and never resized.
            var len = ReadVarSize();
            for (var i = 0; i < len; i++)
            {
                a[i] = ReadString();
            }
        }

        public void ReadStringList(ref List<string> a)
        {
            var nLen = ReadVarSize();

            // Creates the list when null; otherwise the caller's list is cleared and refilled, so
            // one list can be reused across reads.
            if (a == null)
            {
                a = new List<string>(nLen);
            }

            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadString()); }
        }

        public void ReadByteArray(ref byte[] a)
        {
            var len = ReadVarSize();
            // Copies bytes straight from the buffer and advances the cursor once at the end,
            // rather than once per byte.
            for (var i = 0; i < len; i++)
            {
                a[i] = _Buf[_Position + i];
            }
            _Position += len;
        }

        public void ReadByteList(ref List<byte> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<byte>();
            }

             a.Clear();
            for (var i = 0; i < nLen; i++)
                a.Add(ReadByte());
        }



        public void ReadSByteArray(ref sbyte[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++)
            {
                a[i] = (sbyte)_Buf[_Position + i];
            }
            _Position += len;
        }

        public void ReadSByteList(ref List<sbyte> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<sbyte>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadSbyte()); }
        }



        public void ReadShortArray(ref Int16[] a)
        {
            var len = ReadVarSize();
            // Like the other array readers, this fills the caller's array from index 0 and leaves
            // any elements past the count untouched.
            for (var i = 0; i < len; i++)
            {
                a[i] = ReadShort();
            }
        }

        public void ReadUShortArray(ref UInt16[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++)
            {
                a[i] = ReadUShort();
            }
        }

        public void ReadShortList(ref List<Int16> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<Int16>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadShort()); }
        }

        public void ReadUShortList(ref List<UInt16> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<UInt16>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadUShort()); }
        }


        public void ReadIntArray(ref Int32[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadInt(); }
        }

        public void ReadUIntArray(ref uint[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadUint(); }
        }

        public void ReadIntList(ref List<Int32> a)
        {
            var nLen = ReadVarSize();
            if(a == null)
            {
                a = new List<int>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadInt()); }
        }

        public void ReadUIntList(ref List<uint> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<uint>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadUint()); }
        }

        public void ReadLongArray(ref Int64[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadLong(); }
        }

        public void ReadULongArray(ref UInt64[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadULong(); }
        }

        public void ReadLongList(ref List<Int64> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<long>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadLong()); }
        }

        public void ReadULongList(ref List<UInt64> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<UInt64>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadULong()); }
        }


        public void ReadFloatArray(ref float[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadFloat(); }
        }
        public void ReadDoubleArray(ref double[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadDouble(); }
        }

        public void ReadDoubleList(ref List<double> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<double>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadDouble()); }
        }

        public void ReadFloatList(ref List<float> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<float>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadFloat()); }
        }


        public void ReadBoolArray(ref bool[] a)
        {
            var len = ReadVarSize();
            for (var i = 0; i < len; i++) { a[i] = ReadBool(); }
        }

        public void ReadBoolList(ref List<bool> a)
        {
            var nLen = ReadVarSize();
            if (a == null)
            {
                a = new List<bool>();
            }
            a.Clear();
            for (var i = 0; i < nLen; i++) { a.Add(ReadBool()); }
        }


        //返回buffer的偏移，之所以这么做完全是因为RAWDATA
        public void Offset(int off)
        {
            // No range check is made; a negative off moves the cursor back.
            _Position += off;
        }

        public void SetPosition(int pos)
        {
            // Absolute move, for example back to a value previously read from Position.
            _Position = pos;
        }
    }
}
