namespace DortaLix
{
    // GRAI96Tag - A decoded GRAI-96 tag, written as a GRAI barcode
    public class GRAI96Tag
    {
        private EPCTagEngine mEngine;

        public GRAI96Tag(EPCTagEngine engine)
        {
            if (engine.SchemeName != "grai-96")
                throw new EPCTagEngineException("Not a GRAI-96 tag.", EPCTagEngineErrorCodes.INVALID_SCHEME);
            mEngine = engine;
        }

        // BuildBarcode - [(8003)] 0 + company prefix + asset type [+ check digit] [+ serial]
        public string BuildBarcode(bool withAI, bool withCheckDigit, bool withSerial)
        {
            string digits = "0" + mEngine.Segments[0] + mEngine.Segments[1];
            string barcode = (withAI ? "(8003)" : "") + digits;
            if (withCheckDigit) {
                // GS1 mod-10: weights 3 and 1 alternate from the rightmost digit
                int sum = 0;
                for (int i = 0; i < digits.Length; i++)
                    sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
                barcode += (10 - sum % 10) % 10;
            }
            if (withSerial)
                barcode += mEngine.Segments[2];
            return barcode;
        }
    }
}
