/*
 * Exercises TcpTransfer in one of two modes chosen by the arguments. As a server it sends each
 * received packet back to the client it came from. As a client it sends one text, prints the reply
 * and stops. Exit code 2 reports a wrong argument count or mode.
 */
using System;
using System.Threading;
using TcpTransferLib;

// server PORT: echoes every packet back to its sender. client HOST PORT TEXT: sends TEXT, prints the reply.
class Program
{
    static int Main(string[] args)
    {
        TcpTransfer transfer = new TcpTransfer { receiveTimeout = 60000 };
        if (args.Length == 2 && args[0] == "server")
        {
            transfer.pingOnReceiveTimeout = true;
            transfer.OnConnect += (s, e) => Console.WriteLine("connected " + e.remote_client.Client.RemoteEndPoint);
            transfer.OnReceive += (s, e) => transfer.Send(e.data, e.remote_client);
            transfer.OnDisconnect += (s, e) => Console.WriteLine("disconnected");
            transfer.StartServer(int.Parse(args[1]));
            Console.WriteLine("listening on " + args[1]);
            // This blocks forever so the server keeps running, which means the server branch never
            // reaches the code below.
            Thread.Sleep(Timeout.Infinite);
        }
        if (args.Length == 4 && args[0] == "client")
        {
            if (!transfer.Connect(args[1], int.Parse(args[2])))
            {
                Console.Error.WriteLine("cannot connect");
                return 1;
            }
            transfer.Send(args[3], transfer.masterClient);
            Console.WriteLine(transfer.Receive(transfer.masterClient));
            transfer.Stop();
            return 0;
        }
        Console.Error.WriteLine("usage: server PORT | client HOST PORT TEXT");
        return 2;
    }
}
