/*
 * Describes the 202-bit GIAI layout as data through inherited TDTScheme fields set in the
 * constructor. Only two segments carry data: the asset reference is stored as an unpadded 7-bit
 * string, and the third segment is marked reserved, left unnamed and given zero bits in every
 * partition row.
 */
namespace DortaLix
{
    // GIAI202Scheme - An EPC Global Individual Asset Identifier with bit-length = 202
    //
    internal class GIAI202Scheme : TDTScheme
    {
        public GIAI202Scheme()
        {
            mName = "giai-202";
            mFriendlyName = "Global Individual Asset Identifier";
            mHeader = EPCDef.HDR_GIAI202;
            mTotalBits = 202;
            mSegmentPad[1] = false;
            mSegmentEnc[1] = EPCDef.ENC_7BIT_STR;      // Segment-1 uses string encoding
            mSegmentGS1Name[0] = "Company Prefix";
            mSegmentGS1Name[1] = "Individual Asset Reference";
            mSegmentGS1Name[2] = "";
            mSegmentReserved[2] = true;                 // No serial for this scheme
            mFilterNames[0] = "All Others";
            mFilterNames[1] = "Reserved";
            mFilterNames[2] = "Reserved";
            mFilterNames[3] = "Reserved";
            mFilterNames[4] = "Reserved";
            mFilterNames[5] = "Reserved";
            mFilterNames[6] = "Reserved";
            // Each row's widths add up to 188 bits, e.g. 40 + 148 or 20 + 168, leaving 14 of the
            // 202 bits outside the segments; the asset reference grows as the company prefix
            // shrinks.
            mPartitions.Add(new TDTPartitionEntry(40, 148, 0));     // Partition 0 - 40:148
            mPartitions.Add(new TDTPartitionEntry(37, 151, 0));     // Partition 1 - 37:151
            mPartitions.Add(new TDTPartitionEntry(34, 154, 0));     // Partition 2 - 34:154
            mPartitions.Add(new TDTPartitionEntry(30, 158, 0));     // Partition 3 - 30:158
            mPartitions.Add(new TDTPartitionEntry(27, 161, 0));     // Partition 4 - 27:161
            mPartitions.Add(new TDTPartitionEntry(24, 164, 0));     // Partition 5 - 24:164
            mPartitions.Add(new TDTPartitionEntry(20, 168, 0));     // Partition 6 - 20:168
            SetupPartitionTableDigitLengths(12, 18);
        }
    }
}
