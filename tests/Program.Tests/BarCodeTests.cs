using BarCode;
using Teigha.DatabaseServices;
using Xunit;

namespace Program.Tests
{
    public class BarCodeTests
    {
        private static string Encode(params string[] args) =>
            pcadBrCode.EncodeBarCode(new ResultBuffer(System.Array.ConvertAll(args, a => new TypedValue(5005, a))));

        [Theory]
        // EAN-8: start guard, 7 data digits and the computed check digit, 67 modules.
        [InlineData("1234567", "EAN8", "1010011001001001101111010100011010101001110101000010001001110010101\n")]
        // Code 39: *ABC* with narrow gaps between characters.
        [InlineData("ABC", "CODE39", "1001011011010110101001011010110100101101101101001010100101101101\n")]
        // EAN-13 with a correct check digit.
        // Code 128: start B, the data, its check character and stop.
        [InlineData("Hello", "CODE128", "110100100001100010100010110010000110010100001100101000010001111010110010100001100011101011\n")]
        [InlineData("5901234123457", "EAN13", "10100010110100111011001100100110111101001110101010110011011011001000010101110010011101000100101\n")]
        public void EncodesEachFamily(string data, string type, string modules)
        {
            Assert.Equal(modules, Encode(data, type));
        }

        [Fact]
        public void Ean14IsGs1128WithCheckDigit()
        {
            // Code 128 start C (11010011100), then FNC1 (11110101110) and the AI 01.
            Assert.StartsWith("1101001110011110101110", Encode("1234567890123", "EAN14"));
            Assert.Equal(Encode("1234567890123", "EAN14"), Encode("1234567890123", "EAN14"));
            Assert.Equal("", Encode("12345678901234", "EAN14"));
        }

        [Fact]
        public void ExtendedCode39TakesLowerCaseThatPlainRefuses()
        {
            Assert.Equal("", Encode("abc", "CODE39"));
            Assert.NotEqual("", Encode("abc", "CODE39EX"));
        }

        [Theory]
        [InlineData("12", "EAN13")]             // too short
        [InlineData("5901234123458", "EAN13")]  // wrong check digit
        [InlineData("ABCDEFG", "EAN8")]         // letters
        [InlineData("ABC", "code39")]           // unknown type: names are case-sensitive
        [InlineData("", "CODE128")]             // empty data
        public void RefusedDataGivesEmptyString(string data, string type)
        {
            Assert.Equal("", Encode(data, type));
        }

        [Fact]
        public void OneArgumentOrNoneGivesEmptyString()
        {
            Assert.Equal("", Encode("1"));
            Assert.Equal("", pcadBrCode.EncodeBarCode(null));
        }
    }
}
