/*
 * Maps the mask designer id read from a TID to a company name. TIDTag.Company passes its MDID to
 * FindCompany, which drops bit 0x800 (the bit TIDTag.ParseTID tests before reading an XTID) and
 * scans MDID_Table in order for an equal id.
 */
using System;

namespace DortaLix
{
    // TID_MDID_Entry - maps a TID mask designer id to its company name.
    public struct TID_MDID_Entry
    {
        /// <summary>
        /// Compared against the id after masking with 0x7FF, so a value above 0x7FF here could
        /// never match.
        /// </summary>
        public int MDID;
        public String Company;
        public TID_MDID_Entry(int mdid, String company)
        {
            MDID = mdid;
            Company = company;
        }
    }

    public static class TID_MDID_Scheme
    {
        /// <summary>
        /// Returns the name of the first entry whose id equals the masked id, checking entries in
        /// array order.
        /// </summary>
        public static String FindCompany(int mdid)
        {
            // E.g. an MDID of 0x806 with the XTID bit set becomes 6 and finds the entry for id 6;
            // 0x800 alone becomes 0, which no entry holds, giving "unknown".
            int mdid_mod = mdid & 0x7FF;
            // Search table for company (ignoring XTID bit)
            for (int i = 0; i < MDID_Table.Length; i++) {
                if (MDID_Table[i].MDID == mdid_mod) {
                    return MDID_Table[i].Company;
                }
            }
            // Reached for any masked id outside 1 to 32, the ids the table holds.
            return "unknown";
        }

        /// <summary>
        /// Searched linearly; ids run 1 to 32 with no duplicates, so the order of entries does not
        /// change any result.
        /// </summary>
        public static TID_MDID_Entry[] MDID_Table = new TID_MDID_Entry[]  {
            new TID_MDID_Entry( 1,"Impinj"),
            new TID_MDID_Entry( 2,"Texas Instruments"),
            new TID_MDID_Entry( 3,"Alien Technology"),
            new TID_MDID_Entry( 4,"Intelleflex "),
            new TID_MDID_Entry( 5,"Atmel "),
            new TID_MDID_Entry( 6,"NXP Semiconductors "),
            new TID_MDID_Entry( 7,"ST Microelectronics "),
            new TID_MDID_Entry( 8,"EP Microelectronics "),
            new TID_MDID_Entry( 9,"Motorola (formerly Symbol Technologies)"),
            new TID_MDID_Entry(10,"Sentech Snd Bhd "),
            new TID_MDID_Entry(11,"EM Microelectronics "),
            new TID_MDID_Entry(12,"Renesas Technology Corp."),
            new TID_MDID_Entry(13,"Mstar"),
            new TID_MDID_Entry(14,"Tyco International"),
            new TID_MDID_Entry(15,"Quanray Electronics"),
            new TID_MDID_Entry(16,"Fujitsu"),
            new TID_MDID_Entry(17,"LSIS"),
            new TID_MDID_Entry(18,"CAEN RFID srl"),
            new TID_MDID_Entry(19,"Productivity Engineering Gesellschaft fuer IC Design mbH"),
            new TID_MDID_Entry(20,"Federal Electric Corp."),
            new TID_MDID_Entry(21,"ON Semiconductor"),
            new TID_MDID_Entry(22,"Ramtron"),
            new TID_MDID_Entry(23,"Tego"),
            new TID_MDID_Entry(24,"Ceitec S.A."),
            new TID_MDID_Entry(25,"CPA Wernher von Braun"),
            new TID_MDID_Entry(26,"TransCore"),
            new TID_MDID_Entry(27,"Nationz"),
            new TID_MDID_Entry(28,"Invengo"),
            new TID_MDID_Entry(29,"Kiloway"),
            new TID_MDID_Entry(30,"Longjing Microelectronics Co. Ltd."),
            new TID_MDID_Entry(31,"Chipus Microelectronics"),
            new TID_MDID_Entry(32,"ORIDAO")};
    }
}
