/*
 * Data classes exchanged as XML between TrackingClient and TrackingServer, wrapped in TDContainer
 * with each argument held as its own XML string in ParameterList.
 */
using System;
using System.Collections.Generic;

namespace WS_RFIDTrackingLib.TransferData {
    [Serializable]
    public class TDContainer {
        /// <summary>
        /// XmlSerializer writes enum values by name, so renaming a member changes the wire text and
        /// the other side no longer parses it, while reordering members does not.
        /// </summary>
        public enum TransferCommand {
            GetItemList,
            ItemList,
            GetOrderList,
            OrderList,
            GetRFIDTrackingList,
            RFIDTrackingList,
            DeleteRFIDTracking,
        }
        public TransferCommand Command;
        /// <summary>
        /// Positional arguments: in a request index 0 holds the serialized TDUser, and in a reply
        /// index 0 holds the result.
        /// </summary>
        public List<string> ParameterList;
    }
    
    [Serializable]
    public class TDItemList {
        public List<TDItem> Items;
    }
    [Serializable]
    public class TDItem {
        public string Itemcode;
        public string Description;
        public string Extra1;
        public string Extra2;
        public string Extra3;
    }

    [Serializable]
    public class TDOrderList {
        public List<TDOrder> Orders;
    }
    [Serializable]
    public class TDOrder {
        public string Ordernumber;
        public string Itemcode;
        public decimal Amount;
        public string Extra1;
        public string Extra2;
        public string Extra3;
    }

    [Serializable]
    public class TDRFIDTrackingList {
        public List<TDRFIDTracking> RFIDTrackings;
    }
    [Serializable]
    public class TDRFIDTracking {
        public string Epc;
        public string Articlenumber;
        public string Process;
        public string Ordernumber;
        public string DeviceId;
        public DateTime Timestamp;
        public string Extra1;
        public string Extra2;
        public string Extra3;
    }

    [Serializable]
    public class TDUser {
        /// <summary>
        /// Serialized into every request as ParameterList[0].
        /// </summary>
        public string Username;
        public string Password;
    }
}
