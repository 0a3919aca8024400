/*
 * Reads typed values from an in-memory byte buffer in little-endian order and serves as the body
 * reader of received packages. Scalar reads return 0 or false when fewer bytes remain than the
 * type needs. Array and string reads first take a 4-byte count and pass it through checkCount,
 * which throws EndOfStreamException if the remaining bytes cannot hold that many elements. Every
 * read advances Position, so values must be read in the order they were written.
 */
using UnityEngine;
using System.Text;
using Fenralia.Platform.Core.Protocols;

namespace InOutStream
{
	public class OutStream : System.IO.MemoryStream
	{
		/// <summary>
		/// Scratch buffer reused by the scalar reads; eight bytes covers the largest value read, a
		/// long.
		/// </summary>
		protected byte[]	_cacheByte = new byte[8];
		#region 构造相关..

		public OutStream ()
		:base()
		{
		}
		
		public OutStream(byte[] buf ) : base(buf) 
		{
			
		} 

		public OutStream(byte[] buf, int offset, int length ) : base(buf, offset, length) 
		{
			
		} 
		#endregion 

		//读取 byte
		public byte ReadLocalByte()
		{
			// MemoryStream.ReadByte returns -1 at the end of the stream, which this cast turns
			// into 255.
			return (byte)base.ReadByte();
		}

		//读取 interger
		public int ReadInt()
		{
			// A short read still advances Position by the bytes it did get before 0 is returned.
			int re = base.Read(this._cacheByte, 0, NetHead.INTLENGTH);
			if(re == -1 || re != NetHead.INTLENGTH)
			{
				return 0;
			}

			// Byte 0 is least significant: bytes 01 02 00 00 give 0x0201, which is 513.
			return (this._cacheByte[0] & 0xFF) |
				(this._cacheByte[1] & 0xFF) << 8 |
				(this._cacheByte[2] & 0xFF) << 16 |
				(this._cacheByte[3] & 0xFF) << 24;
		}

		//读取 unsigned interger
		public uint ReadUInt()//读取uint
		{
			int re = base.Read(this._cacheByte, 0, NetHead.INTLENGTH);
			if(re == -1 || re != NetHead.INTLENGTH)
			{
				return 0;
			}
			
			int value = (this._cacheByte[0] & 0xFF) |
				(this._cacheByte[1] & 0xFF) << 8 | 
				(this._cacheByte[2] & 0xFF) << 16 | 
				(this._cacheByte[3] & 0xFF) << 24;
			return (uint)value;
		}

		//读取 short
		public short ReadShort()
		{			
			int re = base.Read(this._cacheByte, 0, 2);
			if(re == -1 || re != 2)
			{
				return 0;
			}

			return (short)((this._cacheByte[0] & 0xFF) |
				( this._cacheByte[1] & 0xFF) << 8 );

		}

		//读取 usigned short
		public ushort ReadUShort()
		{			
			int re = base.Read(this._cacheByte, 0, 2);
			if(re == -1 || re != 2)
			{
				return 0;
			}
			
			return (ushort)((this._cacheByte[0] & 0xFF) |
				( this._cacheByte[1] & 0xFF) << 8 );
			
		}

		//读取 long
		public long ReadLong()
		{			
			int re = base.Read(this._cacheByte, 0, 8);
			if(re == -1 || re != 8)
			{
				return 0;
			}
			
			int low = (this._cacheByte[0] & 0xFF) |
				(this._cacheByte[1] & 0xFF) << 8 |
				(this._cacheByte[2] & 0xFF) << 16 |
				(this._cacheByte[3] & 0xFF) << 24;


			int high = (this._cacheByte[4] & 0xFF) |
				(this._cacheByte[5] & 0xFF) << 8 |
				(this._cacheByte[6] & 0xFF) << 16 |
				(this._cacheByte[7] & 0xFF) << 24;

			// Both halves are widened through uint so the sign of the low word cannot fill the
			// high bits; low bytes FF FF FF FF with high bytes 00 00 00 00 give 4294967295, not
			// -1.
			return (uint)low | ((long)(uint)high << 32);
		}
		public ulong ReadULong()
		{			
			int re = base.Read(this._cacheByte, 0, 8);
			if(re == -1 || re != 8)
			{
				return 0;
			}
			
			int low = (this._cacheByte[0] & 0xFF) |
				(this._cacheByte[1] & 0xFF) << 8 |
				(this._cacheByte[2] & 0xFF) << 16 |
				(this._cacheByte[3] & 0xFF) << 24;
			
			
			int high = (this._cacheByte[4] & 0xFF) |
				(this._cacheByte[5] & 0xFF) << 8 |
				(this._cacheByte[6] & 0xFF) << 16 |
				(this._cacheByte[7] & 0xFF) << 24;
			
			return (uint)low | ((ulong)(uint)high << 32);
		}

