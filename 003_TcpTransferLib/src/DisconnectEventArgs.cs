/*
 * Carries the remote and local endpoint strings taken when reading began, so they are still
 * available after the socket is closed.
 */
using System;
using System.Net.Sockets;

namespace TcpTransferLib
{
    public class DisconnectEventArgs : EventArgs
    {
        public readonly string remote_endpoint;
        public readonly string local_endpoint;

        public DisconnectEventArgs(string rep, string lep)
        {
            this.remote_endpoint = rep;
            this.local_endpoint = lep;
        }
    }
}
