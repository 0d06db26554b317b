// Stand-in for the handheld's devices as the app reaches them (Android.Media, Locations, Telephony, Nfc,
// the Chainway Com.Rscja.Deviceapi readers and ZXing.Mobile's camera scanner). Each reads Handheld.Scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Handheld;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        // Resources/raw/<name>.*, or null when the app has no such sound
        public static MediaPlayer Create(Context context, int resid)
        {
            return Ui.ResourceFile("raw", Ui.ResourceName("Raw", resid)) == null ? null : new MediaPlayer();
        }

        public void Start()
        {
            // Only prints a line here instead of playing the sound, as Android does.
            Console.WriteLine("*beep*");
        }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId
        {
            get { return Scene.DeviceId; }
        }
    }
}

namespace Android.Locations
{
    public enum Accuracy
    {
        Fine = 1,
        Coarse = 2,
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
    }

    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    // The handheld has one provider, its GPS; a fix of the scene goes to every listener on the UI thread
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        static readonly List<ILocationListener> listeners = new List<ILocationListener>();

        public IList<string> GetProviders(Criteria criteria, bool enabledOnly)
        {
            // The criteria and enabledOnly arguments are ignored, and gps is the only provider
            // given.
            return new List<string> { GpsProvider };
        }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            // minTime and minDistance are ignored here, so every fix goes to every listener,
            // unlike Android's throttling.
            if (provider != GpsProvider)
                throw new ArgumentException("provider doesn't exist: " + provider);
            lock (listeners)
                listeners.Add(listener);
            if (Scene.Fix != null)
                Ui.Post(() => listener.OnLocationChanged(Scene.Fix));
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (listeners)
                listeners.Remove(listener);
        }

        internal static void Moved(Location fix)
        {
            lock (listeners)
                foreach (ILocationListener listener in listeners.ToList())
                    Ui.Post(() => listener.OnLocationChanged(fix));
        }
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
    }
}

namespace Android.Nfc
{
    public class NfcAdapter : Java.Lang.Object
    {
        public const string ActionTechDiscovered = "android.nfc.action.TECH_DISCOVERED";
        public const string ExtraId = "android.nfc.extra.ID";
        public const string ExtraTag = "android.nfc.extra.TAG";
        static readonly NfcAdapter adapter = new NfcAdapter();
        static Activity foreground;

        public static NfcAdapter GetDefaultAdapter(Context context)
        {
            // Gives the same adapter for any context, whereas Android gives null on a device
            // without NFC.
            return adapter;
        }

        public bool IsEnabled
        {
            // This is always true here, whatever the device's NFC setting.
            get { return true; }
        }

        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists)
        {
            if (filters.Any(f => f.Action == ActionTechDiscovered))
                foreground = activity;
        }

        public void DisableForegroundDispatch(Activity activity)
        {
            if (foreground == activity)
                foreground = null;
        }

        // A presented tag goes to the foreground activity, as ACTION_TECH_DISCOVERED
        internal static void Discovered(NfcTag sensed)
        {
            Activity activity = foreground;
            if (activity == null)
                return;
            Intent intent = new Intent(ActionTechDiscovered).PutExtra(ExtraId, sensed.Id).PutExtra(ExtraTag, new Tag(sensed));
            Ui.Post(() => activity.NewIntent(intent));
        }
    }

    public class Tag : Java.Lang.Object, IParcelable
    {
        internal readonly NfcTag Sensed;

        internal Tag(NfcTag sensed)
        {
            Sensed = sensed;
        }

        // Only the tag in the field answers
        internal void CheckPresent()
        {
            if (Scene.NfcTag != Sensed)
                throw new IOException("Tag was lost.");
        }
    }

    public class NdefRecord : Java.Lang.Object
    {
        readonly byte[] payload;

        NdefRecord(byte[] payload)
        {
            this.payload = payload;
        }

        public static NdefRecord CreateMime(string mimeType, byte[] mimeData)
        {
            // The MIME type is dropped and only the payload is kept, unlike Android, where the
            // MIME type becomes the record's type.
            return new NdefRecord((byte[])mimeData.Clone());
        }

        public byte[] GetPayload()
        {
            return (byte[])payload.Clone();
        }
    }

    public class NdefMessage : Java.Lang.Object
    {
        readonly NdefRecord[] records;

        public NdefMessage(NdefRecord[] records)
        {
            this.records = (NdefRecord[])records.Clone();
        }

        public NdefRecord[] GetRecords()
        {
            return (NdefRecord[])records.Clone();
        }
    }
}

