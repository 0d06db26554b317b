// Stand-in for what the handheld (a Chainway C72) senses now: the label in front of its scan engines, the
// camera frame, and so on. Hosts and tests set it; the stand-in readers read it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Handheld
{
    public static class Scene
    {
        // The label in front of the scan engines (null: none) and its code type (a CODETYPE name)
        public static string Label;
        public static string LabelCodeType = "C128";

        // The camera frame: a binary PGM (P5) file, or null
        public static string CameraFrame;

        // UII (PC word + EPC, hex) of each RFID tag in the reader's field
        public static readonly List<string> Tags = new List<string>();

        // The NFC tag held to the handheld, the GPS fix, the device id
        public static NfcTag NfcTag { get; private set; }
        public static Android.Locations.Location Fix { get; private set; }
        public static string DeviceId = "358240051111110";

        public static void PresentNfcTag(NfcTag tag)
        {
            NfcTag = tag;
            if (tag != null)
                Android.Nfc.NfcAdapter.Discovered(tag);
        }

        public static void MoveTo(double latitude, double longitude)
        {
            Fix = new Android.Locations.Location { Latitude = latitude, Longitude = longitude };
            Android.Locations.LocationManager.Moved(Fix);
        }

        internal static byte[] ReadCameraFrame(out int width, out int height)
        {
            width = height = 0;
            if (CameraFrame == null)
                return null;
            byte[] file = File.ReadAllBytes(CameraFrame);
            int pos = 0;
            string Token()
            {
                while (char.IsWhiteSpace((char)file[pos]) || file[pos] == '#')
                    pos = file[pos] == '#' ? Array.IndexOf(file, (byte)'\n', pos) + 1 : pos + 1;
                int start = pos;
                while (!char.IsWhiteSpace((char)file[pos]))
                    pos++;
                return Encoding.ASCII.GetString(file, start, pos - start);
            }
            if (Token() != "P5")
                throw new InvalidDataException(CameraFrame + " is not a binary PGM file");
            width = int.Parse(Token());
            height = int.Parse(Token());
            Token();
            byte[] pixels = new byte[width * height];
            Array.Copy(file, pos + 1, pixels, 0, pixels.Length);
            return pixels;
        }
    }

    public class NfcTag
    {
        public byte[] Id;
        public Android.Nfc.NdefMessage Message;
        public byte[] TTStatus;
    }
}
