using System.Net;
using System.Net.Sockets;
using Xunit;

// ClientList keeps one static list for every TcpTransfer in the process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WSRFID.Tests
{
    static class Loopback
    {
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
