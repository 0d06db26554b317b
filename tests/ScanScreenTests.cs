/*
 * Drives the scan screen of the handheld app through a text-command host. Commands type into
 * fields, tap buttons, press keys and present simulated RFID, barcode, camera and NFC input. Each
 * command returns the rendered screen as text, and the tests search that text. Settings are passed
 * as "Name value" lines. The demo login is always put first, and a test can override it, for
 * example with a wrong password. The tests cover how each input source adds entries, duplicate
 * handling, order slots, process selection, sending to the tracking server, and GRAI conversion. A
 * separate NfcActivity and test exercise NfcControl reading and writing tags directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Content;
using Handheld;
using WS_RFIDMobile.Device;
using WS_RFIDTrackingLib;
using WS_RFIDTrackingLib.TransferData;
using Xunit;

namespace WSRFID.Tests
{
    public class ScanScreenTests : AppHost
    {
        AndroidHost.AndroidHost Scanning(params string[] settings)
        {
            // The caller's settings follow the login lines, so a later "Password" line can replace
            // the demo password.
            return ScanScreen(new[] { "Username demo", "Password " + Md5OfDemo }.Concat(settings).ToArray());
        }

        [Fact]
        public void RfidTriggerAddsTagWithArticleAndDescription()
        {
            // Console output is captured so the test can check for the scan beep. It is restored
            // in finally, because the console is process-wide.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                AndroidHost.AndroidHost host = Scanning("WriteArticleNumberToEPCAsASCII true");
                host.Run("rfid 30004131303000000000000000B1");
                // The first press of key 280 starts the RFID scan and shows its status line. The
                // second press makes that line gone.
                Assert.Contains("TxtRFIDScanStatus: RFID-Scan läuft" + Environment.NewLine, host.Run("key 280"));
                Assert.Contains("EPC: 4131303000000000000000B1 | TxtArticlenumber: Artikelnummer: A100 | TxtDescription: Beschreibung: Euro pallet", Until(host, "TxtCounter: 1 / 0"));
                Assert.Contains("RFID-Scan läuft (gone)", host.Run("key 280"));
                Assert.Contains("*beep*", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }

            // Under the integer setting, the expected article number is read from the EPC as a
            // number instead of as text.
            AndroidHost.AndroidHost integer = Scanning("WriteArticleNumberToEPCAsInteger true");
            integer.Run("rfid 30000A0000000000000000000001");
            integer.Run("key 280");
            Until(integer, "Artikelnummer: 10 |");
        }

        [Fact]
        public void BarcodeTriggerAddsTheLabel()
        {
            AndroidHost.AndroidHost host = Scanning();
            host.Run("label 4012345678901");
            host.Run("key 139");
            Until(host, "EPC: 4012345678901 |");
        }

        [Fact]
        public void CameraButtonAddsTheDecodedBarcode()
        {
            ZXing.Rendering.PixelData qr = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.QR_CODE, Options = { Width = 120, Height = 120 } }.Write("A100-CAM");
            string pgm = Path.Combine(Data + "-qr.pgm");
            // Writes a binary PGM image for the camera. ZXing PixelData has four bytes per pixel,
            // and taking every fourth byte keeps one channel as 8-bit grey. That is enough for a
            // black-and-white QR code.
            File.WriteAllBytes(pgm, Encoding.ASCII.GetBytes("P5 " + qr.Width + " " + qr.Height + " 255\n").Concat(qr.Pixels.Where((b, i) => i % 4 == 0)).ToArray());
            AndroidHost.AndroidHost host = Scanning();
            host.Run("camera " + pgm);
            host.Run("tap BtnBarcode");
            Until(host, "EPC: A100-CAM |");
        }

        [Fact]
        public void NfcTagAddsItsId()
        {
            AndroidHost.AndroidHost host = Scanning();
            host.Run("nfc 04A5780D");
            Until(host, "EPC: 04A5780D |");
        }

        [Fact]
        public void ManualEntryBarcodeModeDeleteAndClear()
        {
            AndroidHost.AndroidHost host = Scanning();
            host.Run("type TxtEpc 41313030000000000000000A");
            host.Run("tap BtnAdd");
            string screen = host.Run("tap BtnAdd");
            // Adding the same EPC twice leaves a single row, and the counter stays at 1.
            Assert.Single(screen.Split('\n'), l => l.Contains("EPC: 41313030000000000000000A"));
            Assert.Contains("TxtCounter: 1 / 0", screen);

            // Checking ChkBC switches to barcode mode, which reveals the amount field. Unchecking
            // it hides the field again.
            Assert.Contains("TxtAmount: " + Environment.NewLine, host.Run("check ChkBC"));
            host.Run("type TxtAmount 5");
            host.Run("type TxtEpc BC-1");
            // In barcode mode the typed text becomes both the EPC and the article number, with no
            // description, and the typed amount is shown.
            Assert.Contains("EPC: BC-1 | TxtArticlenumber: Artikelnummer: BC-1 | TxtDescription: Beschreibung:  | TxtAmount: Menge: 5", host.Run("tap BtnAdd"));
            Assert.Contains("TxtAmount:  (gone)", host.Run("check ChkBC"));

            host.Run("item LstEpc 0");
            // After row 0 is selected and deleted, only BC-1 remains, so the counter still reads
            // 1.
            screen = host.Run("tap BtnDelete");
            Assert.DoesNotContain("41313030000000000000000A", screen);
            Assert.Contains("TxtCounter: 1 / 0", screen);
            screen = host.Run("tap BtnClear");
            // The label "EPC:" of the input field is removed first, so the check only looks at
            // list rows.
            Assert.DoesNotContain("EPC:", screen.Replace("TxtEpcLabel: EPC:", ""));
            Assert.Contains("TxtCounter: 0 / 0", screen);
        }

        [Fact]
        public void OrderSlotsAreFilledByScans()
        {
            AndroidHost.AndroidHost host = Scanning("WriteArticleNumberToEPCAsASCII true");
            string screen = host.Run("tap BtnOrder");
            Assert.Contains("Auftragsnummer: 1001", screen);
            Assert.Contains("Auftragsnummer: 1002", screen);
            screen = host.Run("item LstOrders 0");
            Assert.DoesNotContain("dialog:", screen);
            Assert.Contains("TxtOrdernumber: 1001", screen);
            // Choosing order 1001 fills three empty slots, shown by the "0 / 3" counter. Two of
            // those slots are for article A100.
            Assert.Equal(2, screen.Split('\n').Count(l => l.Contains("EPC:  | TxtArticlenumber: Artikelnummer: A100")));
            Assert.Contains("TxtCounter: 0 / 3", screen);

            host.Run("rfid 30004131303000000000000000B1 30004333303000000000000000C1");
            host.Run("key 280");
            screen = Until(host, "TxtCounter: 2 / 3");
            // The screen checked below is the one taken when two of the three slots were filled,
            // before the scan was stopped.
            host.Run("key 280");
            Assert.Contains("EPC: 4131303000000000000000B1 | TxtArticlenumber: Artikelnummer: A100 | TxtDescription: Beschreibung: Euro pallet | TxtAmount: Menge: 1 #B1FF56", screen);
            Assert.Contains("EPC: 4333303000000000000000C1 | TxtArticlenumber: Artikelnummer: C300 | TxtDescription: Beschreibung: Small load carrier | TxtAmount: Menge: #00BFFF", screen);
        }

        [Fact]
        public void ProcessPickerOffersTheSavedProcesses()
        {
            // Stores the process list in the same shared preferences file the app reads, before
            // the screen is opened.
            new Android.App.Application().GetSharedPreferences("DALMERO-RFIDMobile", FileCreationMode.Private).Edit()
                .PutStringSet("ProcessList", new List<string> { "Lager", "Versand" }).Apply();
            AndroidHost.AndroidHost host = Scanning();
            Assert.Contains("- TxtProcessname: Versand", host.Run("tap BtnProcess"));
            // Selects the second entry of the picker, which the test expects to be Versand.
            // Choosing it closes the picker.
            string screen = host.Run("item LstProcess 1");
            Assert.Contains("TxtProcess: Versand", screen);
            Assert.DoesNotContain("dialog:", screen);
        }

        [Fact]
        public void SendStoresTheRowsOnTheServer()
        {
            AndroidHost.AndroidHost host = Scanning("StandardOrderNumber 4711");
            host.Run("gps 48.1 11.5");
            host.Run("type TxtEpc 41313030000000000000000A");
            host.Run("tap BtnAdd");
            // Sending without a process name shows a dialog, and "ok" dismisses it. Once a process
            // is typed, sending returns to MainActivity.
            Assert.Contains("dialog: Bitte Prozess eingeben [OK]", host.Run("tap BtnSend"));
            Assert.DoesNotContain("dialog:", host.Run("ok"));
            host.Run("type TxtProcess Lager");
            Assert.Contains("screen: MainActivity", host.Run("tap BtnSend"));

            TrackingClient client = new TrackingClient();
            Assert.True(client.Connect("127.0.0.1", Port, "demo", Md5OfDemo));
            TDRFIDTracking record = client.GetRFIDTracklingList(new List<string> { "Lager" }).RFIDTrackings.Single();
            client.Disconnect();
            // The stored record carries the GPS position in Extra1 and the device id of the scene.
            // Its order number comes from the StandardOrderNumber setting, and its timestamp is
            // today.
            Assert.Equal(("41313030000000000000000A", "GPS Lat, Long: 48.1, 11.5", Scene.DeviceId, "", "4711", DateTime.Now.Date),
                (record.Epc, record.Extra1, record.DeviceId, record.Extra2, record.Ordernumber, record.Timestamp.Date));
            Assert.Contains("<string>Lager</string>", File.ReadAllText(Path.Combine(Data, "shared_prefs", "DALMERO-RFIDMobile.xml")));

            // With a wrong password the send fails with a dialog, and the rows stay on the screen.
            AndroidHost.AndroidHost intruder = Scanning("Password wrong");
            intruder.Run("type TxtEpc 41313030000000000000000A");
            intruder.Run("tap BtnAdd");
            intruder.Run("type TxtProcess Lager");
            string screen = intruder.Run("tap BtnSend");
            Assert.Contains("dialog: Fehler beim Senden der Daten [OK]", screen);
            Assert.Contains("EPC: 41313030000000000000000A", screen);
        }

        [Fact]
        public void Grai96EpcIsShownAsGraiBarcode()
        {
            AndroidHost.AndroidHost host = Scanning("EPC2GRAI true");
            host.Run("type TxtEpc 3334257BF40C0E400000162E");
            // With EPC2GRAI on, a GRAI-96 EPC is shown in (8003) barcode form. An EPC that is not
            // GRAI-96 is shown unchanged.
            Assert.Contains("EPC: (8003)006141411234525678 |", host.Run("tap BtnAdd"));
            host.Run("type TxtEpc 41313030000000000000000A");
            Assert.Contains("EPC: 41313030000000000000000A |", host.Run("tap BtnAdd"));
        }
    }

    // An activity that takes NFC tags in the foreground, as the scan screen does
    class NfcActivity : Android.App.Activity
    {
        /// <summary>
        /// These are static so the test can reach the control and the intents queue of the activity
        /// that Ui.Launch creates.
        /// </summary>
        public static readonly NfcControl Nfc = new NfcControl();
        public static readonly System.Collections.Concurrent.BlockingCollection<Intent> Intents = new System.Collections.Concurrent.BlockingCollection<Intent>();
        protected override void OnCreate(Android.OS.Bundle savedInstanceState) { Nfc.Init(this); }
        protected override void OnResume() { Nfc.EnableForegroundDispatch(); }
        protected override void OnPause() { Nfc.DisableForegroundDispatch(); }
        protected override void OnNewIntent(Intent intent) { Intents.Add(intent); }
    }

    public class NfcControlTests
    {
        [Fact]
        public void WritesReadsTextAndReadsTTStatus()
        {
            Ui.Launch(typeof(NfcActivity));
            Ui.Invoke(() => 0);
            Scene.PresentNfcTag(new NfcTag { Id = new byte[] { 0x04, 0xA5, 0x78, 0x0D }, TTStatus = new byte[] { 0x01, 0x2F } });
            // Waits up to five seconds for the tag intent that foreground dispatch delivers.
            Assert.True(NfcActivity.Intents.TryTake(out Intent intent, 5000));
            Assert.Equal("04A5780D", NfcActivity.Nfc.GetId(intent));
            // A fresh tag holds no text, so ReadData returns an empty string.
            Assert.Equal("", NfcActivity.Nfc.ReadData(intent));
            Assert.True(NfcActivity.Nfc.WriteData(intent, "Palette 7"));
            Assert.Equal("Palette 7", NfcActivity.Nfc.ReadData(intent));
            // The TTStatus bytes come back as uppercase hex, two digits per byte.
            Assert.Equal("012F", NfcActivity.Nfc.ReadTTStatus(intent));

            // A tag taken away answers nothing
            Scene.PresentNfcTag(null);
            // With the tag removed, WriteData reports false and ReadTTStatus returns an empty
            // string instead of throwing.
            Assert.False(NfcActivity.Nfc.WriteData(intent, "x"));
            Assert.Equal("", NfcActivity.Nfc.ReadTTStatus(intent));
        }
    }
}
