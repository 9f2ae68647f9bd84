/*
 * Checks how the program's files are coded and read back. FileFormatRuleTests calls the pure
 * helpers: record coding, the MD5 signature, ClsCmi's byte text and die-name trimming.
 * FileJobTests runs on the started program through OnProgram, which sets DEMO1's four registers to
 * Defaults before and after each test; each test writes a file with Files or builds one byte by
 * byte, sets the values back, opens or drops the file and compares Values, answering questions
 * from Ui.Answers and file dialogs from Ui.Files. All files go into the system temp folder under
 * fixed names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN;
using Microsoft.VisualBasic;
using Xunit;
using Globals = GARVOVAN.Globals;

namespace GARVOVAN.Tests
{
    public class FileFormatRuleTests
    {
        [Fact]
        public void RecordCodingIsItsOwnInverseStaysAsciiAndDependsOnTheRecord()
        {
            string line = "[register]\tname=BUCK1_VSET";
            // decode codes a line under its record number: the result differs from the line and
            // between records 7 and 8, stays within ASCII, and coding it again under 7 gives the
            // line back.
            string coded = Mfunction.decode(7, line);
            Assert.NotEqual(line, coded);
            Assert.NotEqual(coded, Mfunction.decode(8, line));
            foreach (char c in coded) Assert.True(c < 128);
            Assert.Equal(line, Mfunction.decode(7, coded));
            // fx, keyed on a record number and that number plus 0xA22, gives the per-record key
            // that WriteCmi XORs over each record; neighbouring records must get different keys.
            Assert.NotEqual(Mfunction.fx(0x7D7, 0x7D7 + 0xA22), Mfunction.fx(0x7D8, 0x7D8 + 0xA22));
        }

        [Fact]
        public void SignatureIsTheMd5OfTheTextInHex()
        {
            // The digest comes out as lower-case hex, 32 digits for its 16 bytes.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MMd5.codeMD5("abc"));
            Assert.Equal(32, MMd5.codeMD5("TNTVN2007").Length);
        }

        [Fact]
        public void ByteTextReadsBit7FirstAndOnlyOnesSetBits()
        {
            var cmi = new ClsCmi();
            // Fields run from bit 7 down and only 1 sets a bit: R and Trim leave bits 7 and 6
            // clear, and 1,0,0,1,0,1 gives 0x20 + 0x04 + 0x01 = 0x25; eight bare digits inside
            // spaces read the same way, and null gives 0.
            Assert.Equal(0x25, cmi.Getvalue("R,Trim,1,0,0,1,0,1"));
            Assert.Equal(0x5A, cmi.Getvalue(" 01011010 "));
            Assert.Equal(0, cmi.Getvalue(null));
        }

        [Fact]
        public void DieNamesCompareWithoutSpaces()
        {
            // Only spaces are removed; the tab stays.
            Assert.Equal("ACT88\t1", Mfunction.trimv(" ACT 88\t1 "));
        }
    }

    public class FileJobTests
    {
        static readonly string Dir = Path.GetTempPath();

        // The sample die's registers (group 1, expansion 0) and their start values.
        static readonly byte[] Addresses = { 0x10, 0x11, 0x20, 0x21 };
        /// <summary>
        /// Defaults match Addresses index by index: 0x10 starts at 0x05, 0x11 at 0x01, 0x20 at 0x02
        /// and 0x21 at 0x00.
        /// </summary>
        static readonly byte[] Defaults = { 0x05, 0x01, 0x02, 0x00 };

        static string Values()
        {
            // Joins every tile's values in tile and register order, so DEMO1 reads as four hex
            // pairs such as "05 01 02 00".
            return string.Join(" ", Globals.Die.instances.Item.SelectMany(t => t.ByteValue).Select(v => v.ToString("X2")));
        }

        static void Set(params byte[] values)
        {
            // Sets only as many registers as values are given, from 0x10 on, all in group 1 and
            // expansion 0; Set(0x07) changes 0x10 alone.
            for (int i = 0; i < values.Length; i++) Files.SetRegister(Addresses[i], 1, 0, values[i]);
        }

        static string BuckVoltage()
        {
            // The text of the first tile's first drop-down, which follows BUCK1_CTRL's value: 0x07
            // shows 1.20 V.
            return Globals.TileBuf[0].Summary.ComboSetting[0].lx[0].combo.Text;
        }

        /// <summary>Runs a test on the started program from the start values, and sets them back after it.</summary>
        static void OnProgram(Action<Frmmain> test)
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                Ui.Dialogs.Clear();
                // Dialogs are cleared and values set back first, so counts and values reflect this
                // test alone; finally also drops answers a test left unused.
                Set(Defaults);
                try { test(main); }
                finally { Set(Defaults); Ui.Answers.Clear(); }
            });
        }

        [Fact]
        public void J11_J10_SavedIactAndTxtOpenBackIntoBoxesDropDownsAndCodingRows()
        {
            OnProgram(main =>
            {
                var writers = new Dictionary<string, Action<string>>
                {
                    { "legacy.iact", p => Files.save(p) },
                    { "versioned.iact", p => Files.save(p, 0) },
                    { "dump.txt", p => Files.SaveTXT(p) },
                };
                foreach (var w in writers)
                {
                    string path = Path.Combine(Dir, w.Key);
                    // Three values are set and 0x21 keeps 00, so the reload must bring back 07 03
                    // 01 and leave 00.
                    Set(0x07, 0x03, 0x01);
                    w.Value(path);
                    Set(Defaults);
                    // Opentxt is private, so the text dump is opened through reflection; the .iact
                    // files go through openiact.
                    if (w.Key.EndsWith(".txt")) typeof(Files).GetMethod("Opentxt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { path });
                    else Files.openiact(path);
                    Assert.Equal("07 03 01 00", Values());
                    Assert.Equal("1.20 V", BuckVoltage());
                    // The main coding matrix follows as well: column 11 of row 0 holds
                    // BUCK1_CTRL's value.
                    Assert.Equal("07", Globals.CodingMatrix[11, 0].Value);
                }
                Assert.Empty(Ui.Dialogs);
                // A group above 9 goes into the text file in hex, as it is read back.
                devicegroup group = Globals.Die.instances[0].ByteDeviceGroup[0];
                string txt = Path.Combine(Dir, "group16.txt");
                // SetRegister must now name group 16, as the register's device group changed;
                // saving 0x09 and reopening after 0x05 shows the group read back matched.
                group.GroupID = 16;
                try
                {
                    Files.SetRegister(0x10, 16, 0, 0x09);
                    Files.SaveTXT(txt);
                    Files.SetRegister(0x10, 16, 0, 0x05);
                    // Files.Open shows a file dialog that takes this name from the queue; that
                    // dialog is the single entry Dialogs holds at the end.
                    Ui.Files.Enqueue(txt);
                    Files.Open();
                    Assert.Equal(0x09, Globals.Die.instances[0].ByteValue[0]);
                }
                finally { group.GroupID = 1; }
                Assert.Single(Ui.Dialogs);
            });
        }

        [Fact]
        public void J10_DroppedIactIsApplied_AFileOfAnotherDieOrWithForeignRegistersIsNot()
        {
            OnProgram(main =>
            {
                string path = Path.Combine(Dir, "drop.iact");
                Action drop = () => Ui.Drop(main, path);
                Set(0x07);
                // Only 0x10 differs from its default, so an applied drop changes the first value
                // alone.
                Files.save(path, 0);
                Set(Defaults);
                drop();
                Assert.Equal("07 01 02 00", Values());

                // Made for a die the library does not hold: nothing to select, nothing applied.
                Globals.Die.name = "DEMO9";
                Files.save(path);
                Globals.Die.name = "DEMO1";
                Set(Defaults);
                drop();
                Assert.Equal("05 01 02 00", Values());
                Assert.Empty(Ui.Dialogs);

                // This die's name, but register 30H is not in it: the question, and No keeps the values.
                File.WriteAllBytes(path, new byte[] { 0, 0, 0, 0, 0x90, 0, 2, 0x90, 0x10, 0x07, 1, 0, 0x30, 0x01, 1, 0, 5, 0x44, 0x45, 0x4D, 0x4F, 0x31, 2 });
                // The drop asks once about 30H, and No leaves all four values, 0x10 included, as
                // they were.
                Ui.Answers.Enqueue(DialogResult.No);
                drop();
                Assert.Equal("05 01 02 00", Values());
                Assert.Contains("Register(30H)", Ui.Dialogs.Single());
                // openiact asks in other words, doesn't confirm, and No again keeps the values.
                Ui.Answers.Enqueue(DialogResult.No);
                Files.openiact(path);
                Assert.Equal("05 01 02 00", Values());
                Assert.Contains("doesn't confirm", Ui.Dialogs.Last());
            });
        }

        /// <summary>A binary .cmi in the layout Opencmi reads: blocks of type, extra byte and payload.</summary>
        static void WriteCmi(string path, string signature, params object[] blocks)
        {
            var bytes = new List<byte>();
            // Each record is XORed byte by byte with the key fx gives for its number: 0x7D7 for
            // four zero bytes and the signature's characters, 0x7D8 for nine zero bytes, then
            // 0x7D9 on, one per block.
            Action<int, IEnumerable<byte>> put = (n, b) => bytes.AddRange(b.Select(x => (byte)(x ^ Mfunction.fx(n, n + 0xA22))));
            put(0x7D7, new byte[4].Concat(signature.Select(c => (byte)c)));
            put(0x7D8, new byte[9]);
            // Blocks come in threes, type, extra byte and payload, each written as 0, payload
            // length, type, extra byte, then payload; a string payload gives one byte per
            // character.
            for (int i = 0; i < blocks.Length; i += 3)
            {
                byte[] payload = blocks[i + 2] as byte[] ?? ((string)blocks[i + 2]).Select(c => (byte)c).ToArray();
                // Type and extra byte must be boxed ints, since (int) unboxes them before the byte
                // cast.
                put(0x7D9 + i / 3, new byte[] { 0, (byte)payload.Length, (byte)(int)blocks[i], (byte)(int)blocks[i + 1] }.Concat(payload));
            }
            File.WriteAllBytes(path, bytes.ToArray());
        }

        [Fact]
        public void J10_CmiFilesInBothLayoutsLoad()
        {
            OnProgram(main =>
            {
                string path = Path.Combine(Dir, "matrix.cmi");
                // Type 2 blocks name a register by address, in the extra byte, and by name; the
                // type 3 bit text after it gives its value, 0,0,0,0,0,1,1,1 = 0x07 for 0x10 and
                // 00000011 = 0x03 for 0x11, while 0x20 and 0x21 keep their defaults.
                WriteCmi(path, MMd5.codeMD5("TNTVN2007"), 0, 0x90, "CM-1", 1, 0, "DEMO1",
                    2, 0x10, "BUCK1_CTRL", 3, 0, "0,0,0,0,0,1,1,1", 4, 0, new byte[] { 1, 0 },
                    2, 0x11, "BUCK1_CFG", 3, 0, "00000011");
                Files.Opencmi(path);
                Assert.Equal("07 03 02 00", Values());
                Assert.Equal("1.20 V", BuckVoltage());

                // The text layout: coded records, record 1 giving their count.
                var lines = new[] { "", "[title]", "\taddress=90", "name=DEMO1", "[register]", "name=LDO1_CTRL", "address=20", "\tbyte=R,0,0,0,0,0,0,1" };
                // Record 1 holds the count of records, eight with itself.
                lines[0] = lines.Length.ToString();
                // The old file is deleted so no bytes of the binary layout remain past the new
                // records.
                File.Delete(path);
                int f = FileSystem.FreeFile();
                FileSystem.FileOpen(f, path, OpenMode.Random, OpenAccess.Write, OpenShare.Shared, 40);
                // Records are 40 bytes in random access; each line is coded under its own record
                // number, from 1.
                for (int i = 0; i < lines.Length; i++) FileSystem.FilePut(f, Mfunction.decode(i + 1, lines[i]), i + 1);
                FileSystem.FileClose(f);
                Files.Opencmi(path);
                // 0x10 and 0x11 keep 07 and 03 from the binary file, since the text file names
                // only LDO1_CTRL at 0x20, now 01.
                Assert.Equal("07 03 01 00", Values());
                Assert.Empty(Ui.Dialogs);
            });
        }

        [Fact]
        public void J10_CmiWithADamagedSignatureOrAForeignRegisterChangesNothing()
        {
            OnProgram(main =>
            {
                string path = Path.Combine(Dir, "bad.cmi");
                // Only the signature's first character is replaced with 0; the file is then
                // dropped without a question and 0x10 keeps 05.
                WriteCmi(path, "0" + MMd5.codeMD5("TNTVN2007").Substring(1), 2, 0x10, "BUCK1_CTRL", 3, 0, "00000111");
                Files.Opencmi(path);
                Assert.Equal("05 01 02 00", Values());
                Assert.Empty(Ui.Dialogs);

                // (The damaged file stays open in the reader, so the next file takes another name.)
                path = Path.Combine(Dir, "foreign.cmi");
                // A known register beside one at 30H brings up the question, and No keeps even
                // 0x10 at 05.
                WriteCmi(path, MMd5.codeMD5("TNTVN2007"), 2, 0x10, "BUCK1_CTRL", 3, 0, "00000111", 2, 0x30, "OTHER", 3, 0, "00000001");
                Ui.Answers.Enqueue(DialogResult.No);
                Files.Opencmi(path);
                Assert.Equal("05 01 02 00", Values());
                Assert.Contains("Register(30H)\t\r\nare not in DEMO1", Ui.Dialogs.Single());
            });
        }

        [Fact]
        public void J12_ExportWritesThePdiSignatureAndKeyedBlocksOfTheDie()
        {
            OnProgram(main =>
            {
                string path = Path.Combine(Dir, "export.pdi");
                // Only 0x10 changes, to 0x07, so its bit block can be checked.
                Set(0x07);
                Files.savepdi(path);
                byte[] b = File.ReadAllBytes(path);
                // The first 33 bytes are the lower-case MD5 hex of the version text, then the
                // character 1.
                Assert.Equal(MMd5.codeMD5("TNTVN2007 PDI VERSION 1") + "1", new string(b.Take(33).Select(x => (char)x).ToArray()));
                // Bytes 33 and 34 XORed give the length of a field skipped along with them; the
                // blocks start after it.
                int p = 33 + 2 + (b[34] ^ b[33]);
                var blocks = new List<string>();
                while (p < b.Length)
                {
                    // Each block has its own key byte k; the two length bytes, high first, the
                    // type, the extra byte and the payload are each XORed with k.
                    byte k = b[p];
                    int len = ((b[p + 1] ^ k) << 8) + (b[p + 2] ^ k);
                    blocks.Add((b[p + 3] ^ k) + ":" + (b[p + 4] ^ k).ToString("X2") + ":" + new string(b.Skip(p + 5).Take(len).Select(x => (char)(x ^ k)).ToArray()));
                    p += 5 + len;
                }
                // A die block with the I2C address, then per register a type 1 name block and a
                // type 2 bit block whose extra byte is the value, 07; four registers give 1 + 2*4
                // blocks.
                Assert.Equal(new[] { "0:" + Usbs.I2Caddress.ToString("X2") + ":DEMO1", "1:10:BUCK1_CTRL", "2:07:Trim,0,0,0,0,1,1,1" }, blocks.Take(3));
                Assert.Equal(1 + 2 * 4, blocks.Count);
            });
        }
    }
}
