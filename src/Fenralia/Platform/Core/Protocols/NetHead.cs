namespace Fenralia.Platform.Core.Protocols
{
	/// <summary>
	/// 消息包头，分为包头1和包头2，是为了兼容所给出的协议文档
	/// 包头1：23字节的长度，头部为
	///		4字节	包信息，12byte signal+type + 4byte签名
	///		4字节	包数据
	///		4字节	包号
	///		4字节   客户端收到的包数
	///		4字节	特别的包标识
	///		1字节	协议号（主处理方式，用于服务器进行派发/扩充/L5）一级命令字
	///		1字节	补充到32位（可用于扩充成 客端/服务器 新旧版本号等）二级命令字
	///		
	/// 包头2：10字节的长度。
	///		4字节	包信息，12byte signal+type + 4byte签名
	///		1字节    包类型
	///		4字节    数据包体字节数
	///		1字节    上行通知，大厅（热更）=0；阿里云音视频=1
	/// 
	/// 
	///		
	/// </summary>
	public static class NetHead
	{
		public const int PACKETHEADLENGTH = 23;
		public const int PACKETHEAD2LENGTH = 10;

		public const int SIGNLENGTH = 4;
		public const int INTLENGTH = 4;

		public const int TYPELENGTH = 1;
		public const int BYTELENGTH = 1;

		#region stPacketHead

		public struct stPacketHead
		{
			/// <summary>
			/// 1 总体结构
			/// </summary>
			private uint _sign;

			/// <summary>
			/// 0：阿里云原包通信方式（不会用到）
			/// 1：另外一套方案，新包
			/// </summary>
			private byte _headtype;

			/// <summary>
			/// 数据长度
			/// </summary>
			public uint _len;

			/// <summary>
			/// 包号
			/// </summary>
			public uint _packetNo;

			/// <summary>
			/// 客户端收到的包数 uint
			/// </summary>
			public uint _MyRecvNewNo;

			/// <summary>
			/// 特别的包标识，如果是 0xFF FE FD FC是保留的待用标识
			/// </summary>
			public uint _specialPacketSign;

			/// <summary>
			/// 0   AackBack, 1   C2G, 2   G2C
			/// </summary>
			public byte _method;

			/// <summary>
			/// 判断是否在C#处理，是则为TRUE
			/// </summary>
			public bool _bCommonPacket;


			// 初始化
			public void Init()
			{
				_sign = NetConstant.PACKHEAD;
				_headtype = 0x00;
				_len = 0x00;
				_packetNo = 0x00;
				_MyRecvNewNo = 0x00;
				_specialPacketSign = NetConstant.NOTHINGDOHEAD;
				_method = 0x00;
				_bCommonPacket = true;
			}

		}
		#endregion
		#region 包头2

		public struct stPacketHead2
		{
			private uint   _sign;
   
			/// <summary>
			///  1 其它格式, 比如json之类的
			/// </summary>
			private byte	_headtype;
			public	uint	_len;
			public  byte	_method;

			public void Init()
			{
				_sign		= NetConstant.PACKHEAD;
				_headtype	= 0x01;
				_len		= 0x00;
				_method		=	0x00;
			}

			/// <summary>
			/// 获取二类包头处理后的字节数组
			/// </summary>
			/// <param name="len">包体长度</param>
			/// <param name="method">上行通知，大厅（热更）=0；阿里云音视频=1</param>
			/// <returns></returns>
			public static byte[] MakeBytes(uint len, byte method, byte[] extendData = null)
			{
				var head = new stPacketHead2();
				head.Init();
				head._len = len;
				head._method = method;
				byte[] data;
				using (var ms = new System.IO.MemoryStream())
				{
					ms.SetLength(0);
					ms.Write(System.BitConverter.GetBytes(head._sign), 0, NetHead.INTLENGTH);
					ms.WriteByte(head._headtype);
					ms.Write(System.BitConverter.GetBytes(head._len), 0, NetHead.INTLENGTH);
					ms.WriteByte(head._method);
					if (extendData != null)
					{
						ms.Write(extendData, 0, extendData.Length);
					}
					data = ms.ToArray();
				}
				return data;
			}
		}

		#endregion
	}

}
