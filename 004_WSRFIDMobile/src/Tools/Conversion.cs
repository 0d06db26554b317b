/*
 * Byte and string helpers for tag data: hex strings convert to and from byte arrays.
 * ExtractItemCodeFromEpc decodes an article number from a hex EPC using whichever encoding the
 * settings select. Epc2Grai formats an EPC through the tag library as a GRAI96Tag barcode string.
 */
using System;
using System.IO;
using System.Text;
using DortaLix;
using WS_RFIDMobile.Settings;

namespace WS_RFIDMobile.Tools
{
    public class Conversion
    {
        public byte[] StreamToByteArray(Stream input)
        {
            byte[] buffer = null;

            try
            {
                byte[] data = new byte[16 * 1024];

                using (MemoryStream ms = new MemoryStream())
                {
                    int bytesRead;

                    // Copies in 16 KB chunks until Read returns 0. Any exception makes the method
                    // return null instead of partial data.
                    while ((bytesRead = input.Read(data, 0, data.Length)) > 0)
                        ms.Write(data, 0, bytesRead);

                    buffer = ms.ToArray();
                }
            }
            catch
            {

            }

            return buffer;
        }

        public byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");

            // Spaces are removed first, so "0A 1B" gives {0x0A, 0x1B}. An odd length throws when
            // the last Substring runs past the end.
            byte[] buffer = new byte[s.Length / 2];

            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);

            return buffer;
        }

        private byte[] GetDataFromEpc(byte[] epc)
        {
            // Keeps all but the last 8 bytes. An EPC shorter than 8 bytes throws.
            byte[] data = new byte[epc.Length - 8];
            Buffer.BlockCopy(epc, 0, data, 0, data.Length);

            return data;
        }

        public string ExtractItemCodeFromEpc(string epc)
        {
            string strRet = string.Empty;

            try
            {
                byte[] tempByteArray = GetDataFromEpc(HexStringToByteArray(epc));

                // The integer encoding wins over ASCII. It reads the first 4 bytes in the
                // platform's byte order, so 2A 00 00 00 gives "42" on a little-endian device. With
                // neither flag set, or on any error, the result is empty. Null characters are
                // stripped from the result.
                if (SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsInteger)
                    strRet = BitConverter.ToInt32(tempByteArray, 0).ToString();
                else if (SettingsManager.ApplicationSettings.WriteArticleNumberToEPCAsASCII)
                    strRet = Encoding.ASCII.GetString(tempByteArray, 0, tempByteArray.Length);
            }
            catch
            { }

            return strRet.Replace("\0", string.Empty);
        }

        public string Epc2Grai(string epc)
        {
            string strRet = string.Empty;
            try
            {
                EPCTagEngine TE = new EPCTagEngine(epc);
                GRAI96Tag tag = new GRAI96Tag(TE);
                strRet = tag.BuildBarcode(true, true, true);
            }
            catch
            {
                // On any failure the input EPC is returned unchanged.
                strRet = epc;
            }
            return strRet;
        }

        public string ByteArrayToHexString(byte[] data)
        {
            string hex = BitConverter.ToString(data);
            return hex.Replace("-", "");
        }
    }
}
