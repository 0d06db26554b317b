/*
 * Checks the DortaLix tag decoding. TIDTag turns TID bank bytes into the chip maker, the model and
 * the serial fields. EPCTagEngine turns an EPC hex string into a scheme name, a filter and up to
 * three segments, and GRAI96Tag builds a barcode string from a grai-96 engine. Bad input is
 * checked by the ErrorCode carried in the EPCTagEngineException that is thrown.
 */
using System;
using DortaLix;
using Xunit;

namespace WSRFID.Tests
{
    public class DortaLixTests
    {
        [Fact]
        public void TidBankGivesCompanyModelXtidAndNxpSerial()
        {
            TIDTag impinj = new TIDTag(Convert.FromHexString("E2801105200000112233"));
            Assert.Equal(("Impinj", "Monza 4QT", true, 48), (impinj.Company, impinj.TagModel, impinj.XTID_SerialPresent, impinj.XTID_SerialBitLength));
            // This chip has no NXP G2X serial, so reading that property throws instead of
            // returning a value.
            Assert.Throws<EPCTagEngineException>(() => impinj.NXP_G2X_Serial);

            TIDTag nxp = new TIDTag(Convert.FromHexString("E200600312345678"));
            // The company name ends with a trailing space as the library returns it, and the
            // serial equals the last four bytes, 12 34 56 78, read as one number.
            Assert.Equal(("NXP Semiconductors ", "G2XM", 0x12345678u), (nxp.Company, nxp.TagModel, nxp.NXP_G2X_Serial));
            Assert.False(nxp.Has_G2i_Serial);
            // A version bit in the tag's TMN still finds the model
            Assert.Equal("G2XM", new TIDTag(Convert.FromHexString("E2006083")).TagModel);
        }

        [Theory]
        [InlineData("3334257BF40C0E400000162E", "grai-96", 1, "0614141", "12345", "5678")]
        [InlineData("355AB1C60003039000000190", "gid-96", 0, "95100000", "12345", "400")]
        [InlineData("2D14257BF4499602D2000000", "gsrn-96", 0, "0614141", "1234567890", null)]
        [InlineData("2C14257BF4607200000002A6", "gdti-96", 0, "0614141", "12345", "678")]
        [InlineData("3A14257BF46072000000000014DB00", "gdti-113", 0, "0614141", "12345", "0678")]
        [InlineData("2F02032533139342DFDC1C35", "usdod-96", 0, "2S194", "12345678901", null)]
        [InlineData("3834257BF60B1840000000000000000000000000000000000000", "giai-202", 1, "0614141", "A1B", null)]
        public void EpcBankDecodesEachScheme(string hex, string scheme, int filter, string seg0, string seg1, string seg2)
        {
            EPCTagEngine engine = new EPCTagEngine(hex);
            Assert.Equal((scheme, filter), (engine.SchemeName, engine.Filter));
            // Segments always has three entries here, with null where a scheme has only two, such
            // as gsrn-96 and usdod-96.
            Assert.Equal(new[] { seg0, seg1, seg2 }, engine.Segments);
        }

        [Fact]
        public void Grai96BecomesGraiBarcode()
        {
            // As Conversion.Epc2Grai builds it
            Assert.Equal("(8003)006141411234525678", new GRAI96Tag(new EPCTagEngine("3334257BF40C0E400000162E")).BuildBarcode(true, true, true));
            // With all three flags false, the output has no "(8003)" prefix and ends five digits
            // sooner than the full form.
            Assert.Equal("0061414112345", new GRAI96Tag(new EPCTagEngine("3334257BF40C0E400000162E")).BuildBarcode(false, false, false));
        }

        [Fact]
        public void BadInputThrowsItsErrorCode()
        {
            // Returns the code of the exception that the action must throw, so each line below
            // checks which check rejected the input.
            int Code(Action action) => Assert.Throws<EPCTagEngineException>(action).ErrorCode;
            Assert.Equal(EPCTagEngineErrorCodes.NO_SCHEME, Code(() => new EPCTagEngine("")));
            Assert.Equal(EPCTagEngineErrorCodes.NOT_EVEN, Code(() => new EPCTagEngine("333")));
            Assert.Equal(EPCTagEngineErrorCodes.INVALID_DIGITSTRING, Code(() => new EPCTagEngine("33ZZ")));
            Assert.Equal(EPCTagEngineErrorCodes.INVALID_SCHEME, Code(() => new EPCTagEngine("99000000")));
            Assert.Equal(EPCTagEngineErrorCodes.TOO_LITTLE_DATA, Code(() => new EPCTagEngine("3334")));
            Assert.Equal(EPCTagEngineErrorCodes.INVALID_PARTITION, Code(() => new EPCTagEngine("333C00000000000000000000")));
            // The gid-96 EPC decodes fine on its own; GRAI96Tag rejects it because its scheme is
            // not grai-96.
            Assert.Equal(EPCTagEngineErrorCodes.INVALID_SCHEME, Code(() => new GRAI96Tag(new EPCTagEngine("355AB1C60003039000000190"))));
            // Two TID bytes are too few, so TIDTag throws TOO_LITTLE_DATA.
            Assert.Equal(EPCTagEngineErrorCodes.TOO_LITTLE_DATA, Code(() => new TIDTag(new byte[] { 0xE2, 0x00 })));
        }
    }
}
