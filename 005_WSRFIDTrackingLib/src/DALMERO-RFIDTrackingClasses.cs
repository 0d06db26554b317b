/*
 * Client side of an XML-over-TCP request and reply exchange: SerializerDeserializer turns objects
 * into UTF-8 XML strings and back, and TrackingClient wraps each request in a TDContainer whose
 * first parameter is always the serialized TDUser built from the credentials given to Connect.
 * Each public request method builds that container, appends its own serialized arguments in a
 * fixed order, sends it through GetResponse on the one connection, and reads its result from the
 * first parameter of the reply. Connect must run before any request, since BuildContainer reads
 * the stored credentials and GetResponse uses the TcpTransfer that Connect creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data;
using System.Timers;
using System.Net.Sockets;
using TcpTransferLib;
using WS_RFIDTrackingLib.TransferData;

namespace WS_RFIDTrackingLib {
    /// <summary>
    /// Stateless helper; every exception inside either method is swallowed and shows only as a null
    /// return, so callers must check for null.
    /// </summary>
    public class SerializerDeserializer {
        public string Serialize(object obj, System.Type objectType) {
            string xmlString = null;
            try {
                using (MemoryStream memoryStream = new MemoryStream()) {
                    XmlSerializer serializer = new XmlSerializer(objectType);
                    serializer.Serialize(memoryStream, obj);
                    byte[] dataBytes = memoryStream.ToArray();
                    // The whole stream is decoded as UTF-8, the same encoding DeSerialize uses to
                    // turn the string back into bytes.
                    xmlString = System.Text.Encoding.UTF8.GetString(dataBytes, 0, dataBytes.Length);
                }
            } catch { }
            return xmlString;
        }
        public object DeSerialize(string data, System.Type objectType) {
            object obj = null;
            try {
                using (MemoryStream memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(data))) {
                    XmlSerializer serializer = new XmlSerializer(objectType);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Prohibit makes the reader throw on any DOCTYPE, and the null resolver stops
                    // external resources from being loaded; such input ends as a null result
                    // through the empty catch.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(memoryStream, settings)) {
                        obj = serializer.Deserialize(reader);
                    }
                }
            } catch { }
            return obj;
        }
    }

    public class TrackingClient {
        private string user;
        private string pass;
        private TcpTransfer tcpClient;

        /// <summary>
        /// Stores the credentials for later requests and creates a fresh TcpTransfer with a 4096
        /// chunk size and 15000 timeouts, the same settings TrackingServer.Start uses; the return
        /// value is whatever TcpTransfer.Connect reports.
        /// </summary>
        public bool Connect(string ip, int port, string username, string password) {
            user = username;
            pass = password;
            tcpClient = new TcpTransfer();
            tcpClient.bufferChunk = 4096;
            tcpClient.connectionTimeout = 15000;
            tcpClient.receiveTimeout = 15000;
            tcpClient.sendTimeout = 15000;
            tcpClient.pingOnReceiveTimeout = true;
            return tcpClient.Connect(ip, port);
        }
        /// <summary>
        /// Drops the transfer object, so Connect must be called again before the next request.
        /// </summary>
        public void Disconnect() {
            tcpClient.Stop();
            tcpClient = null;
        }

        /// <summary>
        /// The credentials always occupy ParameterList[0]; TrackingServer reads the user from that
        /// slot for every command, so callers add their own arguments after it.
        /// </summary>
        private TDContainer BuildContainer(TDContainer.TransferCommand command) {
            SerializerDeserializer sde = new SerializerDeserializer();
            TDUser tdUser = new TDUser();
            tdUser.Username = user;
            tdUser.Password = pass;
            TDContainer container = new TDContainer();
            container.Command = command;
            container.ParameterList = new List<string>();
            container.ParameterList.Add(sde.Serialize(tdUser, typeof(TDUser)));
            return container;
        }

        /// <summary>
        /// Sends the serialized container on masterClient and reads one reply on the same
        /// connection, so requests from one client run one after another; a reply that does not
        /// parse as a TDContainer gives null.
        /// </summary>
        private TDContainer GetResponse(TDContainer container) {
            SerializerDeserializer sde = new SerializerDeserializer();
            string sC = sde.Serialize(container, typeof(TDContainer));
            tcpClient.Send(sC, tcpClient.masterClient);
            sC = tcpClient.Receive(tcpClient.masterClient);
            return (TDContainer)sde.DeSerialize(sC, typeof(TDContainer));
        }

        public TDItemList GetItemList() {
            TDItemList itemList = null;
            SerializerDeserializer sde = new SerializerDeserializer();
            TDContainer container = BuildContainer(TDContainer.TransferCommand.GetItemList);
            container = GetResponse(container);
            // A null container, a missing list or an empty list all give a null item list rather
            // than an exception.
            if(container != null && container.ParameterList != null && container.ParameterList.Count > 0) {
                itemList = (TDItemList)sde.DeSerialize(container.ParameterList[0], typeof(TDItemList));
            }
            return itemList;
        }

        public TDOrderList GetOrderList() {
            TDOrderList orderList = null;
            SerializerDeserializer sde = new SerializerDeserializer();
            TDContainer container = BuildContainer(TDContainer.TransferCommand.GetOrderList);
            container = GetResponse(container);
            if(container != null && container.ParameterList != null && container.ParameterList.Count > 0) {
                orderList = (TDOrderList)sde.DeSerialize(container.ParameterList[0], typeof(TDOrderList));
            }
            return orderList;
        }

        /// <summary>
        /// Parameter order is user, then freeProcessList, matching the indexes TrackingServer reads
        /// for GetRFIDTrackingList.
        /// </summary>
        public TDRFIDTrackingList GetRFIDTracklingList(List<string> freeProcessList) {
            TDRFIDTrackingList rfidTrackingList = null;
            SerializerDeserializer sde = new SerializerDeserializer();
            TDContainer container = BuildContainer(TDContainer.TransferCommand.GetRFIDTrackingList);
            container.ParameterList.Add(sde.Serialize(freeProcessList, typeof(List<string>)));
            container = GetResponse(container);
            if(container != null && container.ParameterList != null && container.ParameterList.Count > 0) {
                rfidTrackingList = (TDRFIDTrackingList)sde.DeSerialize(container.ParameterList[0], typeof(TDRFIDTrackingList));
            }
            return rfidTrackingList;
        }

        /// <summary>
        /// Sent with the RFIDTrackingList command, so the server expects three parameters: user,
        /// the tracking list and initProcess; false is returned when the reply has no parameters.
        /// </summary>
        public bool SetRFIDTracklingList(TDRFIDTrackingList rfidTrackingList, string initProcess) {
            bool result = false;
            SerializerDeserializer sde = new SerializerDeserializer();
            TDContainer container = BuildContainer(TDContainer.TransferCommand.RFIDTrackingList);
            container.ParameterList.Add(sde.Serialize(rfidTrackingList, typeof(TDRFIDTrackingList)));
            container.ParameterList.Add(sde.Serialize(initProcess, typeof(string)));
            container = GetResponse(container);
            // The first parameter of the reply is expected to hold an XML-serialized bool.
            if(container != null && container.ParameterList != null && container.ParameterList.Count > 0) {
                result = (bool)sde.DeSerialize(container.ParameterList[0], typeof(bool));
            }
            return result;
        }

        /// <summary>
        /// Sends the user and the list to delete; the server ignores the request if fewer than
        /// these two parameters arrive.
        /// </summary>
        public bool DeleteRFIDTracklingList(TDRFIDTrackingList rfidTrackingList) {
            bool result = false;
            SerializerDeserializer sde = new SerializerDeserializer();
            TDContainer container = BuildContainer(TDContainer.TransferCommand.DeleteRFIDTracking);
            container.ParameterList.Add(sde.Serialize(rfidTrackingList, typeof(TDRFIDTrackingList)));
            container = GetResponse(container);
            if(container != null && container.ParameterList != null && container.ParameterList.Count > 0) {
                result = (bool)sde.DeSerialize(container.ParameterList[0], typeof(bool));
            }
            return result;
        }
    }
}
