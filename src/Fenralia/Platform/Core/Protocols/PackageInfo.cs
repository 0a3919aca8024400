/*
 * Carries one received package body as a readable OutStream. Empty is a single shared instance
 * built by the private constructor, so its Stream is null and callers recognise it by reference.
 */
using SuperSocket.ProtoBase;
using InOutStream;
using Blaze.Framework;
using Blaze.Framework.Logging;
using Fenralia.Platform.Core.Protocols;

namespace Fenralia.Platform.Core.Protocols
{
	public class PackageInfo : IPackageInfo
	{
		public OutStream Stream { get; private set; }

		public PackageInfo( byte[] data )
		{
			Stream = new OutStream( data );
		}

		public PackageInfo( byte[] buffer, int offset, int length )
		{
			Stream = new OutStream( buffer, offset, length );
		}

		private PackageInfo()
		{
		}

		//是否为空包
		public static readonly PackageInfo Empty = new PackageInfo();
	}
}
