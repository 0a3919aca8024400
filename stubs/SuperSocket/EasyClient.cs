// Stand-in for the packaged TCP client the game-server session (src/Fenralia/Platform/Core/
// ClientSession.cs) drives: a real AsyncTcpSession from the served ClientEngine.Core package,
// whose received bytes go through a receive filter (ProtoBase.cs) into packages.
using System;
using System.Net;
using System.Net.Sockets;
using SuperSocket.ProtoBase;

namespace SuperSocket.ClientEngine
{
    public class PackageEventArgs<TPackageInfo> : EventArgs
    {
        public PackageEventArgs(TPackageInfo package)
        {
            Package = package;
        }

        public TPackageInfo Package { get; private set; }
    }

    public abstract class EasyClientBase
    {
        // ClientSession.CollectDebugInfo reads this field by reflection.
        private AsyncTcpSession m_Session;

        public bool NoDelay { get; set; }

        public bool IsConnected { get { return m_Session != null && m_Session.IsConnected; } }

        public Socket Socket { get { return m_Session == null ? null : ((IClientSession)m_Session).Socket; } }

        /// <summary>
        /// Connects a new session; its events come through this client.
        /// </summary>
        public void BeginConnect(EndPoint remoteEndPoint)
        {
            var session = new AsyncTcpSession();
            session.NoDelay = NoDelay;
            session.Proxy = new DirectConnector();
            session.Connected += (s, e) => OnConnected();
            session.Closed += (s, e) => Closed?.Invoke(this, EventArgs.Empty);
            session.Error += (s, e) => Error?.Invoke(this, e);
            session.DataReceived += (s, e) => OnDataReceived(e.Data, e.Offset, e.Length);
            m_Session = session;
            session.Connect(remoteEndPoint);
        }

        public void Send(byte[] data)
        {
            m_Session.Send(new ArraySegment<byte>(data));
        }

        public void Close()
        {
            if (m_Session != null)
            {
                m_Session.Close();
            }
        }

        protected virtual void OnConnected()
        {
            Connected?.Invoke(this, EventArgs.Empty);
        }

        protected void OnError(Exception exception)
        {
            Error?.Invoke(this, new ErrorEventArgs(exception));
        }

        protected abstract void OnDataReceived(byte[] data, int offset, int length);

        public event EventHandler Connected;

        public event EventHandler Closed;

        public event EventHandler<ErrorEventArgs> Error;

        /// <summary>
        /// Connects straight to the end point and hands the socket to the session: the session's own
        /// connect now and then never reports a connect that completed at once (seen on loopback).
        /// </summary>
        private class DirectConnector : IProxyConnector
        {
            public void Connect(EndPoint remoteEndPoint)
            {
                var socket = new Socket(remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                socket.ConnectAsync(remoteEndPoint).ContinueWith(task => Completed?.Invoke(this, task.IsFaulted
                    ? new ProxyEventArgs(task.Exception.GetBaseException())
                    : new ProxyEventArgs(socket)));
            }

            public event EventHandler<ProxyEventArgs> Completed;
        }
    }

    public class EasyClient<TPackageInfo> : EasyClientBase where TPackageInfo : IPackageInfo
    {
        private readonly BufferList m_Package = new BufferList();

        private IReceiveFilter<TPackageInfo> m_Filter;

        public void Initialize(IReceiveFilter<TPackageInfo> receiveFilter)
        {
            m_Filter = receiveFilter;
        }

        protected override void OnConnected()
        {
            m_Package.Clear();
            base.OnConnected();
        }

        /// <summary>
        /// Keeps the current package's bytes from its first byte and feeds them to the filter until
        /// it needs more: a null package with rest means the filter took Size bytes and grew its
        /// Size, so the bytes are fed again; after a package the rest starts the next one.
        /// </summary>
        protected override void OnDataReceived(byte[] data, int offset, int length)
        {
            var copy = new byte[length];
            Buffer.BlockCopy(data, offset, copy, 0, length);
            m_Package.Add(new ArraySegment<byte>(copy));

            while (true)
            {
                var last = m_Package.Last;
                int rest;
                var package = m_Filter.Filter(m_Package, out rest);

                if (m_Filter.State == FilterState.Error)
                {
                    m_Package.Clear();
                    OnError(new InvalidOperationException("The receive filter rejected the data."));
                    Close();
                    return;
                }

                if (package == null)
                {
                    if (rest <= 0)
                    {
                        return;
                    }

                    m_Package.SetLastItemLength(last.Count);
                    continue;
                }

                m_Package.Clear();
                NewPackageReceived?.Invoke(this, new PackageEventArgs<TPackageInfo>(package));
                m_Filter.Reset();

                if (rest <= 0)
                {
                    return;
                }

                m_Package.Add(new ArraySegment<byte>(last.Array, last.Offset + last.Count - rest, rest));
            }
        }

        public event EventHandler<PackageEventArgs<TPackageInfo>> NewPackageReceived;
    }
}
