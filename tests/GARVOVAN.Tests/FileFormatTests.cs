using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    public class FileFormatRuleTests
    {
        [Fact]
        public void RecordCodingIsItsOwnInverseStaysAsciiAndDependsOnTheRecord()
        {
            string line = "[register]\tname=BUCK1_VSET";
            string coded = Mfunction.decode(7, line);
            Assert.NotEqual(line, coded);
            Assert.NotEqual(coded, Mfunction.decode(8, line));
            foreach (char c in coded) Assert.True(c < 128);
            Assert.Equal(line, Mfunction.decode(7, coded));
            Assert.NotEqual(Mfunction.fx(0x7D7, 0x7D7 + 0xA22), Mfunction.fx(0x7D8, 0x7D8 + 0xA22));
        }

        [Fact]
        public void SignatureIsTheMd5OfTheTextInHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MMd5.codeMD5("abc"));
            Assert.Equal(32, MMd5.codeMD5("TNTVN2007").Length);
        }

        [Fact]
        public void ByteTextReadsBit7FirstAndOnlyOnesSetBits()
        {
            var cmi = new ClsCmi();
            Assert.Equal(0x25, cmi.Getvalue("R,Trim,1,0,0,1,0,1"));
            Assert.Equal(0x5A, cmi.Getvalue(" 01011010 "));
            Assert.Equal(0, cmi.Getvalue(null));
        }

        [Fact]
        public void LinesLoseTabsAndNamesCompareWithoutSpaces()
        {
            Assert.Equal("[title]", Mfunction.STR_TAB("\t[title]\t "));
            Assert.Equal("name = A", Mfunction.STR_TAB("name\t= A"));
            Assert.Equal("ACT88\t1", Mfunction.trimv(" ACT 88\t1 "));
        }
    }
}
