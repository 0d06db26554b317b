/*
 * Server side of the same XML-over-TCP exchange: Start opens a TcpTransfer listener and routes
 * each received packet to TcpServer_OnReceive, which parses it as a TDContainer and raises one
 * event per request command with the deserialized user and arguments. The server never replies by
 * itself; a handler answers by filling a container from BuildContainer and passing it, along with
 * the given TcpClient, to Response. Packets that fail to parse, carry too few parameters, use a
 * command with no case, or arrive with no handler attached are dropped without a reply.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using TcpTransferLib;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;

namespace WS_RFIDTrackingLib {
    public class TrackingServer {
        private TcpTransfer tcpServer;
        /// <summary>
        /// Each event passes the sending TcpClient so the handler can address its reply to that
        /// client through Response.
        /// </summary>
        public delegate void OnGetItemListEvent(TcpClient remote_client, TDUser user);
        public event OnGetItemListEvent OnGetItemList;
        public delegate void OnGetOrderListEvent(TcpClient remote_client, TDUser user);
        public event OnGetOrderListEvent OnGetOrderList;
        public delegate void OnGetRFIDTrackingListEvent(TcpClient remote_client, TDUser user, List<string> freeProcessList);
        public event OnGetRFIDTrackingListEvent OnGetRFIDTrackingList;
        public delegate void OnRFIDTrackingListEvent(TcpClient remote_client, TDUser user, TDRFIDTrackingList rfidTrackingList, string initProcess);
        public event OnRFIDTrackingListEvent OnRFIDTrackingList;
        public delegate void OnDeleteRFIDTrackingEvent(TcpClient remote_client, TDUser user, TDRFIDTrackingList rfidTrackingList);
        public event OnDeleteRFIDTrackingEvent OnDeleteRFIDTracking;

        /// <summary>
        /// Uses the same chunk size and timeout values as TrackingClient.Connect; the receive
        /// handler is attached before StartServer, so the listener has it from the start.
        /// </summary>
        public void Start(int port) {
            tcpServer = new TcpTransfer();
            tcpServer.bufferChunk = 4096;
            tcpServer.connectionTimeout = 15000;
            tcpServer.receiveTimeout = 15000;
            tcpServer.sendTimeout = 15000;
            tcpServer.pingOnReceiveTimeout = true;
            tcpServer.OnReceive += new TcpTransfer.PacketReceiveEvent(TcpServer_OnReceive);
            tcpServer.StartServer(port);
        }
        public void Stop() {
            tcpServer.Stop();
            tcpServer = null;
        }

        /// <summary>
        /// Unlike the client's version, this adds no user, so the handler's result goes into
        /// ParameterList[0], where TrackingClient reads it.
        /// </summary>
        public TDContainer BuildContainer(TDContainer.TransferCommand command) {
            TDContainer container = new TDContainer();
            container.Command = command;
            container.ParameterList = new List<string>();
            return container;
        }

        public void Response(TcpClient client, TDContainer container) {
            SerializerDeserializer sde = new SerializerDeserializer();
            string sC = sde.Serialize(container, typeof(TDContainer));
            tcpServer.Send(sC, client);
        }

        /// <summary>
        /// Guards the index reads below: a RFIDTrackingList request holding only the user and the
        /// list has a count of 2, fails the check for 3, and is ignored.
        /// </summary>
        private static bool HasParameters(TDContainer container, int count) {
            return container.ParameterList != null && container.ParameterList.Count >= count;
        }

        private void TcpServer_OnReceive(object sender, PacketReceiveEventArgs e) {
            // The raw packet bytes are decoded as UTF-8, matching how SerializerDeserializer
            // encodes its strings.
            string sC = System.Text.Encoding.UTF8.GetString(e.data, 0, e.data.Length);
            SerializerDeserializer sde = new SerializerDeserializer();
            // Null here means the text was not a valid TDContainer, and the packet is dropped.
            TDContainer container = (TDContainer)sde.DeSerialize(sC, typeof(TDContainer));
            if (container != null) {
                // ItemList and OrderList have no case, so those commands raise no event. Arguments
                // are read by position in the order the client adds them, starting with the user
                // at index 0.
                switch (container.Command) {
                    case TDContainer.TransferCommand.GetItemList:
                        if (OnGetItemList != null && HasParameters(container, 1)) {
                            OnGetItemList(e.remote_client, (TDUser)sde.DeSerialize(container.ParameterList[0], typeof(TDUser)));
                        }
                        break;
                    case TDContainer.TransferCommand.GetOrderList:
                        if (OnGetOrderList != null && HasParameters(container, 1)) {
                            OnGetOrderList(e.remote_client, (TDUser)sde.DeSerialize(container.ParameterList[0], typeof(TDUser)));
                        }
                        break;
                    case TDContainer.TransferCommand.GetRFIDTrackingList:
                        if (OnGetRFIDTrackingList != null && HasParameters(container, 2)) {
                            OnGetRFIDTrackingList(e.remote_client, (TDUser)sde.DeSerialize(container.ParameterList[0], typeof(TDUser)), (List<string>)sde.DeSerialize(container.ParameterList[1], typeof(List<string>)));
                        }
                        break;
                    case TDContainer.TransferCommand.RFIDTrackingList:
                        // Each argument is deserialized separately, so a malformed one reaches the
                        // handler as null rather than stopping the event.
                        if (OnRFIDTrackingList != null && HasParameters(container, 3)) {
                            OnRFIDTrackingList(e.remote_client, (TDUser)sde.DeSerialize(container.ParameterList[0], typeof(TDUser)), (TDRFIDTrackingList)sde.DeSerialize(container.ParameterList[1], typeof(TDRFIDTrackingList)), (string)sde.DeSerialize(container.ParameterList[2], typeof(string)));
                        }
                        break;
                    case TDContainer.TransferCommand.DeleteRFIDTracking:
                        if (OnDeleteRFIDTracking != null && HasParameters(container, 2)) {
                            OnDeleteRFIDTracking(e.remote_client, (TDUser)sde.DeSerialize(container.ParameterList[0], typeof(TDUser)), (TDRFIDTrackingList)sde.DeSerialize(container.ParameterList[1], typeof(TDRFIDTrackingList)));
                        }
                        break;
                }
            }
        }
    }
}
