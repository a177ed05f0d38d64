/*
 * Checks Utils' quote parsing on temp files written by WriteQuote. GetLOBClientName takes the
 * client name from the fourth field of line one when its first field is "1", else from line two,
 * and the LOB from line three's first field; ExtractWord cuts text at a separator count.
 */
using System.IO;
using Xunit;

namespace FSCBridgeToQQCatalyst.Tests
{
    public class UtilsTests
    {
        internal static string WriteQuote(string Text)
        {
            string FilePath = Path.GetTempFileName();
            File.WriteAllText(FilePath, Text);
            return FilePath;
        }

        private static string[] LOBClientName(string FilePath)
        {
            string LOB, ClientName;
            Utils.GetLOBClientName(FilePath, out LOB, out ClientName);
            return new[] { LOB, ClientName };
        }

        [Fact]
        public void MainFileTakesClientFromFirstLineAndLine3Code2IsAuto()
        {
            string FilePath = WriteQuote("\"1\",\"a\",\"b\",\"Jane Doe\"\n\"0\",\"a\",\"b\",\"Other\"\n2,x\n");
            Assert.Equal(new[] { "AUTO", "Jane Doe" }, LOBClientName(FilePath));
        }

        [Fact]
        public void OtherFileTakesClientFromSecondLineAndOtherCodeIsHome()
        {
            // Line three opens with a quoted "2", which this test expects to give HOME, not AUTO.
            string FilePath = WriteQuote("\"0\",\"a\",\"b\",\"Jane Doe\"\n\"0\",\"a\",\"b\",\"John Roe\"\n\"2\",x\n");
            Assert.Equal(new[] { "HOME", "John Roe" }, LOBClientName(FilePath));
        }

        [Fact]
        public void MissingFileGivesNothingAndShortFileNoLOB()
        {
            Assert.Equal(new[] { "", "" }, LOBClientName(Path.Combine(Path.GetTempPath(), "no-such-quote.csv")));
            // With no third line, the LOB stays empty.
            Assert.Equal("", LOBClientName(WriteQuote("\"1\",\"a\",\"b\",\"Jane Doe\"\n"))[0]);
        }

        [Fact]
        public void ExtractWordTakesTextUpToTheJthOccurrence()
        {
            Assert.Equal("a,b", Utils.ExtractWord(2, "a,b,c", ','));
            // Three commas are needed and only two exist, so the result is empty.
            Assert.Equal("", Utils.ExtractWord(3, "a,b,c", ','));
        }
    }
}
