using Registry;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>The Registry string codes: each code and its reverse give back the input.</summary>
    public class RegistryCodeTests
    {
        [Fact]
        public void DesRoundTripsAndLeavesInputOnBadKey()
        {
            string coded = Code.EncryptDES("Employee 0042", "abcdefgh");
            Assert.NotEqual("Employee 0042", coded);
            Assert.Equal("Employee 0042", Code.DecryptDES(coded, "abcdefgh"));
            // a key shorter than eight characters leaves the text as it is
            Assert.Equal("Employee 0042", Code.EncryptDES("Employee 0042", "short"));
            Assert.Equal(coded, Code.DecryptDES(coded, "short"));
            // a string that is not Base64 is not decoded
            Assert.Equal("not base64!", Code.DecryptDES("not base64!", "abcdefgh"));
        }

        [Fact]
        public void ShiftCodeRoundTrips()
        {
            string coded = Code.Encrypt("Zz9-ab78");
            Assert.Equal("8Cc2-de0", coded);
            Assert.Equal("Zz9-ab78", Code.Decrypt(coded));
            Assert.Equal("", Code.Encrypt(""));
            Assert.Equal("", Code.Decrypt(""));
        }

        [Fact]
        public void XcCodeRoundTripsFourteenCharacters()
        {
            string machine = "AB12cd34EF56gh";
            string coded = Code.XCEncrypt(machine);
            Assert.Equal(18, coded.Length);
            Assert.Equal(machine, Code.XCDecrypt(coded));
        }
    }
}
