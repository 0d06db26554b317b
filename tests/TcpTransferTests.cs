using System.Collections.Generic;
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
            TcpTransfer server = new TcpTransfer { receiveTimeout = 5000 };
            server.OnConnect += (s, e) => connected.Set();
            server.OnDisconnect += (s, e) => disconnected.Set();
            server.OnReceive += (s, e) =>
            {
                lock (received) received.Add(Encoding.UTF8.GetString(e.data));
                server.Send(e.data, e.remote_client);
            };
            server.StartServer(port);

            TcpTransfer client = new TcpTransfer { receiveTimeout = 5000 };
            Assert.True(client.Connect("127.0.0.1", port));
            Assert.True(connected.WaitOne(5000));
            Assert.True(client.Send("hello", client.masterClient));
            Assert.Equal("hello", client.Receive(client.masterClient));
            Assert.True(client.Ping(client.masterClient));
            Assert.True(client.Send(new byte[] { 65, 66, 0, 67 }, client.masterClient));
            Assert.Equal(new byte[] { 65, 66, 0, 67 }, client.ReceiveEx(client.masterClient));

            TcpTransfer second = new TcpTransfer { receiveTimeout = 5000 };
            Assert.True(second.Connect("127.0.0.1", port, out TcpClient secondClient));
            Assert.True(second.Send("again", secondClient));
            Assert.Equal("again", second.Receive(secondClient));
            lock (received) Assert.Equal(new[] { "hello", "AB\0C", "again" }, received);

            client.Stop();
            Assert.True(disconnected.WaitOne(5000));
            server.Stop();
            Assert.False(new TcpTransfer().Connect("127.0.0.1", Loopback.FreePort()));
        }
    }
}
