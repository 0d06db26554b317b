/*
 * Decodes an EPC memory bank given as hex into a scheme name, a filter value and up to three
 * segment strings. After the string is checked, its bytes are read through one EPCBitArray with a
 * single cursor, pos, that each read moves on. The 8 header bits pick the scheme, then come the
 * scheme's filter and partition widths, then each segment by the chosen partition's bit and digit
 * counts. A failed check throws EPCTagEngineException with its error code.
 */
using System;
using System.Linq;

namespace DortaLix
{
    // EPCTagEngine - Decodes the EPC bank (hex) with the scheme that its header names
    public class EPCTagEngine
    {
        public string SchemeName;
        public int Filter;
        public string[] Segments = new string[3];

        public EPCTagEngine(string hex)
        {
            if (string.IsNullOrEmpty(hex))
                throw new EPCTagEngineException("No data to decode.", EPCTagEngineErrorCodes.NO_SCHEME);
            if (hex.Length % 2 != 0)
                throw new EPCTagEngineException("The hex string must have an even length.", EPCTagEngineErrorCodes.NOT_EVEN);
            if (!hex.All(Uri.IsHexDigit))
                throw new EPCTagEngineException("The hex string holds a non-hex character.", EPCTagEngineErrorCodes.INVALID_DIGITSTRING);

            EPCBitArray bits = new EPCBitArray(Convert.FromHexString(hex));
            int pos = 0;
            int header = (int)bits.ExtractIntInc(ref pos, 8);
            // On each decode this creates one instance of every TDTScheme subclass in this
            // assembly, so each subclass needs a public parameterless constructor. The first one
            // whose mHeader equals the header is used.
            TDTScheme scheme = typeof(TDTScheme).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(TDTScheme)))
                .Select(t => (TDTScheme)Activator.CreateInstance(t))
                .FirstOrDefault(s => s.mHeader == header);
            if (scheme == null)
                throw new EPCTagEngineException("No scheme has the header " + header + ".", EPCTagEngineErrorCodes.INVALID_SCHEME);
            // This is only a lower bound: a longer bank passes, and its extra bits are never read.
            if (bits.BitLength < scheme.mTotalBits)
                throw new EPCTagEngineException("Too little data for " + scheme.mName + ".", EPCTagEngineErrorCodes.TOO_LITTLE_DATA);

            SchemeName = scheme.mName;
            Filter = (int)bits.ExtractIntInc(ref pos, scheme.mFilterBits);
            int partition = (int)bits.ExtractIntInc(ref pos, scheme.mPartitionBits);
            if (partition >= scheme.mPartitions.Count)
                throw new EPCTagEngineException("Invalid partition " + partition + ".", EPCTagEngineErrorCodes.INVALID_PARTITION);

            TDTPartitionEntry entry = scheme.mPartitions[partition];
            // A reserved or zero-width segment is skipped by moving pos past its bits, and its
            // Segments entry stays null. Example: GRAI-96 partition 3 reads 30, 14 and 38 bits.
            for (int i = 0; i < 3; i++) {
                if (scheme.mSegmentReserved[i] || entry.mSegmentBits[i] == 0)
                    pos += entry.mSegmentBits[i];
                else
                    Segments[i] = scheme.DecodeSegment(bits, ref pos, i, entry.mSegmentBits[i], entry.mSegmentDigits[i]);
            }
        }
    }
}
