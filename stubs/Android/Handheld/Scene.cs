// Stand-in for what the handheld (a Chainway C72) senses now: the label in front of its scan engines, the
// camera frame, and so on. Hosts and tests set it; the stand-in readers read it.
using System;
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
}
