// Stand-in for the Java side of the handheld's 2D decoder SDK (com.zebra.adc.decoder.Barcode2DWithSoft and the
// com.hsm / com.imagealgorithmlab classes it hands out), run by the stand-in Java runtime. Plain: open powers
// on, close powers off; a scan reports the label of the handheld scene; settings are stored and read back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Runtime;

namespace Handheld.Java
{
    internal abstract class JavaEnum<T> where T : JavaEnum<T>
    {
        /// <summary>
        /// Java enums have name() and ordinal() methods; this stub has only this public field and
        /// no ordinal.
        /// </summary>
        public readonly string name;

        protected JavaEnum(string name)
        {
            this.name = name;
        }

        public static T[] values()
        {
            // Orders the constants as reflection lists the public fields, an order .NET does not
            // promise, whereas Java's values() always gives declaration order; the code type index
            // sent by the scan callback is taken from this array.
            return typeof(T).GetFields().Where(f => f.FieldType == typeof(T)).Select(f => (T)f.GetValue(null)).ToArray();
        }

        public static T valueOf(string name)
        {
            // A null name throws ArgumentException in this stub, unlike Java, whose valueOf throws
            // NullPointerException for a null name.
            return values().FirstOrDefault(v => v.name == name)
                ?? throw new ArgumentException("java.lang.IllegalArgumentException: No enum constant " + typeof(T).Name + "." + name);
        }
    }

    [JavaClass("com/zebra/adc/decoder/Barcode2DWithSoft$CODETYPE")]
    internal sealed class CODETYPE : JavaEnum<CODETYPE>
    {
        CODETYPE(string name) : base(name) { }
        public static readonly CODETYPE AZTEC = new CODETYPE("AZTEC"), C11 = new CODETYPE("C11"), C128 = new CODETYPE("C128"),
            C39 = new CODETYPE("C39"), C93 = new CODETYPE("C93"), CODEBLOCK_F = new CODETYPE("CODEBLOCK_F"),
            DATA_MATRIX = new CODETYPE("DATA_MATRIX"), GS1_DATABAR = new CODETYPE("GS1_DATABAR"), HAXIN = new CODETYPE("HAXIN"),
            I25 = new CODETYPE("I25"), MATRIX_25 = new CODETYPE("MATRIX_25"), MAXICODE = new CODETYPE("MAXICODE"),
            MICROPDF = new CODETYPE("MICROPDF"), MSI = new CODETYPE("MSI"), PDF417 = new CODETYPE("PDF417"),
            QR_CODE = new CODETYPE("QR_CODE"), STRAIGHT_25 = new CODETYPE("STRAIGHT_25"), TELEPEN = new CODETYPE("TELEPEN"),
            TRIOPTIC = new CODETYPE("TRIOPTIC"), UPC = new CODETYPE("UPC");

        public string getValue()
        {
            return name;
        }
    }

    [JavaClass("com/zebra/adc/decoder/Barcode2DWithSoft$HardwareType")]
    internal sealed class HardwareType : JavaEnum<HardwareType>
    {
        HardwareType(string name) : base(name) { }
        public static readonly HardwareType HONEYWELL_6603 = new HardwareType("HONEYWELL_6603"), IA400S = new HardwareType("IA400S"),
            MOTO = new HardwareType("MOTO");
    }

    // The decode engine of the handheld's HONEYWELL_6603 module
    [JavaClass("com/hsm/barcode/Decoder")]
    internal class Decoder
    {
    }

    [JavaClass("com/imagealgorithmlab/barcode/SymbologySettingItem")]
    internal class SymbologySettingItem
    {
        public readonly string name;
        public readonly bool enabled;

        public SymbologySettingItem(string name, bool enabled)
        {
            this.name = name;
            this.enabled = enabled;
        }
    }

    [JavaClass("com/zebra/adc/decoder/Barcode2DWithSoft")]
    internal class Barcode2DWithSoft
    {
        const int ImageFormatY8 = 0x20203859;
        static Barcode2DWithSoft instance;
        static int scannerCameraId;

        internal bool powerOn;
        internal object scanCallback;
        internal readonly HashSet<string> enabledCodeTypes = new HashSet<string>(CODETYPE.values().Select(c => c.name));
        internal int timeOut = 5000;
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly Dictionary<int, object> properties = new Dictionary<int, object>();
        readonly Decoder decoder = new Decoder();
        ThreadScan scanning;
        string licenseIA400S;
        bool noDisplayMode, handsFree, previewing;
        object previewDisplay;
        int cameraState, scannerState;

        public static Barcode2DWithSoft getInstance()
        {
            lock (typeof(Barcode2DWithSoft))
                return instance ?? (instance = new Barcode2DWithSoft());
        }

        public static int getScannerIdFromCamera(object context) { return scannerCameraId; }
        public static int getScannerIdFromCamera2(object context) { return scannerCameraId; }

        public Decoder getDecoder() { return decoder; }
        public bool isPowerOn() { return powerOn; }
        public void setPowerOn(bool on) { powerOn = on; }

        public bool open(object context)
        {
            powerOn = true;
            return true;
        }

        public bool close()
        {
            stopScan();
            handsFree = previewing = false;
            powerOn = false;
            return true;
        }

        public void setScanCallback(object callback) { scanCallback = callback; }
        public void setTimeOut(int timeOut) { this.timeOut = timeOut; }
        public void setNoDisplayMode() { noDisplayMode = true; }
        public void setLicense_IA400S(string license) { licenseIA400S = license; }     // unlocks nothing on a HONEYWELL_6603
        public HardwareType getHardwareType() { return HardwareType.HONEYWELL_6603; }

