// Stand-in for the tracking server that the app talks to (the real one can't be had here): starts the
// library's TrackingServer and answers its five events from a data file; stored records live in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;

namespace TrackingServerStub
{
    public class TrackingData
    {
        public List<TDUser> Users;
        public List<TDItem> Items;
        public List<TDOrder> Orders;
    }

    public class TrackingServerStub
    {
        private readonly TrackingData data;
        private readonly TrackingServer server = new TrackingServer();
        private readonly List<TDRFIDTracking> stored = new List<TDRFIDTracking>();
        private readonly SerializerDeserializer sde = new SerializerDeserializer();

        public TrackingServerStub(string dataFile)
        {
            data = (TrackingData)sde.DeSerialize(File.ReadAllText(dataFile), typeof(TrackingData));
            if (data == null)
                throw new InvalidDataException("cannot read " + dataFile);
            server.OnGetItemList += (c, user) => Reply(c, user, TDContainer.TransferCommand.ItemList,
                new TDItemList { Items = data.Items }, typeof(TDItemList));
            server.OnGetOrderList += (c, user) => Reply(c, user, TDContainer.TransferCommand.OrderList,
                new TDOrderList { Orders = data.Orders }, typeof(TDOrderList));
            server.OnGetRFIDTrackingList += (c, user, processes) =>
            {
                lock (stored)
                    Reply(c, user, TDContainer.TransferCommand.RFIDTrackingList,
                        new TDRFIDTrackingList { RFIDTrackings = stored.Where(r => processes != null && processes.Contains(r.Process)).ToList() }, typeof(TDRFIDTrackingList));
            };
            server.OnRFIDTrackingList += (c, user, list, initProcess) =>
            {
                if (Known(user) && list != null && list.RFIDTrackings != null)
                    lock (stored)
                        foreach (TDRFIDTracking r in list.RFIDTrackings)
                        {
                            if (string.IsNullOrEmpty(r.Process) && !string.IsNullOrEmpty(initProcess))
                                r.Process = initProcess;
                            stored.Add(r);
                            Console.WriteLine("stored: Epc={0} Articlenumber={1} Process={2} Ordernumber={3} DeviceId={4} Timestamp={5:s} Extra1={6} Extra2={7}",
                                r.Epc, r.Articlenumber, r.Process, r.Ordernumber, r.DeviceId, r.Timestamp, r.Extra1, r.Extra2);
                        }
                Reply(c, user, TDContainer.TransferCommand.RFIDTrackingList, true, typeof(bool));
            };
            server.OnDeleteRFIDTracking += (c, user, list) =>
            {
                if (Known(user) && list != null && list.RFIDTrackings != null)
                    lock (stored)
                        stored.RemoveAll(r => list.RFIDTrackings.Any(d => d.Epc == r.Epc));
                Reply(c, user, TDContainer.TransferCommand.DeleteRFIDTracking, true, typeof(bool));
            };
        }

        private bool Known(TDUser user)
        {
            return user != null && data.Users.Any(u => u.Username == user.Username && u.Password == user.Password);
        }

        // A request of an unknown user gets an empty ParameterList, so the client returns null or false
        private void Reply(TcpClient client, TDUser user, TDContainer.TransferCommand command, object value, Type type)
        {
            TDContainer container = server.BuildContainer(command);
            if (Known(user))
                container.ParameterList.Add(sde.Serialize(value, type));
            server.Response(client, container);
        }

        public void Start(int port)
        {
            server.Start(port);
        }

        public void Stop()
        {
            server.Stop();
        }

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: PORT DATAFILE");
                return 2;
            }
            new TrackingServerStub(args[1]).Start(int.Parse(args[0]));
            Console.WriteLine("tracking server stand-in on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
