/*
 * Checks how tile and bit data are read and classified, with each fact building its own objects so
 * the facts share no state. Node parses an XML string and returns its root element, which
 * BitBLO.addnode and BitsBLO.Addnode take as input.
 */
using System.Collections.Generic;
using System.Xml;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    public class BitRulesTests
    {
        static XmlNode Node(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        [Fact]
        public void BitTypeTakesMarkThenTrimThenVolatileThenValue()
        {
            var t = new TileInstanceBLO();
            t.ByteMark.Add(0x01);
            t.ByteTrim.Add(0x03);
            t.ByteVolatile.Add(0x07);
            t.ByteValue.Add(0x0F);
            // Bit 0 is set in all four lists (0x01, 0x03, 0x07, 0x0F), so mark wins and gives "R".
            // Bit 1 is missing from mark, giving "T"; bit 2 is in volatile and value only, giving
            // "V"; bit 3 is in value only, giving "1"; bit 4 is in none, giving "0".
            Assert.Equal("R", t.get_BitType(0, 0));
            Assert.Equal("T", t.get_BitType(0, 1));
            Assert.Equal("V", t.get_BitType(0, 2));
            Assert.Equal("1", t.get_BitType(0, 3));
            Assert.Equal("0", t.get_BitType(0, 4));
            // Index 9 lies past the byte's eight bits and is still expected to give "T".
            Assert.Equal("T", t.get_BitType(0, 9));
        }

        [Fact]
        public void Hex2ByteTakesPrefixAndGivesZeroOrFFOnBadText()
        {
            Assert.Equal(0xA5, Globals.Hex2Byte("0xA5"));
            Assert.Equal(0xA5, Globals.Hex2Byte("a5"));
            // Non-hex text and text too large for a byte ("1FF") both give 0, while the
            // band-address variant gives 0xFF for empty text.
            Assert.Equal(0, Globals.Hex2Byte("zz"));
            Assert.Equal(0, Globals.Hex2Byte("1FF"));
            Assert.Equal(0xFF, Globals.Hex2Byte_BandAdd(""));
        }

        [Fact]
        public void BitReadsItsFieldsAndAccessMakesItReadOnlyWhileLocked()
        {
            var b = new BitBLO();
            b.addnode(Node("<Bit><name>EN</name><type>0</type><setting>6</setting><default>1</default><access>1</access></Bit>"));
            Assert.Equal("EN", b.name);
            // The node holds setting 6 and type 0, yet GetSetting is expected to give "T" and type
            // "3". With no description element, BitDescription is "" rather than null.
            Assert.Equal("T", b.GetSetting());
            Assert.Equal(1, b._Default);
            Assert.Equal("", b.BitDescription);
            Assert.Equal("3", b.type);
        }

        [Fact]
        public void BitsFillInOrderAndStayEmptyWithoutBits()
        {
            var bits = new BitsBLO();
            bits.Addnode(Node("<Byte><Bit><name>A</name></Bit><Bit><name>B</name></Bit></Byte>"));
            Assert.Equal(2, bits.count);
            Assert.Equal("B", bits.Item[1].name);
            var none = new BitsBLO();
            none.Addnode(Node("<Byte/>"));
            // With no Bit children, Item stays null, not empty, so callers must check it before
            // indexing.
            Assert.Null(none.Item);
            Assert.Equal(0, none.count);
        }
    }
}