		//读取 Boolean
		public bool ReadBoolean()
		{			
			int re = base.Read(this._cacheByte, 0, 1);
			if(re == -1 || re != 1)
			{
				return false;
			}
			
			if( this._cacheByte[0] != 0 )
			{
				return true;
			}
			return false;
			
		}

		//读取 Float
		public float ReadFloat()
		{
			int re = base.Read(this._cacheByte, 0, NetHead.INTLENGTH);
			if(re == -1 || re != NetHead.INTLENGTH)
			{
				return 0;
			}			
			// Unlike the integer reads, BitConverter uses the machine's byte order.
			return System.BitConverter.ToSingle(this._cacheByte, 0);
		}

		public Matrix4x4[] ReadMatrixArray(int length)
		{
			// A matrix is 16 four-byte floats, 64 bytes, so 3 matrices need 192 bytes left.
			checkCount(length, 16 * NetHead.INTLENGTH);
			Matrix4x4[] matrices = new Matrix4x4[length];
			for ( int i=0; i<length; i++ )
			{
				matrices[i] = ReadMatrix4();
			}
			return matrices;
		}

		public Matrix4x4 ReadMatrix4()
		{
			Matrix4x4 matrix = new Matrix4x4();
			for ( int i=0; i<16; i++ )
			{
				matrix[i] = ReadFloat();
			}
			return matrix;
		}

		//读取 String
		public string ReadString()
		{
			int length = ReadInt();
			// Zero or negative lengths give an empty string without a check; the bytes are decoded
			// as GB2312, while ReadUtf8 below uses UTF-8 without BOM.
			if ( length > 0 )
			{
				checkCount(length, 1);
				byte[] buf = new byte[ length ];
				base.Read( buf, 0, length );
				return Blaze.Framework.EncodingExtension.GB2312.GetString(buf);
			}
			return string.Empty;
		}

		public string ReadUtf8()
		{
			int length = ReadInt();
			if (length > 0)
			{
				checkCount(length, 1);
				byte[] buf = new byte[length];
				Read(buf, 0, length);
				return Blaze.Framework.EncodingExtension.UTF8NoBom.GetString(buf);
			}
			return string.Empty;
		}

		public byte[] ReadByteArray()
		{
			int length = ReadInt();
			// Only zero returns early; a negative count reaches checkCount and throws.
			if ( length == 0 )
			{
				return new byte[0];
			}
			checkCount(length, 1);
			byte[] bufs = new byte[length];
			for ( int i = 0; i < length; i++ )
			{
				bufs[i] = this.ReadLocalByte();
			}
			return bufs;
		}

		public int[] ReadIntArray()
		{
			int length = ReadInt();
			if ( length == 0 )
			{
				return new int[0];
			}
			checkCount(length, NetHead.INTLENGTH);
			int[] bufs = new int[length];
			for ( int i = 0; i < length; i++ )
			{
				bufs[i] = ReadInt();
			}
			return bufs;
		}

		public short[] ReadShortArray()
		{
			int length = ReadInt();
			if ( length == 0 )
			{
				return new short[0];
			}
			checkCount(length, 2);
			short[] bufs = new short[length];
			for ( int i = 0; i < length; i++ )
			{
				bufs[i] = ReadShort();
			}
			return bufs;
		}

		public long[] ReadLongArray()
		{
			int length = ReadInt();
			if ( length == 0 )
			{
				return new long[0];
			}
			checkCount(length, 8);
			long[] bufs = new long[length];
			for ( int i = 0; i < length; i++ )
			{
				bufs[i] = ReadLong();
			}
			return bufs;
		}

		public float[] ReadFloatArray()
		{
			int length = ReadInt();
			if ( length == 0 )
			{
				return new float[0];
			}
			checkCount(length, NetHead.INTLENGTH);
			float[] bufs = new float[length];
			for ( int i = 0; i < length; i++ )
			{
				bufs[i] = ReadFloat();
			}
			return bufs;
		}

		public int GetPos()
		{
			return (int)this.Position;
		}

		public void Offset( int len )
		{
			// Moves relative to the current position; a negative len moves back.
			base.Seek( this.Position + len, System.IO.SeekOrigin.Begin);
		}

		// 元素个数不能超过剩余的字节数
		private void checkCount( int count, int elementSize )
		{
			// Dividing the remaining bytes avoids overflow in count times elementSize: with 10
			// bytes left and 4-byte ints, at most 2 elements pass.
			if ( count < 0 || count > ( this.Length - this.Position ) / elementSize )
			{
				throw new System.IO.EndOfStreamException();
			}
		}

	}
}
