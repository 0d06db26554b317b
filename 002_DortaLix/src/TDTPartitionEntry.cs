namespace DortaLix
{
    // TDTPartitionEntry - The bits of segments 0, 1 and 2 for one partition value, and their digit lengths
    internal class TDTPartitionEntry
    {
        public int[] mSegmentBits;
        public int[] mSegmentDigits = new int[3];     // 0 = no length set

        public TDTPartitionEntry(int segment0Bits, int segment1Bits, int segment2Bits)
        {
            mSegmentBits = new int[] { segment0Bits, segment1Bits, segment2Bits };
        }
    }
}
