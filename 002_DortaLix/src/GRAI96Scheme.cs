/*
 * Describes the GRAI-96 layout for the engine: header EPCDef.HDR_GRAI96, 96 bits in total, and the
 * base class's 3 filter bits and 3 partition bits. Its seven partitions split 44 bits between
 * company prefix and asset type, ahead of a 38-bit serial.
 */
namespace DortaLix
{
    // GRAI96Scheme - An EPC Global Returnable Asset Identifier with bit-length = 96
    //
    internal class GRAI96Scheme : TDTScheme
    {
        public GRAI96Scheme()
        {
            mName = "grai-96";
            mFriendlyName = "Global Returnable Asset Identifier";
            mHeader = EPCDef.HDR_GRAI96;
            mTotalBits = 96;
            mSegmentGS1Name[0] = "Company Prefix";
            mSegmentGS1Name[1] = "Asset Type";
            mSegmentGS1Name[2] = "Serial Number";
            // These names are indexed by the 3-bit filter value. Entry 7 is left null.
            mFilterNames[0] = "All Others";
            mFilterNames[1] = "Reserved";
            mFilterNames[2] = "Reserved";
            mFilterNames[3] = "Reserved";
            mFilterNames[4] = "Reserved";
            mFilterNames[5] = "Reserved";
            mFilterNames[6] = "Reserved";
            // Prefix plus asset type is always 44 bits, the serial takes 38; 8+3+3+44+38 = 96.
            mPartitions.Add(new TDTPartitionEntry(40, 4, 38));       // Partition 0 - 40:4, remaining 38 serial
            mPartitions.Add(new TDTPartitionEntry(37, 7, 38));       // Partition 1 - 37:7
            mPartitions.Add(new TDTPartitionEntry(34, 10, 38));      // Partition 2 - 34:10
            mPartitions.Add(new TDTPartitionEntry(30, 14, 38));      // Partition 3 - 30:14
            mPartitions.Add(new TDTPartitionEntry(27, 17, 38));      // Partition 4 - 27:17
            mPartitions.Add(new TDTPartitionEntry(24, 20, 38));      // Partition 5 - 24:20
            mPartitions.Add(new TDTPartitionEntry(20, 24, 38));      // Partition 6 - 20:24
            // Partition i gets a company prefix of 12 - i digits and an asset type of i digits.
            // For example, partition 3 gives 9 + 3 = 12 digits.
            SetupPartitionTableDigitLengths(12, 0);
        }
    }
}
