/*
 * Describes the 96-bit GSRN layout as data by setting inherited TDTScheme fields in the
 * constructor. Only the company prefix and service reference carry named data; the third segment
 * is marked reserved and unnamed, yet each partition row still gives it 24 bits.
 */
namespace DortaLix
{
    // GSRN96Scheme - An EPC Global Service Relation Number with bit-length = 96
    //
    internal class GSRN96Scheme : TDTScheme
    {
        public GSRN96Scheme()
        {
            mName = "gsrn-96";
            mFriendlyName = "Global Service Relation Number";
            mHeader = EPCDef.HDR_GSRN96;
            mTotalBits = 96;

            mSegmentReserved[2] = true;
            mSegmentGS1Name[0] = "Company Prefix";
            mSegmentGS1Name[1] = "Service Reference";
            mSegmentGS1Name[2] = "";
            mFilterNames[0] = "All Others";
            mFilterNames[1] = "Reserved";
            mFilterNames[2] = "Reserved";
            mFilterNames[3] = "Reserved";
            mFilterNames[4] = "Reserved";
            mFilterNames[5] = "Reserved";
            mFilterNames[6] = "Reserved";
            // Company prefix and service reference always add up to 58 bits, e.g. 30 + 28; with
            // the 24 reserved bits that is 82, leaving 14 of the 96 bits outside the segments.
            mPartitions.Add(new TDTPartitionEntry(40, 18, 24));       // Partition 0 - 40:18, reserved 24
            mPartitions.Add(new TDTPartitionEntry(37, 21, 24));       // Partition 1 - 37:21
            mPartitions.Add(new TDTPartitionEntry(34, 24, 24));       // Partition 2 - 34:24
            mPartitions.Add(new TDTPartitionEntry(30, 28, 24));       // Partition 3 - 30:28
            mPartitions.Add(new TDTPartitionEntry(27, 31, 24));       // Partition 4 - 27:31
            mPartitions.Add(new TDTPartitionEntry(24, 34, 24));       // Partition 5 - 24:34
            mPartitions.Add(new TDTPartitionEntry(20, 38, 24));       // Partition 6 - 20:38
            SetupPartitionTableDigitLengths(12, 5);
        }
    }
}
