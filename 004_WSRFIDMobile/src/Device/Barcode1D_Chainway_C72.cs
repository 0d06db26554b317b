/*
 * Drives a one-dimensional barcode scanner. Init opens the shared scanner instance on a background
 * thread. Start performs one blocking Scan on another thread and raises OnBarcodeScan, and Stop or
 * Free end scanning. Start does not wait for Init's thread, so the open must already have
 * finished. Exceptions are swallowed throughout.
 */
using Android.App;
using Com.Rscja.Deviceapi;
using System.Threading;

namespace WS_RFIDMobile.Device
{
    public class Barcode1D_Chainway_C72
    {
        private Barcode1D barcodeScanner;

        public bool IsScanning;

        public delegate void OnBarcodeScanEvent(string barcode);
        public event OnBarcodeScanEvent OnBarcodeScan;

        public void Init(Activity activity)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    barcodeScanner = Barcode1D.Instance;
                    barcodeScanner.Open();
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

            Thread t = new Thread(() =>
            {
                try
                {
                    string barcode = barcodeScanner.Scan();

                    // Empty results raise no event. Trailing CR/LF is trimmed, so "12345\r\n" is
                    // reported as "12345". The handler runs on this worker thread.
                    if (barcode != string.Empty)
                    {
                        barcode = barcode.TrimEnd('\r', '\n');
                        OnBarcodeScan?.Invoke(barcode);
                    }
                }
                catch
                { }

                // Runs whether the scan succeeded or threw, so IsScanning drops back to false
                // after each attempt.
                Stop();
            });

            t.Start();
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
    }
}
