/*
 * Checks TrackingClient against TrackingServer round trip by round trip. Each server event replies
 * through one shared helper, which builds a container for the command, serializes the value with
 * its type and sends the response. The client calls getting item, order and tracking lists, then
 * storing and deleting tracking records. Answers carry data back from the request, the user name
 * and the process list, so the test can see that the request reached the handler. Store and delete
 * calls are recorded in the order they arrive.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;
using Xunit;

namespace WSRFID.Tests
{
    public class TrackingTests
    {
        [Fact]
        public void ClientGetsListsAndStoresThroughServerEvents()
        {
            int port = Loopback.FreePort();
            SerializerDeserializer sde = new SerializerDeserializer();
            TrackingServer server = new TrackingServer();
            List<string> seen = new List<string>();
            // Replies have to name the runtime type so the serializer can write the value. That
            // includes the plain bool used to acknowledge store and delete.
            void Reply(TcpClient client, TDContainer.TransferCommand command, object value, System.Type type)
            {
                TDContainer container = server.BuildContainer(command);
                container.ParameterList.Add(sde.Serialize(value, type));
                server.Response(client, container);
            }
            server.OnGetItemList += (c, user) => Reply(c, TDContainer.TransferCommand.ItemList,
                new TDItemList { Items = new List<TDItem> { new TDItem { Itemcode = "AB12", Description = user.Username } } }, typeof(TDItemList));
            server.OnGetOrderList += (c, user) => Reply(c, TDContainer.TransferCommand.OrderList,
                new TDOrderList { Orders = new List<TDOrder> { new TDOrder { Ordernumber = "O1", Itemcode = "AB12", Amount = 2 } } }, typeof(TDOrderList));
            server.OnGetRFIDTrackingList += (c, user, processes) => Reply(c, TDContainer.TransferCommand.RFIDTrackingList,
                new TDRFIDTrackingList { RFIDTrackings = new List<TDRFIDTracking> { new TDRFIDTracking { Epc = "E1", Process = processes[0] } } }, typeof(TDRFIDTrackingList));
            server.OnRFIDTrackingList += (c, user, list, initProcess) => { seen.Add(list.RFIDTrackings[0].Epc + "@" + initProcess); Reply(c, TDContainer.TransferCommand.RFIDTrackingList, true, typeof(bool)); };
            server.OnDeleteRFIDTracking += (c, user, list) => { seen.Add("-" + list.RFIDTrackings[0].Epc); Reply(c, TDContainer.TransferCommand.DeleteRFIDTracking, true, typeof(bool)); };
            server.Start(port);

            TrackingClient client = new TrackingClient();
            Assert.True(client.Connect("127.0.0.1", port, "anna", "secret"));
            // The description holds the user name the server received, so this shows the login
            // reached the handler.
            Assert.Equal("anna", client.GetItemList().Items[0].Description);
            Assert.Equal(2m, client.GetOrderList().Orders[0].Amount);
            Assert.Equal("Lager", client.GetRFIDTracklingList(new List<string> { "Lager" }).RFIDTrackings[0].Process);
            TDRFIDTrackingList records = new TDRFIDTrackingList { RFIDTrackings = new List<TDRFIDTracking> { new TDRFIDTracking { Epc = "E2" } } };
            // The process name given to SetRFIDTracklingList arrives as initProcess, which yields
            // "E2@Versand" in the seen list.
            Assert.True(client.SetRFIDTracklingList(records, "Versand"));
            Assert.True(client.DeleteRFIDTracklingList(records));
            Assert.Equal(new[] { "E2@Versand", "-E2" }, seen);
            client.Disconnect();
            server.Stop();
        }
    }
}
