namespace DortaLix
{
    // EPCBitArray - The bits of a tag memory bank, most significant bit of the first byte first
    public class EPCBitArray
    {
        private byte[] mData;

        public EPCBitArray(byte[] data)
        {
            mData = data;
        }

        public int BitLength
        {
            get {
                return mData.Length * 8;
            }
        }

        // ExtractIntInc - Read 'bits' bits (at most 64) from bit 'pos' and move 'pos' past them
        public ulong ExtractIntInc(ref int pos, int bits)
        {
            if (pos + bits > BitLength)
                throw new EPCTagEngineException("Too little data for the encoding.", EPCTagEngineErrorCodes.TOO_LITTLE_DATA);
            ulong value = 0;
            for (int i = 0; i < bits; i++, pos++) {
                value = (value << 1) | (uint)((mData[pos / 8] >> (7 - pos % 8)) & 1);
            }
            return value;
        }
    }
}
