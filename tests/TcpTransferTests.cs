/*
 * Exercises TcpTransfer as both server and client over loopback. Messages are checked through the
 * OnConnect, OnReceive and OnDisconnect handlers, with ManualResetEvents used to wait for handler
 * calls on other threads. The cases covered are echoing in both string and byte form, ping packets
 * that never reach OnReceive, and separate client lists for a server and a client in one process.
 * The tests also cover a framed header split across two TCP segments, a port already in use,
 * recovery after a throwing connect handler, and send failure when the peer resets mid-transfer.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TcpTransferLib;
using Xunit;

namespace WSRFID.Tests
{
    public class TcpTransferTests
    {
        [Fact]
        public void ServerEchoesClientPacketsAndSkipsPings()
        {
            int port = Loopback.FreePort();
            List<string> received = new List<string>();
            ManualResetEvent connected = new ManualResetEvent(false), disconnected = new ManualResetEvent(false);
            // The receive timeout keeps a blocked read from hanging the test.
            TcpTransfer server = new TcpTransfer { receiveTimeout = 5000 };
            server.OnConnect += (s, e) => connected.Set();
            server.OnDisconnect += (s, e) => disconnected.Set();
            server.OnReceive += (s, e) =>
            {
                lock (received) received.Add(Encoding.UTF8.GetString(e.data));
                // The handler echoes each packet back to the connection it came from.
                server.Send(e.data, e.remote_client);
            };
            server.StartServer(port);

            TcpTransfer client = new TcpTransfer { receiveTimeout = 5000 };
            Assert.True(client.Connect("127.0.0.1", port));
            Assert.True(connected.WaitOne(5000));
            Assert.True(client.Send("hello", client.masterClient));
            Assert.Equal("hello", client.Receive(client.masterClient));
            // A ping succeeds but adds nothing to the received list below.
            Assert.True(client.Ping(client.masterClient));
            Assert.True(client.Send(new byte[] { 65, 66, 0, 67 }, client.masterClient));
            // A zero byte in the middle survives the round trip, which appears on the server as
            // "AB\0C".
            Assert.Equal(new byte[] { 65, 66, 0, 67 }, client.ReceiveEx(client.masterClient));

            TcpTransfer second = new TcpTransfer { receiveTimeout = 5000 };
            // This overload returns its own TcpClient instead of using masterClient.
            Assert.True(second.Connect("127.0.0.1", port, out TcpClient secondClient));
            Assert.True(second.Send("again", secondClient));
            Assert.Equal("again", second.Receive(secondClient));
            lock (received) Assert.Equal(new[] { "hello", "AB\0C", "again" }, received);

            client.Stop();
            // Stopping the client raises OnDisconnect on the server.
            Assert.True(disconnected.WaitOne(5000));
            server.Stop();
            // Connecting to a port where nothing listens returns false rather than throwing.
            Assert.False(new TcpTransfer().Connect("127.0.0.1", Loopback.FreePort()));
        }

        [Fact]
        public void ServerAndClientInOneProcessKeepTheirOwnClients()
        {
            int port = Loopback.FreePort();
            ManualResetEvent connected = new ManualResetEvent(false);
            TcpTransfer server = new TcpTransfer();
            server.OnConnect += (s, e) => connected.Set();
            server.StartServer(port);
            TcpTransfer client = new TcpTransfer();
            Assert.True(client.Connect("127.0.0.1", port));
            Assert.True(connected.WaitOne(5000));
            // Each instance counts only its own connection. If the list were shared between
            // instances, both counts would be two.
            Assert.Equal(1, server.clients.Count);
            Assert.Equal(1, client.clients.Count);
            client.Stop();
            server.Stop();
        }

        [Fact]
        public void ServerReadsAHeaderThatArrivesInTwoSegments()
        {
            int port = Loopback.FreePort();
            ManualResetEvent received = new ManualResetEvent(false);
            string text = null;
            TcpTransfer server = new TcpTransfer { receiveTimeout = 5000 };
            server.OnReceive += (s, e) => { text = Encoding.UTF8.GetString(e.data); received.Set(); };
            server.StartServer(port);
            using (TcpClient raw = new TcpClient { NoDelay = true })
            {
                raw.Connect("127.0.0.1", port);
                byte[] packet = Packet.CreatePacket(Encoding.UTF8.GetBytes("split"));
                // Sends the framed packet as two writes, the first only three bytes long. NoDelay
                // and the 200 ms pause keep the writes in separate segments, so the server has to
                // assemble a partial read.
                raw.Client.Send(packet, 0, 3, SocketFlags.None);
                Thread.Sleep(200);
                raw.Client.Send(packet, 3, packet.Length - 3, SocketFlags.None);
                Assert.True(received.WaitOne(5000));
                Assert.Equal("split", text);
            }
            server.Stop();
        }

        [Fact]
        public void ServerRefusesAPortInUseAndAcceptsAgainAfterAThrowingConnectHandler()
        {
            TcpListener taken = new TcpListener(IPAddress.Any, 0);
            taken.Start();
            // The port is still held by the listener, so StartServer throws SocketException.
            Assert.Throws<SocketException>(() => new TcpTransfer().StartServer(((IPEndPoint)taken.LocalEndpoint).Port));
            taken.Stop();

            int port = Loopback.FreePort();
            ManualResetEvent thrown = new ManualResetEvent(false), received = new ManualResetEvent(false);
            TcpTransfer server = new TcpTransfer { receiveTimeout = 5000 };
            // Throws only on the first connection. WaitOne(0) is false until Set runs, and Set
            // returns true, so the throw happens once.
            server.OnConnect += (s, e) => { if (!thrown.WaitOne(0) && thrown.Set()) throw new InvalidOperationException(); };
            server.OnReceive += (s, e) => received.Set();
            server.StartServer(port);
            Assert.True(new TcpTransfer().Connect("127.0.0.1", port));
            Assert.True(thrown.WaitOne(5000));
            Thread.Sleep(200);
            TcpTransfer second = new TcpTransfer();
            // A later connection that is accepted and delivers data shows that the accept loop
            // survived the exception.
            Assert.True(second.Connect("127.0.0.1", port));
            Assert.True(second.Send("after", second.masterClient));
            Assert.True(received.WaitOne(5000));
            server.Stop();
        }

        [Fact]
        public void SendReportsFailureWhenThePeerResetsInTheMiddle()
        {
            TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            TcpTransfer sender = new TcpTransfer();
            Assert.True(sender.Connect("127.0.0.1", ((IPEndPoint)peer.LocalEndpoint).Port));
            TcpClient accepted = peer.AcceptTcpClient();
            // Closing with linger time zero resets the connection 300 ms into the transfer, while
            // the 64 MiB (67,108,864 byte) send is still in progress.
            new Thread(() => { Thread.Sleep(300); accepted.LingerState = new LingerOption(true, 0); accepted.Close(); }).Start();
            Assert.False(sender.Send(new byte[64 << 20], sender.masterClient));
            // The string overload also returns false on the connection that was reset.
            Assert.False(sender.Send(new string('x', 64 << 20), sender.masterClient));
            peer.Stop();
        }
    }
}
