using System.Linq;

namespace DortaLix
{
    // GID96Scheme - An EPC Global Identifier with bit-length = 96
    //
    internal class GID96Scheme : TDTScheme
    {
        public GID96Scheme()
        {
            mName = "gid-96";
            mFriendlyName = "";                             // There is no friendly name in the spec
            mHeader = EPCDef.HDR_GID96;
            mTotalBits = 96;
            // This scheme has no filter or partition field, so the three segments follow the 8-bit
            // header directly.
            mFilterBits = mPartitionBits = 0;
            mSegmentPad[0] = mSegmentPad[1] = mSegmentPad[2] = false;
            mSegmentGS1Name[0] = "";                        // There is no segment naming from GS1 EPC TDS 1.6
            mSegmentGS1Name[1] = "";
            mSegmentGS1Name[2] = "";
            mFilterNames[0] = "";                           // There is no filter naming from GS1 EPC TDS 1.6;
            mFilterNames[1] = "";
            mFilterNames[2] = "";
            mFilterNames[3] = "";
            mFilterNames[4] = "";
            mFilterNames[5] = "";
            mFilterNames[6] = "";
            // The single row is a fixed layout of 28, 24 and 36 bits; 8+28+24+36 = 96. It sets no
            // partition digit lengths.
            mPartitions.Add(new TDTPartitionEntry(28, 24, 36));       // Partition 0 - 28:24:36
        }
    }
}
