/*
 * Pins down, one rule per test, the numbers that expressions and hex text give, by calling the
 * static helpers directly with literal text. Eval converts whatever MMath.Calcs.Eval returns to a
 * double, so every check compares numbers. The key test points Globals.CipsScriptDir at a
 * temporary Config.xml and restores it in finally; the last test reads a byte it placed in the
 * chip's byte array on the started program.
 */
using System;
using System.IO;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// The expression rules under script conditions and visibility rules: MMath.Calcs.Eval,
    /// script_modul.Hex2Uint32, KeyShares and Modules.Calculate's ifdef / ifndef keys.
    /// </summary>
    public class EvalTests
    {
        static double Eval(string s)
        {
            return Convert.ToDouble(MMath.Calcs.Eval(s));
        }

        [Fact]
        public void ArithmeticKeepsPrecedenceBracketsAndVisualBasicPowers()
        {
            Assert.Equal(14, Eval("2+3*4"));
            Assert.Equal(20, Eval("(2+3)*4"));
            // Power binds tighter than unary minus, -(2^2) = -4, and chains from the left, (2^3)^2
            // = 64 and not 512; backslash divides to a whole number, 7\2 = 3.
            Assert.Equal(-4, Eval("-2^2"));
            Assert.Equal(64, Eval("2^3^2"));
            Assert.Equal(0.5, Eval("2^-1"));
            Assert.Equal(3, Eval("7\\2"));
            Assert.Equal(3, Eval("7%4"));
            Assert.Equal(-6, Eval("2*-3"));
            Assert.Equal(2.5, Eval("10/4"));
        }

        [Fact]
        public void ComparisonsAndLogicGiveOneOrZero()
        {
            // & and && are logical, as 5&&2 = 1 shows where a bitwise and gives 0; arithmetic runs
            // before comparison, so 1+1=2 gives 1.
            Assert.Equal(1, Eval("3>2&2>=2"));
            Assert.Equal(0, Eval("1=2|2<>2"));
            Assert.Equal(1, Eval("1==1&&0!=1"));
            Assert.Equal(1, Eval("!0"));
            Assert.Equal(0, Eval("!5"));
            Assert.Equal(1, Eval("5&&2"));
            Assert.Equal(1, Eval("1+1=2"));
            Assert.Equal(1, Eval("0||3<4"));
        }

        [Fact]
        public void FunctionsTakeBracketedArgumentsSplitByCommaOrSemicolon()
        {
            // and and xor work on bits: 12 = 1100 and 10 = 1010 give 1000 = 8 and 0110 = 6.
            Assert.Equal(5, Eval("max(1,5;3)"));
            Assert.Equal(1, Eval("min(4,1)"));
            Assert.Equal(5, Eval("if(0,4,5)"));
            Assert.Equal(8, Eval("and(12,10)"));
            Assert.Equal(6, Eval("xor(12,10)"));
            Assert.Equal(16, Eval("lshiff(1,4)"));
            Assert.Equal(2, Eval("rshiff(8,2)"));
            Assert.Equal(1, Eval("range(5,1,9)"));
            Assert.Equal(0, Eval("range(10,1,9)"));
            Assert.Equal(2.57, Eval("round(2.567,2)"));
            Assert.Equal(3, Eval("count(1,2,3)"));
            Assert.Equal(3, Eval("div(7,2)+not(0)-equal(1,2)+neg(1)"));
            Assert.Equal(3, Eval("sqrt(9)*abs(-1)"));
            // Both bounds can come out, so any of 2, 3 or 4 passes.
            double r = Eval("rndb(2,4)");
            Assert.True(r == 2 || r == 3 || r == 4);
        }

        [Fact]
        public void TextThatIsNoExpressionGivesZero()
        {
            // Each broken form gives 0 instead of an exception: no text, a missing operand, a
            // bracket left open or never opened, an unknown name, an unknown function or no
            // arguments.
            Assert.Equal(0, Eval(""));
            Assert.Equal(0, Eval("2+"));
            Assert.Equal(0, Eval("(1"));
            Assert.Equal(0, Eval("VOUT+1"));
            Assert.Equal(0, Eval("nosuch(1)"));
            Assert.Equal(0, Eval("1)"));
            Assert.Equal(0, Eval("sqrt()"));
        }

        [Fact]
        public void Hex2Uint32TakesPrefixesAndSuffixAndGivesZeroOnBadText()
        {
            // The 0x and h prefixes and the H suffix work in either case; eight F digits fill 32
            // bits, while a ninth digit, like a word that is no hex, gives 0.
            Assert.Equal(31u, script_modul.Hex2Uint32("0x1F"));
            Assert.Equal(31u, script_modul.Hex2Uint32("h1f"));
            Assert.Equal(31u, script_modul.Hex2Uint32("1FH"));
            Assert.Equal(0xFFFFFFFFu, script_modul.Hex2Uint32("FFFFFFFF"));
            Assert.Equal(0u, script_modul.Hex2Uint32("VOUT"));
            Assert.Equal(0u, script_modul.Hex2Uint32("1FFFFFFFF"));
            Assert.Equal(0u, script_modul.Hex2Uint32(""));
        }

        [Fact]
        public void KeySharesComeFromConfigXmlAndFeedIfdefIfndefAndNames()
        {
            string old = Globals.CipsScriptDir;
            string dir = Path.Combine(Path.GetTempPath(), "garvovan_keys");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Config.xml"), "<Config><Guitype>CIPS</Guitype><Trim>12</Trim></Config>");
            try
            {
                Globals.CipsScriptDir = dir + "/";
                // Keys match despite a leading space and another case; a word that is no key comes
                // back unchanged.
                Assert.True(KeyShares.Existed(" trim"));
                Assert.Equal("CIPS", KeyShares.Replace("GUITYPE"));
                Assert.Equal("Other", KeyShares.Replace("Other"));
                // ifdef of a present key and ifndef of an absent one are 1, so 1 + 1*2 = 3; Trim
                // stands for 12, so 12*2+1 = 25, and 0x10+1FH-15 = 16+31-15 = 32.
                Assert.Equal(3, Modules.Calculate("ifdef(Trim)+ifndef(Graph)*2"));
                Assert.Equal(0, Modules.Calculate("ifndef(Trim)"));
                Assert.Equal(25, Modules.Calculate("Trim*2+1"));
                Assert.Equal(32, Modules.Calculate("0x10+1FH-15"));
                // With no Config.xml in the folder no key exists, and Eval alone then reads
                // ifndef(Trim) as 1.
                Globals.CipsScriptDir = dir + "/none/";
                Assert.False(KeyShares.Existed("Trim"));
                Assert.Equal(1, Eval("ifndef(Trim)"));
            }
            finally
            {
                Globals.CipsScriptDir = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ReadVariablesMaskTheChipsByteWithTheBracketAfterTheAddress()
        {
            Ui.Run(() =>
            {
                Ui.Program();
                FTD2XX_NET.FTDI.Chip(0x48)[0x10] = 0xA5;
                // The bracket masks the byte read: 0xA5 & 0x0F = 5, and without it 0xA5 comes back
                // whole; the script's address 0x90 is twice the 0x48 the array is kept under.
                Assert.Equal(5, Modules.Calculate_cips_Varial("read(0x90,0x10)[0x0F]"));
                Assert.Equal(0xA5, Modules.Calculate_cips_Varial("read(0x90,0x10)"));
            });
        }
    }
}
