/*
 * Describes the 113-bit GDTI layout as data: the constructor only fills fields inherited from
 * TDTScheme, setting name, header, bit total, segment names, filter labels and seven partition
 * rows, then calls SetupPartitionTableDigitLengths. Unlike the 96-bit GDTI, the serial is 58 bits
 * and encoded as a numeric string.
 */
using System;

namespace DortaLix
{
    // GDTI113Scheme - An EPC Global Document Type Identifier with bit-length = 113
    //
    internal class GDTI113Scheme : TDTScheme
    {
        public GDTI113Scheme()
        {
            mName = "gdti-113";
            mFriendlyName = "Global Document Type Identifier";
            mHeader = EPCDef.HDR_GDTI113;
            mTotalBits = 113;
            mSegmentEnc[2] = EPCDef.ENC_NUMERIC_STR;      // Segment-2 encoded as a string value (not integer)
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
            // In every row the first two widths add up to 41 bits; with the 58-bit serial that
            // makes 99, leaving 14 of the 113 bits outside the segments.
            mPartitions.Add(new TDTPartitionEntry(40, 1, 58));       // Partition 0 - 40:1, remaining 58 serial
            mPartitions.Add(new TDTPartitionEntry(37, 4, 58));       // Partition 1 - 37:4
            mPartitions.Add(new TDTPartitionEntry(34, 7, 58));       // Partition 2 - 34:7
            mPartitions.Add(new TDTPartitionEntry(30, 11, 58));       // Partition 3 - 30:11
            mPartitions.Add(new TDTPartitionEntry(27, 14, 58));       // Partition 4 - 27:14
            mPartitions.Add(new TDTPartitionEntry(24, 17, 58));       // Partition 5 - 24:17
            mPartitions.Add(new TDTPartitionEntry(20, 21, 58));       // Partition 6 - 20:21
            SetupPartitionTableDigitLengths(12, 0);
        }
    }
}
