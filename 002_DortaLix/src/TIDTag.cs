namespace DortaLix
{
    // TIDTag - Decodes the TID date and allows info retrieval
    public class TIDTag
    {
        public bool Header_valid;
        public int Header;				// Should be 0xE0
        public bool MDID_valid;
        public int MDID;
        public bool TMN_valid;
        public int TMN;
        public bool XTID_valid;
        public int XTID;

        // NXP vendor info
        private uint NXP_G2_Serial;
        private bool G2X_Serial_valid;
        private bool G2i_Serial_valid;

        // Clear - Clear/Initialize everything
        public void Clear()
        {
            Header_valid = false;
            Header = 0;
            MDID_valid = false;
            MDID = 0;
            TMN_valid = false;
            TMN = 0;
            XTID_valid = false;
            XTID = 0;
            G2i_Serial_valid = false;
            G2X_Serial_valid = false;
        }

        // ParseTID - Parse the tag data using a quick algorithm.
        public void ParseTID(byte[] tidData)
        {
            // Reset every valid flag first so no value from an earlier parse survives when a field
            // is not present this time.
            Clear();
            EPCBitArray tag_barray = new EPCBitArray(tidData);
            int startPos = 0;	// start at top of tag
            // The first 32 bits are read without a length check: 8-bit header, 12-bit MDID, 12-bit
            // TMN.
            Header = (int)tag_barray.ExtractIntInc(ref startPos, 8);
            Header_valid = true;

            MDID = (int)tag_barray.ExtractIntInc(ref startPos, 12);
            MDID_valid = true;

            TMN = (int)tag_barray.ExtractIntInc(ref startPos, 12);
            TMN_valid = true;

            // The XTID is read only when the MDID's top bit (0x800) is set and bits remain after
            // the first 32.
            if (tag_barray.BitLength > startPos && ((MDID & 0x800) != 0)) {
                XTID = (int)tag_barray.ExtractIntInc(ref startPos, 16);
                XTID_valid = true;
            }

            // The G2X and G2i cases rule each other out by TMN, so at most one of the two serial
            // flags is ever set and both share one field.
            if (tag_barray.BitLength >= startPos + 32 && MDID == 6) {
                if (TMN == 0x0003 || TMN == 0x0004) {
                    // NXP G2X (Only these support serial number)
                    NXP_G2_Serial = (uint)tag_barray.ExtractIntInc(ref startPos, 32);
                    G2X_Serial_valid = true;
                }
            }

            // If an XTID was read, startPos is 16 bits further on, so this serial would come from
            // a different offset.
            if (tag_barray.BitLength >= startPos + 32 && MDID == 6) {
                if (TMN == 0x0806 || TMN == 0x0807) {
                    // NXP G2i (Only these support serial number)
                    NXP_G2_Serial = (uint)tag_barray.ExtractIntInc(ref startPos, 32);
                    G2i_Serial_valid = true;
                }
            }
        }

        // Company - return a string representing the TID tag's company 
        public string Company
        {
            get {
                return TID_MDID_Scheme.FindCompany(MDID);
            }
        }

        // TagModel - return a string represetning the TID tag's model name
        public string TagModel
        {
            get {
                return TID_TMN_Scheme.FindTagModelName(MDID, TMN);
            }
        }

        // Allow decoding info as long as XTID_valid is true
        public bool XTID_UserMemBlkAndPermaLockPresent
        {
            get {
                if (!XTID_valid)
                    throw new EPCTagEngineException("The XTID is not valid.");
                // These XTID bit tests and the serial length below throw unless an XTID was read.
                return ((XTID & 0x400) != 0);
            }
        }
        public bool XTID_BlkWriteEraseSegPresent
        {
            get {
                if (!XTID_valid)
                    throw new EPCTagEngineException("The XTID is not valid.");
                return ((XTID & 0x800) != 0);
            }
        }
        public bool XTID_OptCmdSupportSegPresent
        {
            get {
                if (!XTID_valid)
                    throw new EPCTagEngineException("The XTID is not valid.");
                return ((XTID & 0x1000) != 0);
            }
        }
        public bool XTID_SerialPresent
        {
            get {
                if (!XTID_valid)
                    throw new EPCTagEngineException("The XTID is not valid.");
                return ((XTID & 0xE000) != 0);
            }
        }
        public int XTID_SerialBitLength
        {
            get {
                if (!XTID_valid)
                    throw new EPCTagEngineException("The XTID is not valid.");
                if (XTID_SerialPresent == false)
                    return 0;
                else
                    return 48 + ((((XTID & 0xE000) >> 13) - 1) * 16);
            }
        }

        // NXP_Serial - For NXP G2X based tags only, we can read the serial number in the TID
        // TagModel Field may not be: G2XM=[000000000011], G2XL=[000000000100]
        public uint NXP_G2X_Serial
        {
            get {
                // The serial is rejected when an XTID was present, even if a serial was also
                // parsed.
                if (XTID_valid) {
                    throw new EPCTagEngineException("The NXP G2X chips do not have a valid XTID field.");
                }
                if (!G2X_Serial_valid) {
                    throw new EPCTagEngineException("Not a NXP G2X chip");
                }
                return NXP_G2_Serial;
            }
        }

        // NXP_Serial - For NXP G2i based tags only, we can read the serial number in the TID
        // TagModel Field may not be: G2iL=[100000000110], G2iL+=[100000000111]
        public uint NXP_G2i_Serial
        {
            get {
                if (XTID_valid) {
                    throw new EPCTagEngineException("The NXP G2i chips do not have a valid XTID field.");
                }
                if (!G2i_Serial_valid) {
                    throw new EPCTagEngineException("Not a NXP G2i chip");
                }
                return NXP_G2_Serial;
            }
        }

        // Has_NXP_G2X_Serial - true if we can extract the constant SN
        public bool Has_G2X_Serial
        {
            get {
                // Unlike the serial getters, these flags never throw, so callers can check them
                // first.
                return G2X_Serial_valid;
            }
        }

        // Has_NXP_G2i_Serial - true if we can extract the constant SN
        public bool Has_G2i_Serial
        {
            get {
                return G2i_Serial_valid;
            }
        }

        // Null constructor
        public TIDTag()
        {
        }

        // Construct the TID tag with the tid_data, found in the TID BANK.
        public TIDTag(byte[] tidData)
        {
            // Parsing throws or fails on the same input as ParseTID, since this just calls it.
            ParseTID(tidData);
        }
    }
}
