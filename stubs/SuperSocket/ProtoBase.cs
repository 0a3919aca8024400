// Stand-in for the protocol layer (packages, receive filters, buffer lists and streams) that the
// game-server session's filters in src/Fenralia/Platform/Core/Protocols build on. Written from
// those callers; EasyClient.cs feeds received bytes through it.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;

namespace SuperSocket.ProtoBase
{
    public interface IPackageInfo
    {
    }

    public enum FilterState
    {
        Normal,
        Error
    }

    public interface IReceiveFilter<TPackageInfo> where TPackageInfo : IPackageInfo
    {
        FilterState State { get; }

        TPackageInfo Filter(BufferList data, out int rest);

        void Reset();
    }

    /// <summary>
    /// The received segments of one package, from its first byte on.
    /// </summary>
    public class BufferList
    {
        private readonly List<ArraySegment<byte>> m_Segments = new List<ArraySegment<byte>>();

        public int Total { get; private set; }

        public int Count { get { return m_Segments.Count; } }

        public ArraySegment<byte> this[int index] { get { return m_Segments[index]; } }

        public ArraySegment<byte> Last { get { return m_Segments[m_Segments.Count - 1]; } }

        public void Add(ArraySegment<byte> segment)
        {
            m_Segments.Add(segment);
            Total += segment.Count;
        }

        public void SetLastItemLength(int length)
        {
            var last = Last;
            m_Segments[m_Segments.Count - 1] = new ArraySegment<byte>(last.Array, last.Offset, length);
            Total += length - last.Count;
        }

        public void Clear()
        {
            m_Segments.Clear();
            Total = 0;
        }
    }

    /// <summary>
    /// This is only part of the library's IBufferStream. The library also reads 16- and 64-bit
    /// integers and strings, and it has integer reads without the byte-order argument, none of
    /// which this stub has.
    /// </summary>
    public interface IBufferStream
    {
        long Length { get; }

        IBufferStream Skip(int count);

        int Read(byte[] buffer, int offset, int count);

        byte ReadByte();

        int ReadInt32(bool littleEndian);

        uint ReadUInt32(bool littleEndian);
    }

    /// <summary>
    /// Reads a BufferList's segments as one stream, from the first byte.
    /// </summary>
    public class BufferStream : IBufferStream
    {
        private readonly BufferList m_Buffers;

        private int m_Position;

        public BufferStream(BufferList buffers)
        {
            m_Buffers = buffers;
        }

        public long Length { get { return m_Buffers.Total; } }

        public IBufferStream Skip(int count)
        {
            m_Position += count;
            return this;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            var read = 0;
            var skip = m_Position;

            for (var i = 0; i < m_Buffers.Count && read < count; i++)
            {
                var segment = m_Buffers[i];

                if (skip >= segment.Count)
                {
                    skip -= segment.Count;
                    continue;
                }

                var length = Math.Min(segment.Count - skip, count - read);
                Buffer.BlockCopy(segment.Array, segment.Offset + skip, buffer, offset + read, length);
                read += length;
                skip = 0;
            }

            m_Position += read;
            return read;
        }

        public byte ReadByte()
        {
            return ReadExactly(1)[0];
        }

        public int ReadInt32(bool littleEndian)
        {
            return (int)ReadUInt32(littleEndian);
        }

        public uint ReadUInt32(bool littleEndian)
        {
            var bytes = ReadExactly(4);
            return littleEndian ? BinaryPrimitives.ReadUInt32LittleEndian(bytes) : BinaryPrimitives.ReadUInt32BigEndian(bytes);
        }

        private byte[] ReadExactly(int count)
        {
            var bytes = new byte[count];

            if (Read(bytes, 0, count) < count)
            {
                throw new IndexOutOfRangeException("Read past the end of the buffer stream.");
            }

            return bytes;
        }
    }

    /// <summary>
    /// Takes Size bytes of a package. A filter that needs more grows Size (ResetSize) and returns
    /// null; the client then feeds the package's bytes again from the first one.
    /// </summary>
    public abstract class FixedSizeReceiveFilter<TPackageInfo> : IReceiveFilter<TPackageInfo>
        where TPackageInfo : IPackageInfo
    {
        private readonly int m_OriginalSize;

        protected FixedSizeReceiveFilter(int size)
        {
            m_OriginalSize = size;
            Size = size;
        }

        public int Size { get; private set; }

        public FilterState State { get; protected set; }

        public virtual TPackageInfo Filter(BufferList data, out int rest)
        {
            rest = 0;

            if (data.Total < Size)
            {
                return default(TPackageInfo);
            }

            if (data.Total > Size)
            {
                rest = data.Total - Size;
                data.SetLastItemLength(data.Last.Count - rest);
            }

            if (!CanResolvePackage(GetBufferStream(data)))
            {
                return default(TPackageInfo);
            }

            return ResolvePackage(GetBufferStream(data));
        }

        public virtual void Reset()
        {
            Size = m_OriginalSize;
            State = FilterState.Normal;
        }

        public abstract TPackageInfo ResolvePackage(IBufferStream bufferStream);

        protected virtual bool CanResolvePackage(IBufferStream bufferStream)
        {
            return true;
        }

        protected BufferStream GetBufferStream(BufferList data)
        {
            return new BufferStream(data);
        }

        protected void ResetSize(int size)
        {
            Size = size;
        }
    }

    /// <summary>
    /// A header of fixed size that tells the body's length; ResolvePackage gets the whole package.
    /// </summary>
    public abstract class FixedHeaderReceiveFilter<TPackageInfo> : FixedSizeReceiveFilter<TPackageInfo>
        where TPackageInfo : IPackageInfo
    {
        private readonly int m_HeaderSize;

        private bool m_FoundHeader;

        protected FixedHeaderReceiveFilter(int headerSize)
            : base(headerSize)
        {
            m_HeaderSize = headerSize;
        }

        public override void Reset()
        {
            base.Reset();
            m_FoundHeader = false;
        }

        protected override bool CanResolvePackage(IBufferStream bufferStream)
        {
            if (m_FoundHeader)
            {
                return true;
            }

            m_FoundHeader = true;
            var bodyLength = GetBodyLengthFromHeader(bufferStream, m_HeaderSize);

            if (bodyLength <= 0)
            {
                return true;
            }

            ResetSize(m_HeaderSize + bodyLength);
            return false;
        }

        protected abstract int GetBodyLengthFromHeader(IBufferStream bufferStream, int length);
    }
}
