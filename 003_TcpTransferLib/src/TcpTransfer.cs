/*
 * Runs either side of a framed TCP link. StartServer accepts clients on a background listener
 * thread, and Connect opens one outbound link held in masterClient. Every connection goes into
 * clients. When an OnReceive handler is attached, each connection gets a thread that runs
 * PacketReceiver in loop mode: it raises OnReceive for each non-ping frame until the link fails,
 * then removes the client and raises OnDisconnect. Without a handler, callers pull one frame at a
 * time through Receive or ReceiveEx. Send, Ping and the receive path share the timeout fields,
 * bufferChunk and supportTimeout.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Runtime.CompilerServices;

namespace TcpTransferLib
{
    public class TcpTransfer
    {
        /// <summary>
        /// The outbound connection made by Connect; a later Connect keeps it while it still takes a
        /// ping, and otherwise replaces it.
        /// </summary>
        public TcpClient masterClient;

        /// <summary>
        /// Holds accepted and outbound clients alike; Stop closes all of them, and failed sends or
        /// reads remove the client involved.
        /// </summary>
        public ClientList clients = new ClientList();

        TcpListener server;

        public delegate void PacketReceiveEvent(object sender, PacketReceiveEventArgs e);
        public delegate void ConnectEvent(object sender, ConnectEventArgs e);
        public delegate void DisconnectEvent(object sender, DisconnectEventArgs e);
        /// <summary>
        /// Backing delegates: the add and remove accessors below lock on this instance, while the
        /// code that raises an event reads the field directly and checks it for null first.
        /// </summary>
        private PacketReceiveEvent OnReceiveEvent;
        private ConnectEvent OnConnectEvent;
        private DisconnectEvent OnDisconnectEvent;

        public event PacketReceiveEvent OnReceive
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnReceiveEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnReceiveEvent -= value; }
        }

        public event ConnectEvent OnConnect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnConnectEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnConnectEvent -= value; }
        }

        public event DisconnectEvent OnDisconnect
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnDisconnectEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnDisconnectEvent -= value; }
        }

        /// <summary>
        /// Read by the listener loops; Stop sets it to false, and StartServer sets it back to true
        /// so the object can be started again.
        /// </summary>
        bool listening = true;

        /// <summary>
        /// The three timeouts are in milliseconds; on the Poll path they are multiplied by 1000
        /// because Poll takes microseconds, so 1000 ms becomes 1,000,000 µs.
        /// </summary>
        public int connectionTimeout = 1000;
        public int receiveTimeout = 1000;
        public int sendTimeout = 1000;
        /// <summary>
        /// Largest slice passed to one Send call and to each payload Receive call, and also the
        /// starting size of a payload buffer.
        /// </summary>
        public int bufferChunk = 4096;
        bool supportTimeout;
        /// <summary>
        /// When a read gets no bytes, a ping is sent instead of failing, and the read is retried if
        /// the ping goes out.
        /// </summary>
        public bool pingOnReceiveTimeout = false;

        public TcpTransfer()
        {
            CheckTimeoutSupport();
        }

        /// <summary>
        /// supportTimeout is true only for the Windows platform IDs. There the socket
        /// ReceiveTimeout and SendTimeout are used; elsewhere each Receive or Send is preceded by a
        /// Poll with the same timeout.
        /// </summary>
        public void CheckTimeoutSupport()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT ||
                Environment.OSVersion.Platform == PlatformID.Win32S ||
                Environment.OSVersion.Platform == PlatformID.Win32Windows)
            {
                supportTimeout = true;
                return;
            }

            supportTimeout = false;
        }

        public void StartServer(int port)
        {
            listening = true;

            // the first listener starts here, so that a port in use throws to the caller
            server = new TcpListener(System.Net.IPAddress.Any, port);
            server.Start();

            // The accept loop runs on a new thread, so StartServer returns as soon as the port is
            // bound.
            Thread thread = new Thread(delegate () { Listening(port); });
            thread.Start();
        }

        public void Stop()
        {
            // Clearing the flag before stopping the listener matters: when AcceptTcpClient then
            // throws, the inner catch stops the listener and breaks, and the outer loop sees false
            // and ends the thread.
            listening = false;

            if (clients != null)
            {
                // Closing the sockets makes each receiver thread fail its next read, which runs
                // its own removal and OnDisconnect.
                clients.Clear();
            }

            try
            {
                server.Stop();
            }
            catch { }
        }

        /// <summary>
        /// The outer loop rebuilds and restarts the listener after any accept failure, and the
        /// inner loop accepts clients one at a time on this thread.
        /// </summary>
        void Listening(int port)
        {
            while (listening)
            {
                try
                {
                    // server create, when the listener before it was stopped
                    if (!server.Server.IsBound)
                        server = new TcpListener(System.Net.IPAddress.Any, port);

                    // server start
                    server.Start();
                }
                catch { }

                while (listening)
                {
                    try
                    {
                        TcpClient client = server.AcceptTcpClient();

                        AcceptClient(client);
                    }
                    catch
                    {
                        // free the port for the next listener
                        server.Stop();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Registers the client, starts its receive thread, and then raises OnConnect on the
        /// listener thread, so the next accept waits until the handlers return.
        /// </summary>
        void AcceptClient(TcpClient client)
        {
            clients.AddClient(client);

            Thread thread = new Thread(delegate ()
            {
                // Checked when the thread runs: without an OnReceive handler no reader is started,
                // and the caller has to use Receive or ReceiveEx.
                if (OnReceiveEvent != null)
                    PacketReceiver(client, true);
            });

            thread.Start();

            if (OnConnectEvent != null)
            {
                ConnectEventArgs e;
                e = new ConnectEventArgs(client);
                OnConnectEvent(this, e);
            }
        }

        /// <summary>
        /// Reads framed packets from client. With loop true it reads until an error and raises
        /// OnReceive for each packet; with loop false it returns after the first non-ping packet.
        /// In both modes it removes the client and raises OnDisconnect when the link is gone or a
        /// read failed, and it returns null for no data or an empty payload.
        /// </summary>
        byte[] PacketReceiver(TcpClient client, bool loop)
        {
            byte[] return_data = new byte[0];
            bool exception = false;
            string client_ipp = string.Empty;
            string this_ipp = string.Empty;

            try
            {
                if (client != null && client.Client != null)
                {
                    // Endpoints are captured now so DisconnectEventArgs can still be built after
                    // RemoveClient closes the socket; an empty client_ipp later suppresses
                    // OnDisconnect.
                    client_ipp = client.Client.RemoteEndPoint.ToString();
                    this_ipp = client.Client.LocalEndPoint.ToString();
                }

                while (true)
                {
                    byte[] data = null;
                    // Reading starts by expecting the eight-byte marker and length. Once data is
                    // allocated, packet_size switches to the payload length and
                    // already_received_size counts payload bytes only.
                    uint packet_size = Packet.HEADER_SIZE + Packet.PACKET_SIZE;
                    int already_received_size = 0;

                    while (already_received_size < packet_size)
                    {
                        int remainder = (int)packet_size - already_received_size;
                        // Only payload reads are cut to bufferChunk; the header is always read
                        // into one eight-byte buffer.
                        if (data != null && bufferChunk > 0 && remainder > bufferChunk)
                            remainder = bufferChunk;
                        byte[] buffer = new byte[remainder];
                        int count = 0;
                        int header_received = 0;
                        bool retry;

                        do
                        {
                            retry = false;
                            count = 0;

                            if (supportTimeout)
                            {
                                try
                                {
                                    client.ReceiveTimeout = receiveTimeout;
                                    // A timeout or error throws here and leaves count at 0, the
                                    // same result as a closed connection returning 0.
                                    count = client.Client.Receive(buffer, header_received, buffer.Length - header_received, SocketFlags.None);
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    // If nothing is readable within the timeout, count stays 0.
                                    if (client.Client.Poll(receiveTimeout * 1000, SelectMode.SelectRead))
                                    {
                                        count = client.Client.Receive(buffer, header_received, buffer.Length - header_received, SocketFlags.None);
                                    }
                                }
                                catch { }
                            }

                            // No bytes arrived. With pingOnReceiveTimeout, a successful ping keeps
                            // the connection and retries the same read; otherwise the throw ends
                            // all reading and marks the client for removal.
                            if (count <= 0)
                            {
                                if (pingOnReceiveTimeout && Ping(client))
                                    retry = true;
                                else
                                    throw new Exception();
                            }
                            // the header is checked only once all of it is in
                            else if (data == null && (header_received += count) < buffer.Length)
                                retry = true;
                        }
                        while (retry);

                        if (data == null)
                        {
                            // If the eight bytes do not start with the marker, data stays null and
                            // packet_size stays 8, so the next eight bytes are read as a new
                            // header.
                            if (Packet.CheckHeader(buffer))
                            {
                                packet_size = Packet.GetPacketSize(buffer);
                                // The payload buffer starts at no more than bufferChunk bytes; a
                                // payload length of zero gives an empty array and ends the inner
                                // loop at once.
                                data = new byte[Math.Min(packet_size, (uint)Math.Max(bufferChunk, 0))];
                            }
                        }
                        else
                        {
                            // The buffer grows by doubling, computed in long and capped at the
                            // payload length. With bufferChunk 4096 and a 10000-byte payload, it
                            // goes from 4096 to 8192, then to max(16384, 10000) capped at 10000.
                            if (already_received_size + count > data.Length)
                            {
                                long grown = Math.Max((long)data.Length * 2, (long)already_received_size + count);
                                Array.Resize(ref data, (int)Math.Min((long)packet_size, grown));
                            }
                            Buffer.BlockCopy(buffer, 0, data, already_received_size, count);
                            already_received_size += count;
                        }
                    }

                    if (data != null)
                    {
                        // Pings are consumed here and never reach OnReceive or the return value.
                        if (!Packet.CheckPing(data))
                        {
                            //Receive event
                            if (OnReceiveEvent != null)
                            {
                                // Handler exceptions are swallowed, so a throwing handler does not
                                // end the read loop.
                                try
                                {
                                    PacketReceiveEventArgs e;
                                    e = new PacketReceiveEventArgs(data, client);
                                    OnReceiveEvent(this, e);
                                }
                                catch { }
                            }

                            return_data = data;
                        }
                        else
                        {
                            // In single-read mode a ping does not count, and reading goes on until
                            // a real packet arrives.
                            if (loop == false)
                                continue;
                        }
                    }

                    // In loop mode the outer loop ends only through an exception.
                    if(loop == false)
                    {
                        break;
                    }
                }
            }
            catch
            {
                exception = true;
            }

            // The client is removed when its socket is gone, disconnected, or a read failed; a
            // successful single read leaves it registered.
            bool remove_client = false;

            // Receive Ex (Never Connected or Error Occured)
            if (client.Client == null)
            {
                remove_client = true;
            }
            else if (!client.Client.Connected || exception)
            {
                remove_client = true;
            }

            if (remove_client)
            {
                clients.RemoveClient(client);

                if (OnDisconnectEvent != null && client_ipp != string.Empty)
                {
                    DisconnectEventArgs e;
                    e = new DisconnectEventArgs(client_ipp, this_ipp);
                    OnDisconnectEvent(this, e);
                }
            }

            // An empty payload is reported as null, the same as no data.
            if (return_data.Length == 0)
                return null;

            return return_data;
        }

        /// <summary>
        /// Connects masterClient to ip and port within connectionTimeout milliseconds and registers
        /// it. If masterClient is already connected and takes a ping, it is kept and true is
        /// returned without connecting to ip and port.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            if (masterClient == null)
            {
                masterClient = new TcpClient();
            }
            else if (masterClient.Client == null)
            {
                masterClient = new TcpClient();
            }
            else if (masterClient.Client.Connected)
            {
                // A socket that is readable with nothing available means the peer has closed, so
                // the old client is closed and replaced; the 1000 passed to Poll is in
                // microseconds.
                if (Ping(masterClient))
                {
                    // asynchronous shutdown
                    if (masterClient.Client.Poll(1000, SelectMode.SelectRead) && masterClient.Client.Available == 0)
                    {
                        clients.DetroyClient(masterClient);
                        masterClient = new TcpClient();
                    }
                    else
                    {
                        if (masterClient.Client.Connected)
                            return true;
                    }
                }
                else
                {
                    clients.DetroyClient(masterClient);
                    masterClient = new TcpClient();
                }
            }

            bool connect_confirm = false;

            // The connect runs on its own thread so the wait can be cut off at connectionTimeout;
            // that thread is not stopped and may still finish later.
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    masterClient.Connect(ip, port);
                }
                catch { }
            });

            thread.Start();
            thread.Join(connectionTimeout);

            //  Ping is the most excellent verification.
            if (Ping(masterClient))
                connect_confirm = true;

            // Success rests on the Ping above; that ping reaches the peer as a ping frame, which
            // the peer's PacketReceiver drops.
            if (connect_confirm)
            {
                clients.AddClient(masterClient);
                if (OnReceiveEvent != null)
                {
                    // The receiver for the outbound link runs at highest priority; without an
                    // OnReceive handler the caller must read with Receive or ReceiveEx.
                    ThreadStart t = delegate () { PacketReceiver(masterClient, true); };

                    new Thread(t) { Priority = ThreadPriority.Highest }.Start();
                }
            }
            else
            {
                // A failed attempt closes masterClient but leaves the field pointing at the closed
                // client.
                clients.DetroyClient(masterClient);
            }

            return connect_confirm;
        }

        /// <summary>
        /// Same steps as Connect(ip, port), and also hands back masterClient through
        /// connected_client on success, or null on failure.
        /// </summary>
        public bool Connect(string ip, int port, out TcpClient connected_client)
        {
            if (masterClient == null)
            {
                masterClient = new TcpClient();
            }
            else if (masterClient.Client == null)
            {
                masterClient = new TcpClient();
            }
            else if (masterClient.Client.Connected)
            {
                if (Ping(masterClient))
                {
                    // asynchronous shutdown
                    if (masterClient.Client.Poll(1000, SelectMode.SelectRead) && masterClient.Client.Available == 0)
                    {
                        clients.DetroyClient(masterClient);
                        masterClient = new TcpClient();
                    }
                    else
                    {
                        if (masterClient.Client.Connected)
                        {
                            connected_client = masterClient;
                            return true;
                        }
                    }
                }
                else
                {
                    clients.DetroyClient(masterClient);
                    masterClient = new TcpClient();
                }

            }

            connected_client = null;
            bool connect_confirm = false;

            Thread thread = new Thread(delegate ()
            {
                try
                {
                    masterClient.Connect(ip, port);
                }
                catch { }
            });

            thread.Start();
            thread.Join(connectionTimeout);

            //  Ping is the most excellent verification.
            if (Ping(masterClient))
                connect_confirm = true;

            if (connect_confirm)
            {
                connected_client = masterClient;
                clients.AddClient(connected_client);
                if (OnReceiveEvent != null)
                {
                    ThreadStart t = delegate () { PacketReceiver(masterClient, true); };

                    new Thread(t) { Priority = ThreadPriority.Highest }.Start();
                }
            }
            else
            {
                clients.DetroyClient(masterClient);
            }

            return connect_confirm;
        }

        /// <summary>
        /// Frames the UTF-8 bytes of data and writes them in slices of at most bufferChunk. Each
        /// Send may take fewer bytes, so offset advances by count. A zero count from a timeout, an
        /// error or a failed Poll stops the loop, removes and closes the client, and returns false.
        /// Example: "hi" gives a 10-byte frame sent in one call.
        /// </summary>
        public bool Send(string data, TcpClient client)
        {
            bool send_confirm = false;

            // Exceptions that reach the outer catch, such as one thrown by Poll, return false
            // without removing the client.
            try
            {
                byte[] final_packet = Packet.CreatePacket(Encoding.UTF8.GetBytes(data));
                int packet_length = final_packet.Length;
                int offset = 0;

                while (offset < packet_length)
                {
                    int remainder = packet_length - offset;
                    int count = 0;

                    if (supportTimeout)
                    {
                        try
                        {
                            client.SendTimeout = sendTimeout;
                            count = client.Client.Send(final_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                        catch { }
                    }
                    else
                    {
                        if (client.Client.Poll(sendTimeout * 1000, SelectMode.SelectWrite))
                        {
                            count = client.Client.Send(final_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                    }

                    if (count > 0)
                    {
                        offset += count;
                        send_confirm = true;
                    }
                    else
                    {
                        send_confirm = false;
                        break;
                    }
                }

                if (!send_confirm)
                {
                    clients.RemoveClient(client);
                }
            }
            catch { send_confirm = false; }

            return send_confirm;
        }

        /// <summary>
        /// Same as the string overload, but frames data as given.
        /// </summary>
        public bool Send(byte[] data, TcpClient client)
        {
            bool send_confirm = false;

            try
            {
                byte[] final_packet = Packet.CreatePacket(data);
                int packet_length = final_packet.Length;
                int offset = 0;

                while (offset < packet_length)
                {
                    int remainder = packet_length - offset;
                    int count = 0;

                    if (supportTimeout)
                    {
                        try
                        {
                            client.SendTimeout = sendTimeout;
                            count = client.Client.Send(final_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                        catch { }
                    }
                    else
                    {
                        if (client.Client.Poll(sendTimeout * 1000, SelectMode.SelectWrite))
                        {
                            count = client.Client.Send(final_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                    }

                    if (count > 0)
                    {
                        offset += count;
                        send_confirm = true;
                    }
                    else
                    {
                        send_confirm = false;
                        break;
                    }
                }

                if (!send_confirm)
                {
                    clients.RemoveClient(client);
                }
            }
            catch { send_confirm = false; }

            return send_confirm;
        }

        /// <summary>
        /// Sends a 12-byte frame whose payload is PING, with the same slicing and timeouts as Send.
        /// True only means every byte was handed to the socket; no reply is awaited, and unlike
        /// Send, a failure does not remove the client.
        /// </summary>
        public bool Ping(TcpClient client)
        {
            bool send_confirm = false;

            try
            {
                byte[] ping_packet = Packet.CreatePacket(Packet.GetBytes(Packet.PING));
                int packet_length = ping_packet.Length;
                int offset = 0;

                while (offset < packet_length)
                {
                    int remainder = packet_length - offset;
                    int count = 0;

                    if (supportTimeout)
                    {
                        try
                        {
                            client.SendTimeout = sendTimeout;
                            count = client.Client.Send(ping_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                        catch { }
                    }
                    else
                    {
                        if (client.Client.Poll(sendTimeout * 1000, SelectMode.SelectWrite))
                        {
                            count = client.Client.Send(ping_packet, offset, remainder > bufferChunk ? bufferChunk : remainder, SocketFlags.None);
                        }
                    }

                    if (count > 0)
                    {
                        offset += count;
                        send_confirm = true;
                    }
                    else
                    {
                        send_confirm = false;
                        break;
                    }
                }
            }
            catch { send_confirm = false; }

            return send_confirm;
        }

        /// <summary>
        /// Reads one non-ping packet synchronously and decodes it as UTF-8. Any failure, or an
        /// empty payload, removes the client; PacketReceiver may already have removed it and raised
        /// OnDisconnect, and the second removal only repeats the close steps.
        /// </summary>
        public string Receive(TcpClient client)
        {
            string received_data = null;

            bool receive_confirm = false;

            try
            {
                if (client.Client.Connected)
                {
                    // If an OnReceive handler is attached, this packet is also raised as an event
                    // before it is returned.
                    byte[] data = PacketReceiver(client, false);

                    if (data != null)
                    {
                        received_data = Encoding.UTF8.GetString(data, 0, data.Length);
                        receive_confirm = true;
                    }
                }
            }
            catch { }

            if (!receive_confirm)
            {
                clients.RemoveClient(client);
            }

            return received_data;
        }

        /// <summary>
        /// Same as Receive, but returns the payload bytes without decoding them.
        /// </summary>
        public byte[] ReceiveEx(TcpClient client)
        {
            byte[] data = null;

            bool receive_confirm = false;

            try
            {
                if (client.Client.Connected)
                {
                    data = PacketReceiver(client, false);

                    if (data != null)
                    {
                        receive_confirm = true;
                    }
                }
            }
            catch { }

            if (!receive_confirm)
            {
                clients.RemoveClient(client);
            }

            return data;
        }
    }
}
