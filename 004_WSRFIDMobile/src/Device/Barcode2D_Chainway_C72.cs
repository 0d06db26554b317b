/*
 * Drives a two-dimensional barcode scanner through a callback. Init opens the shared instance on a
 * background thread and registers this object as its scan callback. Start requests a scan, and
 * OnScanComplete stops scanning and raises OnBarcodeScan with the decoded text. Deriving from
 * Java.Lang.Object lets the Java side hold this object as the callback. Start does not wait for
 * Init's thread.
 */
using Android.App;
using Android.Content;
using Com.Zebra.Adc.Decoder;
using System.Text;
using System.Threading;

namespace WS_RFIDMobile.Device
{
    public class Barcode2D_Chainway_C72 : Java.Lang.Object, Barcode2DWithSoft.IScanCallback
    {
        private Barcode2DWithSoft barcodeScanner;

        public bool IsScanning;

        public delegate void OnBarcodeScanEvent(string barcode);
        public event OnBarcodeScanEvent OnBarcodeScan;

        public void Init(Activity activity)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    barcodeScanner = Barcode2DWithSoft.Instance;
                    barcodeScanner.Open(activity);
                    barcodeScanner.SetScanCallback(this);
                }
                catch
                { }
            });

            t.Start();
        }

        public void Free()
        {
            try
            {
                barcodeScanner.StopScan();
                barcodeScanner.Close();
                barcodeScanner = null;
            }
            catch
            { }

            IsScanning = false;
        }

        public void Start()
        {
            IsScanning = true;

            try
            {
                barcodeScanner.Scan();
            }
            catch
            {
                // Clears the flag so that a failed request does not look like a running scan.
                IsScanning = false;
            }
        }

        public void Stop()
        {
            try
            {
                barcodeScanner.StopScan();
            }
            catch
            { }

            IsScanning = false;
        }

        public void OnScanComplete(int i, int length, byte[] bytes)
        {
            Stop();

            // A length below 1 means there is no data. Otherwise only the first length bytes are
            // read, as ASCII.
            if (length < 1)
                return;

            string strBarcode = Encoding.ASCII.GetString(bytes, 0, length);

            OnBarcodeScan?.Invoke(strBarcode);
        }
    }
}