namespace Android.Nfc.Tech
{
    public class Ndef : Java.Lang.Object
    {
        public Tag Tag { get; private set; }

        public static Ndef Get(Tag tag)
        {
            // Any tag gets an Ndef here, while Android returns null for a tag that does not
            // support NDEF.
            return tag == null ? null : new Ndef { Tag = tag };
        }

        public void Connect() { Tag.CheckPresent(); }
        public void Close() { }

        public NdefMessage NdefMessage
        {
            get
            {
                Tag.CheckPresent();
                return Tag.Sensed.Message;
            }
        }

        public void WriteNdefMessage(NdefMessage message)
        {
            Tag.CheckPresent();
            Tag.Sensed.Message = message;
        }
    }

    public class NfcA : Java.Lang.Object
    {
        Tag tag;

        public static NfcA Get(Tag tag)
        {
            return tag == null ? null : new NfcA { tag = tag };
        }

        public void Connect() { tag.CheckPresent(); }
        public void Close() { }

        // A TT tag answers its status read (A4 00) with its status bytes
        public byte[] Transceive(byte[] data)
        {
            tag.CheckPresent();
            // Only this one command gets an answer here, and any other frame fails with
            // IOException. Android sends every frame to the tag.
            if (data.Length == 2 && data[0] == 0xA4 && data[1] == 0x00 && tag.Sensed.TTStatus != null)
                return (byte[])tag.Sensed.TTStatus.Clone();
            throw new IOException("Transceive failed");
        }
    }
}

namespace Com.Rscja.Deviceapi
{
    // The handheld's 1D scan engine: a scan returns the label in front of it, or "" when none comes in time
    public class Barcode1D : Java.Lang.Object
    {
        static readonly Barcode1D instance = new Barcode1D();
        volatile bool opened, stopped;

        public static Barcode1D Instance
        {
            get { return instance; }
        }

        public bool Open() { return opened = true; }
        public bool Close() { opened = false; return true; }
        public void StopScan() { stopped = true; }

        public string Scan()
        {
            stopped = false;
            for (int waited = 0; opened && !stopped && waited < 3000; waited += 50)
            {
                string label = Scene.Label;
                if (label != null)
                    return label;
                Thread.Sleep(50);
            }
            return string.Empty;
        }
    }

    // The handheld's UHF reader: while the inventory runs, each radio round reads one of the tags in the field
    public class RFIDWithUHF : Java.Lang.Object
    {
        static readonly RFIDWithUHF instance = new RFIDWithUHF();
        volatile bool powered, inventory;
        int round;

        public static RFIDWithUHF Instance
        {
            get { return instance; }
        }

        public bool Init() { return powered = true; }
        public bool Free() { powered = inventory = false; return true; }
        public bool CrcOn() { return powered; }
        public bool StartInventory(int flagAnti, int initQ) { return inventory = powered; }
        public bool StopInventory() { inventory = false; return true; }

        // { TID, UII, RSSI } of the next tag, or null when none answers
        public string[] ReadTagFromBuffer()
        {
            Thread.Sleep(50);
            string[] field;
            lock (Scene.Tags)
                field = Scene.Tags.ToArray();
            if (!inventory || field.Length == 0)
                return null;
            return new[] { string.Empty, field[round++ % field.Length], string.Empty };
        }

        // The PC word's top five bits give the EPC's length in words
        public string ConvertUiiToEPC(string uii)
        {
            int words = Convert.ToInt32(uii.Substring(0, 4), 16) >> 11;
            return uii.Substring(4, words * 4);
        }
    }
}

namespace ZXing.Mobile
{
    public static class Resource
    {
        public static class Id
        {
            public static int contentFrame;
        }

        public static class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }

    // The camera scanner: decodes the scene's camera frame with ZXing.Net
    public class MobileBarcodeScanner
    {
        public string BottomText { get; set; }

        public static void Initialize(Application app) { }
        public static void Uninitialize(Application app) { }

        public Task<ZXing.Result> Scan()
        {
            return Task.Run(() =>
            {
                byte[] pixels = Scene.ReadCameraFrame(out int width, out int height);
                if (pixels == null)
                    return null;
                ZXing.BarcodeReaderGeneric reader = new ZXing.BarcodeReaderGeneric();
                reader.Options.TryHarder = true;
                return reader.Decode(new ZXing.RGBLuminanceSource(pixels, width, height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8));
            });
        }
    }
}
