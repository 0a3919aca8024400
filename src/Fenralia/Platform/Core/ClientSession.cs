/*
 * Wraps a SuperSocket EasyClient for one TCP connection whose incoming bytes are split into
 * PackageInfo packets by a DynamicHeaderReceiveFilter, and re-raises its connect, close, error and
 * packet callbacks as this class's own events through MainThreadFiber. Each connect method resets
 * the shared filter and clears IsManualClosing; Close sets that flag, after which late connects
 * and packets close the client again instead of reaching listeners, and errors are dropped.
 * Outgoing streams are framed with a packet head by makePacket before being sent.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Text;

using Blaze.Framework;
using Blaze.Framework.Logging;

using SuperSocket.ClientEngine;
using SuperSocket.ClientEngine.Proxy;
using SuperSocket.ProtoBase;

using Fenralia.Platform.Core.Protocols;

namespace Fenralia.Platform.Core
{
	public class ClientSession : IDisposable
	{
        /// <summary>
        /// When true, the session closes itself after handing on each non-empty received package.
        /// </summary>
        public bool IsShort { set; get; }

		/// <summary>
		/// Goes false as soon as Close is called, even while the underlying socket is still open.
		/// </summary>
		public bool IsConnected { get { return !IsManualClosing && mClient.IsConnected; } }

		public bool IsDisposed { get; private set; }

		public bool IsManualClosing { get; private set; }

		public string LastError { get; protected set; }

		public EndPoint RemoteEndPoint { get; private set; }

		public ClientSession()
		{
			var client = new EasyClient<PackageInfo>();

			client.NoDelay = true;

			mClient = client;
			mClient.Initialize(mFilter);

			mClient.Connected += onConnect;
			mClient.NewPackageReceived += onNewPackageReceived;
			mClient.Closed += onClose;
			mClient.Error += onError;
		}

		#region IDisposable Members

		public void Dispose()
		{
			OnDispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		public void BeginConnect(string ip, int port)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}

			var endPoint = new IPEndPoint(IPAddress.Parse(ip), port);

			// Reconnecting to the same endpoint while connected is allowed; only a different
			// endpoint throws.
			if (IsConnected && !Equals(RemoteEndPoint, endPoint))
			{
				throw new InvalidOperationException();
			}

			// Clears the filter's parsing state so it does not carry over from an earlier
			// connection.
			mFilter.Reset();

			IsManualClosing = false;
			mClient.BeginConnect(endPoint);
			RemoteEndPoint = endPoint;
		}

		/// <summary>
		/// Unlike BeginConnect, takes a host name and skips the disposed and endpoint checks.
		/// </summary>
		public void BeginConnectForIOS(string ip, int port)
		{
			mFilter.Reset();

			IsManualClosing = false;

			// Dns.GetHostAddresses blocks, so the lookup runs on a pool thread. A name that does not
			// resolve, or resolves to no address, is reported as an error.
			ThreadPool.QueueUserWorkItem((s) =>
			{
				try
				{
					IPAddress[] addressArray = Dns.GetHostAddresses(ip);
					IPEndPoint endPoint = null;

					// The last address is kept unless an IPv6 address appears first: for [v4 A, v6
					// B, v4 C] B is used, and for [v4 A, v4 C] C is used.
					foreach (IPAddress address in addressArray)
					{
						endPoint = new IPEndPoint(address, port);

						if (address.AddressFamily == AddressFamily.InterNetworkV6)
						{
							break;
						}
					}

					if (endPoint == null)
					{
						throw new SocketException((int)SocketError.HostNotFound);
					}

					mClient.BeginConnect(endPoint);
					RemoteEndPoint = endPoint;
				}
				catch (Exception e)
				{
					// Routed through onError, so the failure is ignored if Close was called
					// meanwhile and otherwise sets LastError.
					onError(this, new SuperSocket.ClientEngine.ErrorEventArgs(e));
				}
			});
		}

		public void Close()
		{
			IsManualClosing = true;
			mClient.Close();
			LastError = null;
		}

		/// <summary>
		/// Uses reflection to reach the private m_Session field and its Buffer property, then
		/// hex-dumps the buffer segment; Len reports the whole backing array's length, not the
		/// segment's count, and trailing '0' characters are trimmed from the result.
		/// </summary>
		public string CollectDebugInfo()
		{
			var sessionField = typeof(EasyClientBase).GetField("m_Session",BindingFlags.Instance|BindingFlags.NonPublic);
			var session = (AsyncTcpSession)sessionField.GetValue(mClient);
			var proertyInfo = typeof(SuperSocket.ClientEngine.ClientSession).GetProperty("Buffer", BindingFlags.Instance | BindingFlags.NonPublic);

			var buffer = (ArraySegment<byte>)proertyInfo.GetValue(session,null);
			var sb = new StringBuilder(buffer.Count);

			for (var i = 0; i < buffer.Count; i++)
			{
				sb.Append(buffer.Array[buffer.Offset+i].ToString("x2"));
			}

			var str = string.Format("Socket:Available={0} LastError={1} Len={2} Buffer={3}", mClient.Socket.Available, LastError, buffer.Array.Length,sb);
			
			return str.TrimEnd('0');
		}

		public bool Send(MemoryStream stream)
		{
			SendRaw(makePacket(stream));
			// Returns true whenever SendRaw does not throw.
			return true;
		}
			
		
		public void SendRaw(byte[] data)
        {
			mClient.Send(data);
		}
			
		protected void OnClose()
		{
			MainThreadFiber.Execute(() =>
			{
				if (Closed != null)
				{
					Closed(this, EventArgs.Empty);
				}

				// Cleared only after the Closed handlers run, so they can still read the endpoint.
				RemoteEndPoint = null;
			});
		}

		protected void OnConnect()
		{
			MainThreadFiber.Execute(() =>
			{
				if (Connected != null)
				{
					Connected(this, EventArgs.Empty);
				}
			});
		}

		/// <summary>
		/// Dispose and the finalizer both come here; the IsDisposed check makes repeat calls do
		/// nothing.
		/// </summary>
		protected void OnDispose(bool isDisposing)
		{
			if (IsDisposed)
			{
				return;
			}

			Close();
			IsDisposed = true;
		}

		protected void OnError(string error)
		{
			MainThreadFiber.Execute(() =>
			{
				if (Error != null)
				{
					// The message is not passed on; listeners read it from LastError, which
					// onError sets before calling here.
					Error(this, EventArgs.Empty);
				}
			});
		}

		private static byte[] makePacket(MemoryStream stream)
		{
			// A null stream yields a head with size 0 and no body.
			var size = stream == null ? 0 : (uint)stream.Length;
			return Protocols.NetHead.stPacketHead2.MakeBytes(size, 0,stream == null ? null : stream.ToArray());
		}

		private void onClose(object sender, EventArgs args)
		{
			OnClose();
		}

		private void onConnect(object sender, EventArgs args)
		{
			// A connect that completes after Close shuts the client down instead of raising
			// Connected.
			if (IsManualClosing)
			{
				mClient.Close();
				return;
			}

			OnConnect();
		}

		private void onError(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
		{
			if (IsManualClosing)
			{
				return;
			}

			LastError = e.Exception.Message;
			OnError(e.Exception.Message);
		}

		private void onNewPackageReceived(object sender, PackageEventArgs<PackageInfo> e)
		{
			if (IsManualClosing)
			{
				mClient.Close();
				return;
			}

			// Empty packages are dropped without reaching listeners.
			if (e.Package == PackageInfo.Empty)
			{
				return;
			}

			MainThreadFiber.Execute(() =>
			{
				if (NewPackageReceived != null)
				{
					NewPackageReceived(e.Package);
				}
			});

            // In short mode the connection is closed after delivery of each package has been
            // handed to MainThreadFiber.
            if (IsShort)
            {
                Close();
            }
		}

		~ClientSession()
		{
			OnDispose(false);
		}

		public event EventHandler Closed;

		public event EventHandler Connected;

		public event EventHandler Error;
		
		public event Action<PackageInfo> NewPackageReceived;
		
		private static readonly Logger mLogger = LogManager.GetLogger(typeof(ClientSession));

		private readonly EasyClient<PackageInfo> mClient;

		/// <summary>
		/// One filter instance serves every connection of this session, which is why each connect
		/// method resets it.
		/// </summary>
		private readonly DynamicHeaderReceiveFilter mFilter = new DynamicHeaderReceiveFilter();
	}
}
