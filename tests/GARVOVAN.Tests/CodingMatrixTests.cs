/*
 * Checks the coding matrix dialog and the main program's coding menus. Die and Add build a
 * one-tile die in memory, Dialog loads it into a FrmCodingMatrix while Globals.CodingMatrixDir
 * points at a fresh TempDir folder, and the tests read the grid back through Row, or through Bits
 * for the main window's Globals.CodingMatrix. J13 and J14 instead run on the started, unlocked
 * program in the Ui harness and act on DEMO1 and on the byte array that FTDI.Chip(0x48) returns.
 * In the dialog grid column 0 is the name, 1 the address, 2 to 9 bits 7 to 0 and 10 the value; in
 * Globals.CodingMatrix each of these sits one column further right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    public class CodingMatrixTests
    {
        // A die of one tile: CTRL 0x10 in groups 1 and 2, STAT 0x21 in group 1 expansion 1
        // (or everything in group 0, expansion 0, for the old layout).
        static DieBLO Die(int typeSaveIACT, bool groups = true)
        {
            // Only ByteName, ByteDeviceGroup and expansion are created here; Add also appends to
            // ByteAddress, ByteValue and BitSetting, which the tile must already hold.
            var t = new TileInstanceBLO { name = "BUCK1", ByteName = new List<string>(), ByteDeviceGroup = new List<devicegroup>(), expansion = new List<byte>() };
            // With groups false every register falls in group 0, and CTRL2 then moves to 0x11 so
            // that no two rows share address, group and expansion.
            byte g1 = (byte)(groups ? 1 : 0), g2 = (byte)(groups ? 2 : 0);
            // Each Add takes name, address, value, group, expansion and then eight bit settings,
            // bit 7 first; CTRL's value 0x05 sets bits 2 and 0.
            Add(t, "CTRL", 0x10, 0x05, g1, 0, 1, 4, 4, 0, 0, 0, 0, 6);
            Add(t, "CTRL2", (byte)(groups ? 0x10 : 0x11), 0xA0, g2, 0, 0, 0, 0, 0, 2, 2, 2, 2);
            // STAT is told apart by address and by expansion 1, which GetRowByInfo must match:
            // 0x21 in group 1 with expansion 0 gives -1.
            Add(t, "STAT", 0x21, 0x80, g1, (byte)(groups ? 1 : 0), 0, 0, 0, 0, 0, 0, 5, 7);
            var die = new DieBLO { name = "TESTDIE", TypeSaveIACT = typeSaveIACT };
            die.instances.Item = new[] { t };
            // The count is set by hand to match the one-element array.
            die.instances.count = 1;
            return die;
        }

        /// <summary>
        /// Appends one register to every per-register list of the tile, so the lists stay parallel
        /// and a register's row is its index in them.
        /// </summary>
        static void Add(TileInstanceBLO t, string name, byte address, byte value, byte group, byte expansion, params int[] settings)
        {
            t.ByteName.Add(name);
            t.ByteAddress.Add(address);
            t.ByteValue.Add(value);
            t.ByteDeviceGroup.Add(new devicegroup { GroupID = group });
            t.expansion.Add(expansion);
            t.BitSetting.Add(new List<int>(settings));
        }

        static object Call(FrmCodingMatrix f, string name, params object[] args)
        {
            // Finds the method by name whether it is public or not, so the name must belong to a
            // single method; GetMethod cannot pick between overloads.
            return typeof(FrmCodingMatrix).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(f, args);
        }

        // The cells of one grid row, columns from..to, joined by spaces.
        static string Row(FrmCodingMatrix f, int row, int from, int to)
        {
            // Calls ToString on each cell, so a cell whose Value is null makes this fail.
            return string.Join(" ", Enumerable.Range(from, to - from + 1).Select(c => f.DGcoding[c, row].Value.ToString()));
        }

        /// <summary>
        /// Points Globals.CodingMatrixDir at dir only while the form is made and loaded, then puts
        /// the earlier folder back; the later saves still land under dir, so the form keeps the
        /// folder it saw then.
        /// </summary>
        static FrmCodingMatrix Dialog(DieBLO die, string dir)
        {
            string started = Globals.CodingMatrixDir;
            Globals.CodingMatrixDir = dir + "\\";
            var f = new FrmCodingMatrix();
            f.LoadTemplate(die);
            Globals.CodingMatrixDir = started;
            return f;
        }

        static string TempDir()
        {
            // The GUID in format N gives each call a folder of its own, apart from every earlier
            // run.
            string dir = Path.Combine(Path.GetTempPath(), "cm" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Bits(int row)
        {
            string s = "";
            // A cell with a yellow background gets "!" after its value; for example "0! 0 0 0 0! 1
            // 0 1 05" has bits 7 and 3 marked.
            for (int c = 3; c <= 10; c++) s += Globals.CodingMatrix[c, row].Value + (Globals.CodingMatrix[c, row].Style.BackColor == Color.Yellow ? "!" : "") + " ";
            return s + Globals.CodingMatrix[11, row].Value;
        }

        // Runs a job on the started, unlocked program, and leaves it locked on the library's die.
        static void Unlocked(Action<Frmmain> job)
        {
            Ui.Run(() =>
            {
                // Program gives the window on DEMO1 with its default values, so each job starts
                // from the same bytes.
                Frmmain main = Ui.Program();
                Ui.Unlocked(() => job(main));
            });
        }

        [Fact]
        public void J13_TabMenuWritesConfirmsReadsBackAndShowsTheTemplate()
        {
            Unlocked(main =>
            {
                // Writing all registers puts DEMO1's value 0x05 for BUCK1_CTRL at 0x10 of the
                // chip's byte array.
                main.MnuWriteAll.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                byte[] chip = FTD2XX_NET.FTDI.Chip(0x48);
                Assert.Equal(0x05, chip[0x10]);
                chip[0x10] ^= 0x88;   // bit 7 is the trim bit of BUCK1_CTRL
                // XOR with 0x88 flips bits 7 and 3, turning 0x05 into 0x8D, so one of the four
                // registers no longer matches: 3/4, 75%, with bits 7 and 3 marked.
                main.MnuConfirmAll.PerformClick();
                Assert.Equal("Confirm 3/4 Bytes(75%)", main.Tsstatus.Text);
                Assert.Equal("0! 0 0 0 0! 1 0 1 05", Bits(0));
                // Confirming through the IACT item leaves the marks as they were.
                main.MnuConfirmIACT.PerformClick();
                Assert.Equal("Confirming done!", main.Tsstatus.Text);
                Assert.Equal("0! 0 0 0 0! 1 0 1 05", Bits(0));
                // Confirming with trim clears the mark on bit 7 only; bit 3 still differs and
                // stays marked.
                main.ConfirmAllnTrim.PerformClick();
                Assert.Equal("0 0 0 0 0! 1 0 1 05", Bits(0));
                // Readback takes the chip's 0x8D into the grid: bits 7 and 3 become 1 and the
                // value follows, while bit 3 keeps its mark.
                main.MnuReadbackAll.PerformClick();
                Assert.Equal("Readback Success", main.Tsstatus.Text);
                Assert.Equal("1 0 0 0 1! 1 0 1 8D", Bits(0));
                // The template view shows the bit letters again but leaves the value at 8D.
                main.MnuViewCodingTemplateAll.PerformClick();
                Assert.Equal("T 0 0 0 0! S S A 8D", Bits(0));
                chip[0x10] = 0x05;
            });
        }

        [Fact]
        public void J14_DialogOpensAFileFreezesItAndPrintsTheReport()
        {
            Unlocked(main =>
            {
                // Dialogs only grows, so the menu's dialog is the entry at the count taken before
                // the click.
                int shown = Ui.Dialogs.Count;
                main.MnuCodingMatrix.PerformClick();
                Assert.StartsWith("Coding Matrix: ", Ui.Dialogs[shown]);
                Assert.Contains("DEMO1", Ui.Dialogs[shown]);

                var f = new FrmCodingMatrix();
                f.LoadTemplate(Globals.Die);
                Assert.Equal("BUCK1_CTRL 10 T 0 0 0 0 S1 S A1 05 1 0", Row(f, 0, 0, 12));
                // Column 6 is bit 3: Refresh turns 0x05 into 0x0D, and Freeze saves it under the
                // program's CodingMatrix\DEMO1 folder.
                f.DGcoding[6, 0].Value = "1";
                f.RefreshToolStripMenuItem.PerformClick();
                f.FreezeSaveToolStripMenuItem.PerformClick();
                string dir = Path.Combine(Application.StartupPath, "CodingMatrix", "DEMO1");
                Assert.Contains("10 0D T 0 0 0 1 1 0 1", File.ReadAllText(Path.Combine(dir, "TXT", "DEMO1.txt")));

                // The file dialog that Open shows takes this path from the harness queue; the cell
                // is cleared first so that only the file can bring bit 3 back.
                Ui.Files.Enqueue(Path.Combine(dir, "IACT", "DEMO1.iact"));
                f.DGcoding[6, 0].Value = "0";
                f.OpenToolStripMenuItem.PerformClick();
                // Opening applies the file to the die itself as well as to the grid.
                Assert.Equal(0x0D, Globals.Die.instances.Item[0].ByteValue[0]);
                Assert.Equal("BUCK1_CTRL 10 T 0 0 0 1 S1 S A1 0D 1 0", Row(f, 0, 0, 12));

                // Print fills the default FrmCodingReport instance with one row per register, four
                // for DEMO1.
                f.PrintToolStripMenuItem.PerformClick();
                FrmCodingReport report = My.MyProject.Forms.FrmCodingReport;
                Assert.Equal("Coding Matrix ECN", report.Text);
                Assert.Equal(4, report.DGreport.RowCount);
                Assert.Equal("BUCK1_CTRL", report.DGreport[0, 0].Value);
                Assert.Equal("1", report.DGreport[6, 0].Value);
                report.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void RowsAreFoundByAddressGroupAndExpansionAndValuesComeFromTheBitWords()
        {
            Ui.Run(() =>
            {
                var f = Dialog(Die(1), TempDir());
                // Rows are keyed by address, group and expansion together: CTRL and CTRL2 share
                // 0x10 and differ only in group.
                Assert.Equal(0, Call(f, "GetRowByInfo", (byte)0x10, 1, 0));
                Assert.Equal(1, Call(f, "GetRowByInfo", (byte)0x10, 2, 0));
                Assert.Equal(2, Call(f, "GetRowByInfo", (byte)0x21, 1, 1));
                Assert.Equal(-1, Call(f, "GetRowByInfo", (byte)0x21, 1, 0));
                // Bit 7 first: trim (T), four plain zeros, S set (bit 2), S clear, plain 1.
                Assert.Equal("CTRL 10 T 0 0 0 0 S1 S 1 05 1 0", Row(f, 0, 0, 12));
                // STAT's value 0x80 shows as V1 in bit 7; bit 6 reads R and the rest 0.
                Assert.Equal("V1 R 0 0 0 0 0 0", Row(f, 2, 2, 9));
                // S1 in bit 1 of row 0 gives 0x05 | 0x02 = 0x07 after Refresh; lock0 in bit 7 of
                // row 1 clears that bit, 0xA0 to 0x20; row 2 keeps 0x80.
                f.DGcoding[8, 0].Value = "S1";
                f.DGcoding[2, 1].Value = "lock0";
                f.RefreshToolStripMenuItem.PerformClick();
                Assert.Equal("07", f.DGcoding[10, 0].Value);
                Assert.Equal("20", f.DGcoding[10, 1].Value);
                Assert.Equal("80", f.DGcoding[10, 2].Value);
            });
        }

        [Fact]
        public void NewFormatFilesKeepGroupsAndOpenBackIntoTheirRows()
        {
            Ui.Run(() =>
            {
                string dir = TempDir();
                var f = Dialog(Die(1), dir);
                // The DID text joins the file names, giving TESTDIE_101.
                f.TbDID.Text = "101";
                // Bit 0 of CTRL2 is set in the grid only; its value cell still reads A0.
                f.DGcoding[9, 1].Value = "1";
                f.FreezeSaveToolStripMenuItem.PerformClick();
                byte[] iact = File.ReadAllBytes(Path.Combine(dir, "TESTDIE", "IACT", "TESTDIE_101.iact"));
                // Four zero bytes, the I2C address, 0 and then 3, which matches the die's three
                // registers.
                Assert.Equal(new byte[] { 0, 0, 0, 0, Usbs.I2Caddress, 0, 3 }, iact.Take(7).ToArray());
                Assert.Equal(8 + 3 * 4 + 1 + 7 + 1 + 1, iact.Length);
                string[] txt = File.ReadAllText(Path.Combine(dir, "TESTDIE", "TXT", "TESTDIE_101.txt")).Split('\n');
                Assert.Equal("Mark GroupID Expansion Address Value Bit7 Bit6 Bit5 Bit4 Bit3 Bit2 Bit1 Bit0", txt[0].Trim());
                // The first field, the mark, is cut off; the rest is group 2, expansion 0, address
                // 10, value A0 as column 10 shows it, then bits 7 to 0 with bit 0 now set.
                Assert.Equal("2 0 10 A0 1 0 1 0 0 0 0 1", txt[2].Substring(txt[2].IndexOf(' ') + 1).Trim());

                var g = Dialog(Die(1), dir);
                // Opening into a fresh dialog of the same die puts CTRL2's saved bits back in row
                // 1 with the value A1, while row 0 keeps 05.
                g.OpenIACT(Path.Combine(dir, "TESTDIE", "IACT", "TESTDIE_101.iact"));
                Assert.Equal("A1 A A1 A 0 0 0 1 A1", Row(g, 1, 2, 10));
                Assert.Equal("05", g.DGcoding[10, 0].Value);
            });
        }

        [Fact]
        public void OldFormatFilesHoldAddressAndValueAndAskWhenARegisterIsUnknown()
        {
            Ui.Run(() =>
            {
                string dir = TempDir();
                var f = Dialog(Die(0, false), dir);
                // Bit 0 of STAT is set in the grid, so the bit words make 0x81 while column 10
                // still shows 80.
                f.DGcoding[9, 2].Value = "1";
                f.FreezeSaveToolStripMenuItem.PerformClick();
                string path = Path.Combine(dir, "TESTDIE", "IACT", "TESTDIE.iact");
                byte[] iact = File.ReadAllBytes(path);
                Assert.Equal(new byte[] { Usbs.I2Caddress, 0, 3 }, iact.Take(3).ToArray());
                // A start of four bytes, then two bytes for each of the three registers.
                Assert.Equal(4 + 3 * 2, iact.Length);
                string[] txt = File.ReadAllText(Path.Combine(dir, "TESTDIE", "TXT", "TESTDIE.txt")).Split('\n');
                // The .txt value is column 10 as shown; the .iact value comes from the bit words.
                Assert.Equal("21 80 1 R 0 0 0 0 0 1", txt[3].Trim());

                var g = Dialog(Die(0, false), dir);
                g.OpenIACT(path);
                Assert.Equal("81", g.DGcoding[10, 2].Value);

                // A die without the register at 0x21: the user is asked, and Cancel applies nothing.
                var other = Die(0, false);
                // Moving STAT to 0x22 leaves the file's 0x21 without a row; CTRL's value is zeroed
                // so that an applied file would show.
                other.instances.Item[0].ByteAddress[2] = 0x22;
                other.instances.Item[0].ByteValue[0] = 0;
                var h = Dialog(other, dir);
                // Cancel answers the question, and row 0 then keeps 00 instead of the file's 05.
                Ui.Answers.Enqueue(DialogResult.Cancel);
                int asked = Ui.Dialogs.Count;
                h.OpenIACT(path);
                Assert.Contains("dose not confirm", Ui.Dialogs[asked]);
                Assert.Equal("00", h.DGcoding[10, 0].Value);
            });
        }
    }
}
