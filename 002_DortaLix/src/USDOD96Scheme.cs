using System.Linq;

namespace DortaLix
{
    // USDOD96Scheme - A United States Department of Defense identifier with bit-length = 96
    //
    internal class USDOD96Scheme : TDTScheme
    {
        public USDOD96Scheme()
        {
            mName = "usdod-96";
            mFriendlyName = "United States Department of Defense";
            mHeader = EPCDef.HDR_USDOD96;
            mTotalBits = 96;
            // A 4-bit filter and no partition field: 8+4+48+36 = 96 bits.
            mFilterBits = 4;
            mPartitionBits = 0;
            // Segment 0 is read as 8-bit CAGE characters, 48 bits giving six characters.
            mSegmentEnc[0] = EPCDef.ENC_8BIT_CAGE;          // Segment 0 uses CAGE encoding
            mSegmentPad[0] = mSegmentPad[1] = mSegmentPad[2] = false;   // No Padding!!
            mSegmentGS1Name[0] = "Government Managed Identifier";
            mSegmentGS1Name[1] = "Serial Number";
            mSegmentGS1Name[2] = "";                                    // Third segment wasn't specified in GS1 EPC TDS 1.6!
            mFilterNames[0] = "";                           // There is no filter naming from GS1 EPC TDS 1.6;
            mFilterNames[1] = "";
            mFilterNames[2] = "";
            mFilterNames[3] = "";
            mFilterNames[4] = "";
            mFilterNames[5] = "";
            mFilterNames[6] = "";
            // One fixed partition only, so no per-partition digit lengths are set.
            mPartitions.Add(new TDTPartitionEntry(48, 36, 0));       // Partition 0 - 48:36
        }
    }
}
