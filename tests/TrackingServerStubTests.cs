using System.Collections.Generic;
using System.Linq;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;
using Xunit;

namespace WSRFID.Tests
{
    public class TrackingServerStubTests
    {
        [Fact]
        public void ShippedUserGetsListsAndStoresDeletesRecords()
        {
            int port = Loopback.FreePort();
            TrackingServerStub.TrackingServerStub server = new TrackingServerStub.TrackingServerStub("data.xml");
            server.Start(port);
            try
            {
                TrackingClient client = new TrackingClient();
                Assert.True(client.Connect("127.0.0.1", port, "demo", "fe01ce2a7fbac8fafaed7c982a04e229"));
                Assert.Equal("Euro pallet", client.GetItemList().Items.Single(i => i.Itemcode == "A100").Description);
                Assert.Equal(new[] { "1001", "1002" }, client.GetOrderList().Orders.Select(o => o.Ordernumber).Distinct());

                TDRFIDTrackingList records = new TDRFIDTrackingList { RFIDTrackings = new List<TDRFIDTracking> {
                    new TDRFIDTracking { Epc = "E1", Process = "Lager" }, new TDRFIDTracking { Epc = "E2" } } };
                Assert.True(client.SetRFIDTracklingList(records, "Versand"));
                Assert.Equal(new[] { "E2" }, client.GetRFIDTracklingList(new List<string> { "Versand" }).RFIDTrackings.Select(r => r.Epc));
                Assert.True(client.DeleteRFIDTracklingList(new TDRFIDTrackingList { RFIDTrackings = new List<TDRFIDTracking> { new TDRFIDTracking { Epc = "E1" } } }));
                Assert.DoesNotContain("E1", client.GetRFIDTracklingList(new List<string> { "Lager", "Versand" }).RFIDTrackings.Select(r => r.Epc));
                client.Disconnect();

                TrackingClient intruder = new TrackingClient();
                Assert.True(intruder.Connect("127.0.0.1", port, "demo", "wrong"));
                Assert.Null(intruder.GetItemList());
                Assert.Null(intruder.GetOrderList());
                Assert.False(intruder.SetRFIDTracklingList(records, ""));
                intruder.Disconnect();
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
