using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using Com.Zebra.Adc.Decoder;
using Handheld;
using Xunit;

namespace WSRFID.Tests
{
    // The scan and camera callbacks as a caller writes them: managed peers reached from the Java side
    class DecoderCallbacks : Java.Lang.Object, Barcode2DWithSoft.IScanCallback, Barcode2DWithSoft.IPictureCallback, Barcode2DWithSoft.IVideoCallback
    {
        /// <summary>
        /// Blocking, so a test can wait for a result from another thread with a timeout instead of
        /// polling.
        /// </summary>
        public readonly BlockingCollection<string> Heard = new BlockingCollection<string>();
        /// <summary>
        /// Only the first length bytes are read as ASCII, so any bytes after them do not reach the
        /// heard text.
        /// </summary>
        public void OnScanComplete(int type, int length, byte[] bytes) { Heard.Add(Encoding.ASCII.GetString(bytes, 0, length)); }
        /// <summary>
        /// The byte sum identifies the frame content: the 3x2 test frame with bytes 1 to 6 gives
        /// 21.
        /// </summary>
        public void OnPictureTaken(int format, int width, int height, byte[] data) { Heard.Add("picture " + width + "x" + height + " " + data.Sum(b => b)); }
        public void OnVideoFrame(int format, int width, int height, byte[] data) { Heard.Add("frame " + width + "x" + height); }
    }

    class HandheldContext : Android.Content.Context { }

    public class DeviceApiTests
    {
        /// <summary>
        /// Gets the singleton (asserting that Instance returns the same object twice), opens it,
        /// attaches the callbacks and sets a timeout, then returns the decoder ready to scan.
        /// </summary>
        static Barcode2DWithSoft Opened(DecoderCallbacks callbacks)
        {
            Barcode2DWithSoft decoder = Barcode2DWithSoft.Instance;
            Assert.Same(decoder, Barcode2DWithSoft.Instance);
            Assert.True(decoder.Open(new HandheldContext()));
            decoder.SetScanCallback(callbacks);
            decoder.SetTimeOut(300);
            return decoder;
        }

        [Fact]
        public void ScanReportsTheLabelToTheCallbackUntilClosed()
        {
            DecoderCallbacks callbacks = new DecoderCallbacks();
            Barcode2DWithSoft decoder = Opened(callbacks);
            Assert.True(decoder.IsPowerOn);
            Scene.Label = "4012345678901";
            decoder.Scan();
            // TryTake waits up to 2000 ms and returns false if nothing was heard.
            Assert.True(callbacks.Heard.TryTake(out string heard, 2000));
            Assert.Equal("4012345678901", heard);

            decoder.DisableAllCodeTypes();
            decoder.Scan();
            // That nothing arrives is checked by waiting 600 ms and finding the collection still
            // empty.
            Assert.False(callbacks.Heard.TryTake(out _, 600));
            decoder.EnableAllCodeTypes();
            Scene.Label = null;
            decoder.Scan();
            // With all code types on but no label in the scene, a scan still reports nothing.
            Assert.False(callbacks.Heard.TryTake(out _, 600));

            Assert.True(decoder.Close());
            Assert.False(decoder.IsPowerOn);
        }

        [Fact]
        public void SettingsAreStoredAndReadBack()
        {
            Barcode2DWithSoft decoder = Opened(new DecoderCallbacks());
            Assert.True(decoder.SetParameter(5, 7));
            Assert.True(decoder.SetParameter(6, "abc"));
            Assert.Equal((7, "abc"), (decoder.GetNumParameter(5), decoder.GetStrParameter(6)));
            decoder.SetDefaultParameters();
            // After the defaults are restored, the parameter set to 7 earlier reads back as -1.
            Assert.Equal(-1, decoder.GetNumParameter(5));

            Assert.Equal(20, Barcode2DWithSoft.CODETYPE.Values().Length);
            Assert.Same(Barcode2DWithSoft.CODETYPE.QrCode, Barcode2DWithSoft.CODETYPE.ValueOf("QR_CODE"));
            Assert.Equal("QR_CODE", Barcode2DWithSoft.CODETYPE.QrCode.Value);
            Assert.Same(Barcode2DWithSoft.HardwareType.Honeywell6603, decoder.GetHardwareType());
            // The IA400S licence is kept, but switches nothing on a HONEYWELL_6603
            decoder.SetLicense_IA400S("licence");
            Assert.False(decoder.SetCodeTypeOnAndOff_IA400S(Barcode2DWithSoft.CODETYPE.QrCode, true));
            Assert.Equal(20, decoder.GetCodeTypeList().Length);
            decoder.WriteScannerCameraId(1);
            Assert.Equal(1, Barcode2DWithSoft.GetScannerIdFromCamera(new HandheldContext()));
            Assert.True(decoder.Close());
            // Once the decoder is closed, setting a parameter fails.
            Assert.False(decoder.SetParameter(5, 7));
        }

        [Fact]
        public void CameraHandsOutTheFrameAndThreadsRun()
        {
            string pgm = Path.Combine(Path.GetTempPath(), "wsrfid-frame.pgm");
            // A binary PGM image: header P5, a comment, width 3, height 2 and maximum 255, then
            // six grey bytes 1 to 6, whose sum of 21 shows up in the picture message.
            File.WriteAllBytes(pgm, Encoding.ASCII.GetBytes("P5\n# frame\n3 2\n255\n").Concat(new byte[] { 1, 2, 3, 4, 5, 6 }).ToArray());
            Scene.CameraFrame = pgm;
            DecoderCallbacks callbacks = new DecoderCallbacks();
            Barcode2DWithSoft decoder = Opened(callbacks);
            decoder.TakePicture(callbacks);
            decoder.StartViewFinder(callbacks);
            // GetConsumingEnumerable().Take(2) blocks until two messages arrive, and the assert
            // expects the picture before the viewfinder frame.
            Assert.Equal(new[] { "picture 3x2 21", "frame 3x2" }, callbacks.Heard.GetConsumingEnumerable().Take(2));

            Scene.Label = "ABC";
            Barcode2DWithSoft.ThreadScan scan = new Barcode2DWithSoft.ThreadScan(decoder, new HandheldContext());
            // Run is called on the test's own thread, not started as a thread, so when it returns
            // the scan is over and its label is already in Heard.
            scan.Run();
            Assert.False(scan.IsScaning);
            Assert.Equal("ABC", callbacks.Heard.Take());
            Barcode2DWithSoft.ThreadGC gc = new Barcode2DWithSoft.ThreadGC(decoder, new HandheldContext());
            gc.NotifyOpen();
            gc.Run();
            Assert.False(gc.IsScaning);
            Assert.True(decoder.Close());
            // Clearing the frame keeps later tests that share the static Scene from getting this
            // temporary image.
            Scene.CameraFrame = null;
        }
    }
}
