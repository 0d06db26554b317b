/*
 * Holds the settings that one EPC scheme fills in its constructor, and decodes single segments for
 * EPCTagEngine. A subclass sets its name, header, total bits and partition list, then calls
 * SetupPartitionTableDigitLengths so each partition entry carries digit lengths. The engine later
 * picks an entry by the partition value and passes that entry's bit and digit counts to
 * DecodeSegment, together with the shared bit cursor.
 */
using System.Collections.Generic;
using System.Text;

namespace DortaLix
{
    // TDTScheme - Base of every EPC encoding scheme: header, filter, partition table and three segments
    internal class TDTScheme
    {
        public string mName;
        public string mFriendlyName;
        public int mHeader;
        public int mTotalBits;
        public int mFilterBits = 3;
        public int mPartitionBits = 3;
        public int[] mSegmentEnc = new int[] { EPCDef.ENC_INTEGER, EPCDef.ENC_INTEGER, EPCDef.ENC_INTEGER };
        public bool[] mSegmentPad = new bool[] { true, true, true };
        public string[] mSegmentGS1Name = new string[3];
        public bool[] mSegmentReserved = new bool[3];
        public string[] mFilterNames = new string[16];
        public List<TDTPartitionEntry> mPartitions = new List<TDTPartitionEntry>();

        // SetupPartitionTableDigitLengths - Partition i: company prefix has companyPrefixDigits - i digits,
        // segment 1 has segment1Digits + i
        protected void SetupPartitionTableDigitLengths(int companyPrefixDigits, int segment1Digits)
        {
            // Call this only after every partition has been added, because it changes only the
            // entries already in mPartitions.
            for (int i = 0; i < mPartitions.Count; i++) {
                mPartitions[i].mSegmentDigits[0] = companyPrefixDigits - i;
                mPartitions[i].mSegmentDigits[1] = segment1Digits + i;
            }
        }

        // DecodeSegment - Read one segment of 'bits' bits by its encoding
        public string DecodeSegment(EPCBitArray bits, ref int pos, int segment, int bitCount, int digits)
        {
            StringBuilder sb = new StringBuilder();
            switch (mSegmentEnc[segment]) {
                case EPCDef.ENC_7BIT_STR:
                case EPCDef.ENC_8BIT_CAGE:
                    int charBits = mSegmentEnc[segment] == EPCDef.ENC_7BIT_STR ? 7 : 8;
                    int end = pos + bitCount;
                    while (pos + charBits <= end) {
                        char c = (char)bits.ExtractIntInc(ref pos, charBits);
                        if (c == 0)
                            break;
                        sb.Append(c);
                    }
                    // pos jumps to the segment end even after an early zero character, so the next
                    // segment starts at its right bit.
                    pos = end;
                    return charBits == 8 ? sb.ToString().TrimStart(' ') : sb.ToString();
                case EPCDef.ENC_NUMERIC_STR:
                    // The digit string is stored as an integer with a leading 1
                    string numeric = bits.ExtractIntInc(ref pos, bitCount).ToString();
                    // Example: the digits 0042 are stored as 10042, and dropping the leading 1
                    // keeps the zeros. A one-digit value gives the empty string.
                    return numeric.Length > 1 ? numeric.Substring(1) : "";
                default:
                    string value = bits.ExtractIntInc(ref pos, bitCount).ToString();
                    // Example: with 9 digits, the value 1234 becomes 000001234. A digit count of 0
                    // leaves the value unpadded.
                    return (mSegmentPad[segment] && digits > 0) ? value.PadLeft(digits, '0') : value;
            }
        }
    }
}
