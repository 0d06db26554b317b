/*
 * Keeps the TcpClient connections shared by several threads and closes each one as it leaves the
 * list. The ArrayList is wrapped by ArrayList.Synchronized, and the methods that iterate or change
 * it also lock its SyncRoot, so a snapshot or a clear does not interleave with adds from other
 * threads. RemoveClient and Clear first close each socket through DetroyClient and then drop it
 * from the list.
 */
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;

namespace TcpTransferLib
{
    public class ClientList
    {
        ArrayList clients = ArrayList.Synchronized(new ArrayList());

        public int Count
        {
            get
            {
                return clients.Count;
            }
        }

        /// <summary>
        /// Returns a copy made under the lock, so callers can iterate it without holding SyncRoot
        /// while other threads add or remove clients.
        /// </summary>
        public List<TcpClient> GetClientList()
        {
            List<TcpClient> list = new List<TcpClient>();

            lock (clients.SyncRoot)
            {
                foreach (TcpClient client in clients)
                {
                    list.Add(client);
                }
            }

            return list;
        }

        public void AddClient(TcpClient client)
        {
            lock(clients.SyncRoot)
            {
                clients.Add(client);
            }
        }

        /// <summary>
        /// Each step has its own try, so if one step throws (for example Shutdown on a socket that
        /// never connected), the later steps still run.
        /// </summary>
        public void DetroyClient(TcpClient client)
        {
            // Force Close, Not FIN_WAIT ==> TIME_WAIT
            try
            {
                // A linger option of enabled with zero seconds makes the following Close reset the
                // connection at once.
                if (client != null)
                    client.LingerState = new LingerOption(true, 0);
            }
            catch
            {

            }

            // Abort Connection
            try
            {
                if (client != null)
                    client.Client.Shutdown(SocketShutdown.Both);
            }
            catch
            {

            }

            // Destroy Client
            try
            {
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
            catch
            {

            }
        }

        public void RemoveClient(TcpClient client)
        {
            DetroyClient(client);

            lock (clients.SyncRoot)
            {
                clients.Remove(client);
            }
        }

        /// <summary>
        /// Closes every client before emptying the list, all under one lock, so no client can be
        /// added between the two steps.
        /// </summary>
        public void Clear()
        {
            lock (clients.SyncRoot)
            {
                foreach (TcpClient client in clients)
                {
                    DetroyClient(client);
                }

                clients.Clear();
            }
        }
    }
}
