/*
 * Carries one received payload, with the marker and length already stripped, together with the
 * client that sent it.
 */
using System;
using System.Net.Sockets;

namespace TcpTransferLib
{
    public class PacketReceiveEventArgs : EventArgs
    {
        public readonly byte[] data;
        public readonly TcpClient remote_client;

        public PacketReceiveEventArgs(byte[] packet, TcpClient client)
        {
            this.data = packet;
            this.remote_client = client;
        }
    }
}