        // Scans on a ThreadScan, as the SDK does; the callback hears of a label only
        public void scan()
        {
            if (!powerOn)
                return;
            stopScan();
            ThreadScan thread = scanning = new ThreadScan(this, null);
            new Thread(thread.run) { IsBackground = true }.Start();
        }

        internal bool scanRunning() { return scanning != null && scanning.getIsScaning(); }

        public void stopScan()
        {
            scanning?.cancel();
            scanning = null;
        }

        public void enableAllCodeTypes() { enabledCodeTypes.UnionWith(CODETYPE.values().Select(c => c.name)); }
        public void disableAllCodeTypes() { enabledCodeTypes.Clear(); }

        public bool enableBarcode(object symbologyId, object config)
        {
            return symbologyId != null && enabledCodeTypes.Add(symbologyId.ToString());
        }

        // The IA400S call switches code types of an IA400S engine only
        public bool setCodeTypeOnAndOff_IA400S(CODETYPE type, bool on)
        {
            return getHardwareType() == HardwareType.IA400S && (on ? enabledCodeTypes.Add(type.name) : enabledCodeTypes.Remove(type.name));
        }

        public SymbologySettingItem[] getCodeTypeList()
        {
            return CODETYPE.values().Select(c => new SymbologySettingItem(c.name, enabledCodeTypes.Contains(c.name))).ToArray();
        }

        public void setDefaultParameters()
        {
            parameters.Clear();
            enableAllCodeTypes();
            timeOut = 5000;
        }

        public bool setParameter(int id, int value) { return Store(id, value); }
        public bool setParameter(int id, string value) { return Store(id, value); }

        bool Store(int id, object value)
        {
            if (powerOn)
                parameters[id] = value;
            return powerOn;
        }

        public int getNumParameter(int id) { return parameters.TryGetValue(id, out object v) && v is int n ? n : -1; }
        public string getStrParameter(int id) { return parameters.TryGetValue(id, out object v) ? v.ToString() : null; }
        public int getNumProperty(int id) { return properties.TryGetValue(id, out object v) && v is int n ? n : -1; }
        public string getStrProperty(int id) { return properties.TryGetValue(id, out object v) ? v.ToString() : null; }

        public bool startHandsFree() { return handsFree = powerOn; }
        public bool stopHandsFree() { bool was = handsFree; handsFree = false; return was; }

        public void setPreviewDisplay(object holder) { previewDisplay = holder; }
        public void startPreview() { previewing = powerOn; }
        public void stopPreview() { previewing = false; }

        public void startViewFinder(object videoCallback)
        {
            startPreview();
            byte[] frame = Scene.ReadCameraFrame(out int width, out int height);
            if (previewing && frame != null && videoCallback != null)
                JNIEnv.Invoke(videoCallback, "onVideoFrame", "(III[B)V", ImageFormatY8, width, height, frame);
        }

        public void takePicture(object pictureCallback)
        {
            byte[] frame = Scene.ReadCameraFrame(out int width, out int height);
            if (powerOn && frame != null && pictureCallback != null)
                JNIEnv.Invoke(pictureCallback, "onPictureTaken", "(III[B)V", ImageFormatY8, width, height, frame);
        }

        public int readCameraState() { return cameraState; }
        public void writeCameraState(int state) { cameraState = state; }
        public int readScannerCameraId() { return scannerCameraId; }
        public void writeScannerCameraId(int id) { scannerCameraId = id; }
        public void writeScannerState(int state) { scannerState = state; }
    }

    // One decode: waits for the label up to the timeout, then reports it to the scan callback
    [JavaClass("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadScan")]
    internal class ThreadScan
    {
        readonly Barcode2DWithSoft outer;
        readonly ManualResetEventSlim cancelled = new ManualResetEventSlim();
        bool isScaning;
        HashSet<string> codeTypes;
        int timeOut;

        public ThreadScan(Barcode2DWithSoft outer, object context)
        {
            this.outer = outer;
        }

        public bool getIsScaning() { return isScaning; }
        public void SetDecodingSettings() { codeTypes = new HashSet<string>(outer.enabledCodeTypes); }
        public void SetScanningSettings() { timeOut = outer.timeOut; }
        internal void cancel() { cancelled.Set(); }

        public void run()
        {
            isScaning = true;
            SetDecodingSettings();
            SetScanningSettings();
            string label = null;
            for (int waited = 0; label == null && waited < timeOut && !cancelled.Wait(waited == 0 ? 20 : 50); waited += 50)
                label = Scene.Label != null && codeTypes.Contains(Scene.LabelCodeType) ? Scene.Label : null;
            isScaning = false;
            if (label != null && !cancelled.IsSet && outer.powerOn && outer.scanCallback != null)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(label);
                JNIEnv.Invoke(outer.scanCallback, "onScanComplete", "(II[B)V", Array.FindIndex(CODETYPE.values(), c => c.name == Scene.LabelCodeType), bytes.Length, bytes);
            }
        }
    }

    // Waits until the decoder is open, then closes the scan that is left running
    [JavaClass("com/zebra/adc/decoder/Barcode2DWithSoft$ThreadGC")]
    internal class ThreadGC
    {
        readonly Barcode2DWithSoft outer;
        readonly ManualResetEventSlim opened = new ManualResetEventSlim();

        public ThreadGC(Barcode2DWithSoft outer, object context)
        {
            this.outer = outer;
        }

        public bool getIsScaning() { return outer.scanRunning(); }
        public void notifyOpen() { opened.Set(); }
        public void waitOpen() { opened.Wait(); }
        public void closeScan() { outer.stopScan(); }

        public void run()
        {
            waitOpen();
            closeScan();
        }
    }
}
