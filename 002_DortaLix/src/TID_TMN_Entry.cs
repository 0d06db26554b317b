namespace DortaLix
{
    // TID_TMN_Entry - maps a TID mask designer id and tag model number to a tag model name.
    public struct TID_TMN_Entry
    {
        public int MDID;
        public int TMN;
        public int VerMask;
        public string TagModelName;
        public int TIDBankLen;
        public bool needVendorCmd;

        public TID_TMN_Entry(int mdid, int tmn, int verMask, string tagModelName)
        {
            MDID = mdid;
            TMN = tmn;
            VerMask = verMask;
            TagModelName = tagModelName;
            // Short form for tags whose TID bank is 4 words and which need no vendor command.
            TIDBankLen = 4;
            needVendorCmd = false;
        }

        public TID_TMN_Entry(int mdid, int tmn, int verMask, string tagModelName, int tidBankLen, bool needVendorCmd)
        {
            MDID = mdid;
            TMN = tmn;
            VerMask = verMask;
            TagModelName = tagModelName;
            this.TIDBankLen = tidBankLen;
            this.needVendorCmd = needVendorCmd;
        }
    }

    public static class TID_TMN_Scheme
    {
        // FindTagModelName - Remove the version bits, then determine TagModel type.
        public static string FindTagModelName(int mdid, int tmn)
        {
            // The XTID bit is stripped from the MDID here.
            int mdid_mod = mdid & 0x7FF;
            // Search table for company (ignoring XTID bit)
            for (int i = 0; i < TMN_Table.Length; i++) {
                // VerMask removes the version bits of the tag's TMN: a 0x07F mask keeps its low
                // seven bits, so a tag with version bits set still matches.
                int mod_mask = tmn & TMN_Table[i].VerMask;
                if ((TMN_Table[i].MDID == mdid_mod) && (mod_mask == TMN_Table[i].TMN)) {
                    return TMN_Table[i].TagModelName;
                }
            }
            // Callers get "Unknown" with a capital letter, while company lookup returns lowercase
            // "unknown".
            return "Unknown";
        }

        /// <summary>
        /// The first matching entry wins, so put more specific entries before general ones that
        /// share an MDID.
        /// </summary>
        public static TID_TMN_Entry[] TMN_Table = new TID_TMN_Entry[]  {
            new TID_TMN_Entry(  1,  0x0093, 0xFFF, "Monza 3"),
            new TID_TMN_Entry(  1,  0x0105, 0xFFF, "Monza 4QT", 12, true),
            new TID_TMN_Entry(  1,  0x0104, 0xFFF, "Monza 4U", 12, true),
            new TID_TMN_Entry(  1,  0x010C, 0xFFF, "Monza 4E", 12, true),
            new TID_TMN_Entry(  1,  0x0100, 0xFFF, "Monza 4D", 12, true),
            new TID_TMN_Entry(  1,  0x0130, 0xFFF, "Monza 5", 12, false),
            new TID_TMN_Entry(  3,  0x0411, 0xFFF, "Higgs-2", 12, false),
            new TID_TMN_Entry(  3,  0x0412, 0xFFF, "Higgs-3", 12, false),

            // NXP Semiconductors
            new TID_TMN_Entry(  6,  0x0003, 0x07F, "G2XM", 12, false),
            new TID_TMN_Entry(  6,  0x0004, 0x07F, "G2XL", 8, false),
            new TID_TMN_Entry(  6,  0x0806, 0xFFF, "G2iL", 8, false),
            new TID_TMN_Entry(  6,  0x0807, 0xFFF, "G2iL+", 8, false)
        };
    }
}
