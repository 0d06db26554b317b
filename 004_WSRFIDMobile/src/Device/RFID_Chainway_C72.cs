/*
 * Runs a UHF RFID reader. Init prepares the shared reader on a background thread. Start begins an
 * inventory and polls the tag buffer, raising OnTagRead with each EPC. Stop or Free clear the
 * private reading flag that ends that loop. IsReading is set true before each worker starts and
 * false when it finishes, so it also covers Init. Exceptions are swallowed throughout.
 */
using Android.App;
using Com.Rscja.Deviceapi;
using System.Threading;

namespace WS_RFIDMobile.Device
{
    public class RFID_Chainway_C72
    {
        private RFIDWithUHF uhfAPI;
        /// <summary>
        /// Controls the loop in Start's worker. Stop only clears it, and the worker then stops the
        /// inventory itself.
        /// </summary>
        private bool reading;

        public bool IsReading;

        public delegate void OnTagReadEvent(string epc);
        public event OnTagReadEvent OnTagRead;

        public void Init()
        {
            IsReading = true;

            Thread t = new Thread(() =>
            {
                try
                {
                    uhfAPI = RFIDWithUHF.Instance;
                    uhfAPI.Init();
                    uhfAPI.CrcOn();
                    uhfAPI.StopInventory();
                }
                catch
                { }

                IsReading = false;
            });

            t.Start();
        }

        public void Free()
        {
            reading = false;

            Thread t = new Thread(() =>
            {
                try
                {
                    uhfAPI.StopInventory();
                    uhfAPI.Free();
                    uhfAPI = null;
                }
                catch
                { }

                IsReading = false;
            });

            t.Start();
        }

        public void Stop()
        {
            reading = false;
        }

        public void Start()
        {
            IsReading = true;
            reading = true;

            Thread t = new Thread(() =>
            {
                try
                {
                    uhfAPI.StartInventory(1, 4);
                }
                catch
                { }

                // A null read loops again immediately, while an exception pauses 500 ms before
                // retrying. OnTagRead runs on this worker thread.
                while (reading)
                {
                    try
                    {
                        string[] rfid = uhfAPI.ReadTagFromBuffer();

                        if (rfid != null)
                        {
                            // Element 1 of the buffer entry is converted to the EPC string that
                            // handlers receive.
                            string strEpc = uhfAPI.ConvertUiiToEPC(rfid[1]);

                            OnTagRead?.Invoke(strEpc);
                        }
                    }
                    catch
                    {
                        Thread.Sleep(500);
                    }
                }

                try
                {
                    uhfAPI.StopInventory();
                }
                catch
                { }

                IsReading = false;
            });

            t.Start();
        }
    }
}
