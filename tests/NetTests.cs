/*
 * Drives a client session against a loopback TCP listener in the same process, with the test
 * acting as the server. Session events are logged as strings in a queue, and Pump runs engine
 * frames until the joined log matches the expected text. It returns the log either way, so a
 * failed assertion shows the real sequence. Head0 and Head1 build server packets in the two header
 * formats. The tests cover fragmented input, bad signs, short sessions, closing during a connect,
 * server close, refused and unresolvable connects, disposal, and the receive filters on their own.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Blaze.Framework;
using Fenralia.Platform.Core;
using Fenralia.Platform.Core.Protocols;
using SuperSocket.ProtoBase;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these tests never pump the shared
    /// engine at the same time as others in the collection.
    /// </summary>
    [Collection("Engine")]
    public class NetTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Port reads it back after Start.
        /// </summary>
        private readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ClientSession mSession = new ClientSession();
        private readonly ConcurrentQueue<string> mEvents = new ConcurrentQueue<string>();
        private TcpClient mServer;
        /// <summary>
        /// Set by Pump so that events dispatched while that thread pumps frames count as being on
        /// the fiber.
        /// </summary>
        private int mTestThread;

        public NetTests()
        {
            // Must run before any session event fires, because Add queries IsInMainThread.
            MainThreadFiber.Initialize();
            mListener.Start();
            mSession.Connected += (s, e) => Add("connected");
            mSession.Closed += (s, e) => Add("closed");
            mSession.Error += (s, e) => Add("error");
            // A package body of 1, 2, 3 is logged as "1,2,3".
            mSession.NewPackageReceived += p => Add(string.Join(",", p.Stream.ToArray()));
        }

        public void Dispose()
        {
            mSession.Dispose();
            // mServer stays null when a test never accepted a connection.
            mServer?.Close();
            mListener.Stop();
        }

        private int Port { get { return ((IPEndPoint)mListener.LocalEndpoint).Port; } }

        // Marks events raised off the main-thread fiber (neither its thread nor the pumping one).
        private void Add(string name)
        {
            var onFiber = MainThreadFiber.IsInMainThread || Environment.CurrentManagedThreadId == mTestThread;
            // A "!" suffix makes Pump's exact match fail, so every expected log also proves the
            // events were raised on the fiber.
            mEvents.Enqueue(onFiber ? name : name + "!");
        }

        private string Pump(string expected)
        {
            mTestThread = Environment.CurrentManagedThreadId;
            // The short sleep gives the socket threads time between frames; 2500 bounds the wait.
            EngineHost.RunUntil(() => { Thread.Sleep(2); return string.Join("|", mEvents) == expected; }, 2500);
            return string.Join("|", mEvents);
        }

        private NetworkStream Connect()
        {
            // BeginConnect returns at once, which lets this same thread block in AcceptTcpClient.
            mSession.BeginConnect("127.0.0.1", Port);
            mServer = mListener.AcceptTcpClient();
            // Sends small writes without delay, which matters most for the byte-by-byte split.
            mServer.NoDelay = true;
            Assert.Equal("connected", Pump("connected"));
            return mServer.GetStream();
        }

        private static byte[] Head0(params byte[] body)
        {
            // Header0 is 23 bytes with the sign at offset 0, the body length at offset 5 and zeros
            // elsewhere; Head0(1, 2, 3) is 26 bytes long, with 3 at offset 5.
            var head = new byte[23];
            BitConverter.GetBytes(0xAABBCCDD).CopyTo(head, 0);
            BitConverter.GetBytes(body.Length).CopyTo(head, 5);
            return head.Concat(body).ToArray();
        }

        private static byte[] Head1(params byte[] body)
        {
            return NetHead.stPacketHead2.MakeBytes((uint)body.Length, 0, body);
        }

        [Theory]
        [InlineData("whole")]
        [InlineData("bytes")]
        [InlineData("together")]
        public void SessionSendsHeader2AndRaisesEachServerPackageOnce(string split)
        {
            var server = Connect();
            var stream = InOutStreamPool.GetInStream();
            // A used stream goes back to the pool first. The exact 12 bytes asserted below show
            // that its -1 never reaches the next send.
            stream.WriteInt(-1);
            InOutStreamPool.PutInStream(stream);
            stream = InOutStreamPool.GetInStream();
            stream.Write(new byte[] { 9, 8 });
            mSession.Send(stream);
            var sent = new byte[12];
            Assert.Equal(12, server.Read(sent, 0, 12));
            // A 10-byte header followed by the 2-byte body 09-08.
            Assert.Equal("DD-CC-BB-AA-01-02-00-00-00-00-09-08", BitConverter.ToString(sent));

            // Mixes both formats and includes empty bodies. Only four entries are expected, so
            // packages with no body are never raised.
            var packages = new[] { Head0(1, 2, 3), Head1(4, 5), Head1(), Head0(), Head0(6), Head1(7) };
            var all = packages.SelectMany(p => p).ToArray();
            // Sends one write per package, one write per byte, or all the bytes in a single write.
            var writes = split == "whole" ? packages : split == "bytes" ? all.Select(b => new[] { b }).ToArray() : new[] { all };
            foreach (var write in writes)
            {
                server.Write(write, 0, write.Length);
                Thread.Sleep(split == "bytes" ? 1 : 0);
            }

            Assert.Equal("connected|1,2,3|4,5|6|7", Pump("connected|1,2,3|4,5|6|7"));
            if (split == "together")
            {
                // After the single write, the debug info shows the whole receive buffer as
                // lowercase hex with no separators.
                Assert.Contains("Buffer=" + BitConverter.ToString(all).Replace("-", "").ToLowerInvariant(), mSession.CollectDebugInfo());
            }
        }

        [Fact]
        public void BadSignIsAnErrorThatCloses()
        {
            // Five bytes that do not begin with a valid sign.
            Connect().Write(new byte[] { 1, 2, 3, 4, 5 }, 0, 5);
            Assert.Equal("connected|error|closed", Pump("connected|error|closed"));
            Assert.NotNull(mSession.LastError);
            Assert.False(mSession.IsConnected);
        }

        [Fact]
        public void ShortSessionClosesAfterTheFirstPackage()
        {
            mSession.IsShort = true;
            var server = Connect();
            var two = Head1(1).Concat(Head1(2)).ToArray();
            server.Write(two, 0, two.Length);
            Assert.Equal("connected|1|closed", Pump("connected|1|closed"));
            // A read of 0 shows that the client really closed its socket; the second package is
            // never raised.
            Assert.Equal(0, server.Read(new byte[4], 0, 4));
        }

        [Fact]
        public void CloseDuringAConnectClosesItWhenItCompletes()
        {
            mSession.BeginConnect("127.0.0.1", Port);
            // Closing before the connect completes still lets the listener accept it, but the
            // session then shuts it, so the server reads 0 and only "closed" is logged.
            mSession.Close();
            mServer = mListener.AcceptTcpClient();
            Assert.Equal(0, mServer.GetStream().Read(new byte[4], 0, 4));
            Assert.Equal("closed", Pump("closed"));
        }

        [Fact]
        public void ServerCloseRaisesClosedRefusedConnectRaisesErrorDisposedSessionThrows()
        {
            Connect();
            mServer.Close();
            Assert.Equal("connected|closed", Pump("connected|closed"));

            var port = Port;
            mListener.Stop();
            mSession.BeginConnect("127.0.0.1", port);
            // The stopped listener refuses the connect, which logs an error with no Connected or
            // Closed before it.
            Assert.Equal("connected|closed|error", Pump("connected|closed|error"));
            Assert.NotNull(mSession.LastError);

            // A host name that does not resolve is an error too.
            mSession.BeginConnectForIOS("no-such-host.invalid", port);
            Assert.Equal("connected|closed|error|error", Pump("connected|closed|error|error"));

            mSession.Dispose();
            Assert.Throws<ObjectDisposedException>(() => mSession.BeginConnect("127.0.0.1", port));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PackageFiltersParseTheirHeaderAndBody(bool header0)
        {
            // Package1ReceiveFilter reads Head0 packets and Package2ReceiveFilter reads Head1
            // packets.
            var filter = header0 ? (FixedHeaderReceiveFilter<PackageInfo>)new Package1ReceiveFilter() : new Package2ReceiveFilter();
            var bytes = header0 ? Head0(5, 6, 7) : Head1(5, 6, 7);
            var data = new BufferList();
            // The first segment stops 4 bytes in, so the header spans two segments.
            data.Add(new ArraySegment<byte>(bytes, 0, 4));
            data.Add(new ArraySegment<byte>(bytes, 4, bytes.Length - 4));

            // The header is taken first; the whole package is fed again for the body.
            Assert.Null(filter.Filter(data, out var rest));
            // 3 is the body length still to be read.
            Assert.Equal(3, rest);
            data.SetLastItemLength(bytes.Length - 4);
            Assert.Equal(new byte[] { 5, 6, 7 }, filter.Filter(data, out rest).Stream.ToArray());
            // Nothing follows the body.
            Assert.Equal(0, rest);
        }
    }
}
