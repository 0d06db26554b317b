/*
 * Describes the 96-bit GDTI layout as data by filling fields inherited from TDTScheme in the
 * constructor: name, header, bit total, segment and filter labels, seven partition rows and the
 * closing SetupPartitionTableDigitLengths call. The serial segment's encoding is left at whatever
 * TDTScheme sets.
 */
using System;

namespace DortaLix
{
    // GDTI96Scheme - An EPC Global Document Type Identifier with bit-length = 96
    //
    internal class GDTI96Scheme : TDTScheme
    {
        public GDTI96Scheme()
        {
            mName = "gdti-96";
            mFriendlyName = "Global Document Type Identifier";
            mHeader = EPCDef.HDR_GDTI96;
            mTotalBits = 96;
            mSegmentGS1Name[0] = "Company Prefix";
            mSegmentGS1Name[1] = "Document Type";
            mSegmentGS1Name[2] = "Serial Number";
            mFilterNames[0] = "All Others";
            mFilterNames[1] = "Reserved";
            mFilterNames[2] = "Reserved";
            mFilterNames[3] = "Reserved";
            mFilterNames[4] = "Reserved";
            mFilterNames[5] = "Reserved";
            mFilterNames[6] = "Reserved";
            // Each row keeps the first two widths at 41 bits in total, e.g. 30 + 11, so with the
            // 41-bit serial 14 of the 96 bits stay outside the segments.
            mPartitions.Add(new TDTPartitionEntry(40, 1, 41));       // Partition 0 - 40:1, remaining 41 serial
            mPartitions.Add(new TDTPartitionEntry(37, 4, 41));       // Partition 1 - 37:4
            mPartitions.Add(new TDTPartitionEntry(34, 7, 41));       // Partition 2 - 34:7
            mPartitions.Add(new TDTPartitionEntry(30, 11, 41));       // Partition 3 - 30:11
            mPartitions.Add(new TDTPartitionEntry(27, 14, 41));       // Partition 4 - 27:14
            mPartitions.Add(new TDTPartitionEntry(24, 17, 41));       // Partition 5 - 24:17
            mPartitions.Add(new TDTPartitionEntry(20, 21, 41));       // Partition 6 - 20:21
            SetupPartitionTableDigitLengths(12, 0);
        }
    }
}
