/*
 * Carries the TcpClient that the listener just accepted, for the OnConnect event.
 */
using System;
using System.Net.Sockets;

namespace TcpTransferLib
{
    public class ConnectEventArgs : EventArgs
    {
        public readonly TcpClient remote_client;

        public ConnectEventArgs(TcpClient client)
        {
            this.remote_client = client;
        }
    }
}
