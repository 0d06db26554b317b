/*
 * Command-line check of the tag decoders. With epc it runs EPCTagEngine on the hex and prints its
 * fields, adding for a GRAI-96 tag the GRAI barcode with AI, check digit and serial. With tid it
 * builds a TIDTag from the bytes and prints what that reports. Exit code 0 means success, 1 a
 * decode error and 2 bad arguments.
 */
using System;
using System.Linq;
using DortaLix;

// epc HEX: scheme, filter, segments (and the GRAI barcode of a GRAI-96 tag). tid HEX: company, tag model, XTID, NXP serial.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2 || (args[0] != "epc" && args[0] != "tid"))
        {
            Console.Error.WriteLine("usage: epc HEX | tid HEX");
            return 2;
        }
        try
        {
            if (args[0] == "epc")
            {
                EPCTagEngine engine = new EPCTagEngine(args[1]);
                Console.WriteLine("scheme: " + engine.SchemeName);
                Console.WriteLine("filter: " + engine.Filter);
                // Segments left null by the engine, because they are reserved or zero-width, are
                // not printed.
                for (int i = 0; i < engine.Segments.Length; i++)
                    if (engine.Segments[i] != null)
                        Console.WriteLine("segment " + i + ": " + engine.Segments[i]);
                if (engine.SchemeName == "grai-96")
                    Console.WriteLine("barcode: " + new GRAI96Tag(engine).BuildBarcode(true, true, true));
            }
            else
            {
                // Convert.FromHexString throws FormatException on an odd length or a non-hex
                // character, and the catch below does not handle that exception.
                TIDTag tid = new TIDTag(Convert.FromHexString(args[1]));
                Console.WriteLine("company: " + tid.Company.Trim());
                Console.WriteLine("tag model: " + tid.TagModel);
                if (tid.XTID_valid)
                    Console.WriteLine("XTID serial: " + (tid.XTID_SerialPresent ? tid.XTID_SerialBitLength + " bits" : "none"));
                if (tid.Has_G2X_Serial)
                    Console.WriteLine("NXP G2X serial: " + tid.NXP_G2X_Serial.ToString("X8"));
                if (tid.Has_G2i_Serial)
                    Console.WriteLine("NXP G2i serial: " + tid.NXP_G2i_Serial.ToString("X8"));
            }
            return 0;
        }
        catch (EPCTagEngineException ex)
        {
            // Turns the numeric code back into its constant's name by scanning the public fields
            // of EPCTagEngineErrorCodes. First throws if no field has that value.
            string code = typeof(EPCTagEngineErrorCodes).GetFields().First(f => (int)f.GetValue(null) == ex.ErrorCode).Name;
            Console.WriteLine("error " + code + ": " + ex.Message);
            return 1;
        }
    }
}
