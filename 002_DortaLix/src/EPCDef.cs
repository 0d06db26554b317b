using System;
using System.Text;

namespace DortaLix
{
    // Tag encoding scheme which are needed elsewhere in code
    public static class EPCDef
    {
        // Headers valid on data words which defines the pure identity encodings used
        public const int HDR_INVALID = 0x00;        // Invalid header
        /// <summary>
        /// Header values are the first byte of the EPC bank and must match the mHeader of each
        /// scheme, for example 44 for GDTI-96 and 56 for GIAI-202.
        /// </summary>
        public const int HDR_GDTI96 = 0x2C;         // EPC GTDI-96 (new) pure-identity Uri encoding
        public const int HDR_GSRN96 = 0x2D;         // EPC GSRN-96 pure-identity Uri encoding     
        public const int HDR_USDOD96 = 0x2F;        // United States Department of Defense CAGE Id pure-identity Uri encoding
        public const int HDR_SGTIN96 = 0x30;        // EPC SGTIN-96 (new) pure-identity Uri encoding
        public const int HDR_SSCC96 = 0x31;         // EPC SSCC-96 (new) pure-identity Uri encoding
        public const int HDR_SGLN96 = 0x32;         // EPC SGLN-96 (new) pure-identity Uri encoding
        public const int HDR_GRAI96 = 0x33;         // EPC GRAI-96 (new) pure-identity Uri encoding
        public const int HDR_GIAI96 = 0x34;         // EPC GIAI-96 pure-identity Uri encoding
        public const int HDR_GID96 = 0x35;          // EPC GID-96 pure-identity encoding
        public const int HDR_SGTIN198 = 0x36;       // EPC SGTIN-198 (new) pure-identity Uri encoding
        public const int HDR_GRAI170 = 0x37;        // EPC GRAI-170 pure-identity Uri encoding
        public const int HDR_GIAI202 = 0x38;        // EPC GIAI-202 (new) pure-identity Uri encoding
        public const int HDR_SGLN195 = 0x39;        // EPC SGLN-195 pure-identity Uri encoding
        public const int HDR_GDTI113 = 0x3A;        // EPC GTDI-113 (new) pure-identity Uri encoding

        // Encoding types which describe how particular data is encoded
        public const int ENC_INTEGER = 0x00;
        public const int ENC_7BIT_STR = 0x01;
        public const int ENC_8BIT_CAGE = 0x02;
        /// <summary>
        /// No scheme shown here uses 6-bit strings.
        /// </summary>
        public const int ENC_6BIT_STR = 0x03;
        public const int ENC_NUMERIC_STR = 0x04;
    }
}
