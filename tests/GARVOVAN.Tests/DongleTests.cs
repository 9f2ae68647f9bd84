/*
 * Drives the main window's register jobs (write, readback, confirm, raw access, scan, I2C
 * settings, hot-plug) against the emulated FT232 board and FX2 dongle, then checks what lands in
 * their register files. Every job reaches the emulated chips through the static FTDI or
 * CyFX2Device state, so each fact first clears it through Demo and puts back in a finally block
 * whatever it changes: presence, answering addresses, band register, levels, masks. Chip values
 * are read and set directly in those register arrays, and Bytes and Bits turn the model, the chip
 * and the coding matrix into strings that can be compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// The register jobs on the FT232 stand-in: DEMO1's one chip answers at 0x90 (7-bit 0x48).
    /// </summary>
    public class DongleTests
    {
        /// <summary>
        /// Register file of DEMO1's chip. FTDI.Chip adds page * 0x80 to the address, so page 1 is
        /// the separate array stored under key 0xC8.
        /// </summary>
        static byte[] Chip(int page = 0)
        {
            // 0x48 is the 8-bit address 0x90 shifted right once, matching the 7-bit slave that
            // ByteOut keeps from the address byte.
            return FTDI.Chip(0x48, page);
        }

        /// <summary>
        /// The main window on DEMO1 with one of its tiles picked, every address answering and
        /// blank chips.
        /// </summary>
        static Frmmain Demo(int tile = 0)
        {
            // Ui.Program is called before the FTDI state below is reset, so whatever the program
            // writes while it starts is wiped before any check.
            Frmmain main = Ui.Program();
            main.LstTile.SelectedIndex = tile;
            // A null list makes every address answer, in both ByteOut and FTDI's Setting; a fact
            // that sets FTDI.Addresses would otherwise leave later facts NACKing.
            FTDI.Addresses = null;
            // FTDI.Registers is static and outlives each fact, so clearing it gives every chip a
            // fresh all-zero array on its next Chip call.
            FTDI.Registers.Clear();
            return main;
        }

        /// <summary>
        /// "address=value" of every byte of the die, from the model or, with chip, from the chip.
        /// </summary>
        static string Bytes(byte[] chip = null)
        {
            // Each entry is two hex digits, "=", two hex digits and a space, so six characters;
            // entries follow the die's byte addresses in order (0x10, 0x11, 0x20, 0x21 for DEMO1).
            // Substring(12) therefore skips two entries, and Substring(6, 6) is exactly the
            // second.
            return string.Join(" ", Globals.Die.instances.Item.SelectMany(t => t.ByteAddress.Select((a, i) =>
                a.ToString("X2") + "=" + (chip == null ? t.ByteValue[i] : chip[a]).ToString("X2"))));
        }

        /// <summary>
        /// Runs body on a copy of DEMO1 under another name (die file, changed by edit, and tile
        /// folder), picked in the product list; the copy is removed afterwards.
        /// </summary>
        static void WithDie(string name, Action<Frmmain> body, Func<string, string> edit = null)
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                // The copy sits beside DEMO1 in DieLib and TileLib, so GetListDie finds it the
                // same way it finds the shipped dies.
                string lib = Application.StartupPath, die = Path.Combine(lib, "DieLib", name + "_v1.xml"), tiles = Path.Combine(lib, "TileLib", name);
                // Every occurrence of DEMO1 in the XML is renamed, not only the die name. The
                // optional edit then works on the renamed text.
                string xml = File.ReadAllText(Path.Combine(lib, "DieLib", "DEMO1_v1.xml")).Replace("DEMO1", name);
                File.WriteAllText(die, edit == null ? xml : edit(xml));
                Directory.CreateDirectory(tiles);
                // The tile folder is copied flat with no subfolders; the recursive
                // Directory.Delete in the finally block removes it whole.
                foreach (string f in Directory.GetFiles(Path.Combine(lib, "TileLib", "DEMO1"))) File.Copy(f, Path.Combine(tiles, Path.GetFileName(f)));
                try
                {
                    // The product list is rebuilt before the new name is selected; selecting a
                    // name not yet listed would find nothing.
                    main.GetListDie();
                    main.LstDie.SelectedItem = name;
                    main.Tabmain.SelectedIndex = 2;
                    body(main);
                }
                finally
                {
                    // Cleanup runs even when an assertion in body fails, so a failed fact leaves
                    // no extra die for the next one.
                    File.Delete(die);
                    Directory.Delete(tiles, true);
                    // Rescanning after the delete drops the copy from the product list again.
                    main.GetListDie();
                }
            });
        }

        /// <summary>
        /// Reads columns 3 through 10 of one coding-matrix row as text, eight characters, one per
        /// bit cell; row 1 holding 0x42 reads "01000010".
        /// </summary>
        static string Bits(int row)
        {
            string s = "";
            for (int c = 3; c <= 10; c++) s += Globals.CodingMatrix[c, row].Value;
            return s;
        }

        [Fact]
        public void J6_WriteSendsEveryWritableByteOfTheDie()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                // Summary[1] is the tile's second byte; the write is expected to carry 0x3C to
                // register 0x11.
                Globals.TileCurrent.Summary[1] = 0x3C;
                main.Tswrite.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                // Compares every byte address of the model with the same address on the chip, so a
                // byte the write skipped shows up as a mismatch.
                Assert.Equal(Bytes(), Bytes(Chip()));
                Assert.Equal(0x3C, Chip()[0x11]);
            });
        }

        [Fact]
        public void J6_WriteFilterKeepsTheChipsTrimBits()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                Globals.TileCurrent.Summary[0] = 0x05;
                // Bit 7 is preset on the chip before the filtered write runs.
                Chip()[0x10] = 0x82;
                main.MnuWriteFilter.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                // The expected 0x85 is the chip's bit 7 (0x80 out of 0x82) ORed with the tile's
                // 0x05, so the filtered write changed only the bits below.
                Assert.Equal(0x85, Chip()[0x10]);
            });
        }

        [Fact]
        public void J7_WriteTheCurrentTileOrOneRegister()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo(1);
                // Tile 1 is current, so only its registers 0x20 and 0x21 are expected on the chip;
                // 0x10 and 0x11 stay at the zero that Demo's clear left.
                main.ToolStripButton1.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                // Bytes().Substring(12) skips the model's entries for 0x10 and 0x11; the rest must
                // equal the chip.
                Assert.Equal("10=00 11=00 " + Bytes().Substring(12), Bytes(Chip()));

                // Both bytes of the tile change, but the single-register write that follows is
                // expected to send only the first.
                Globals.TileCurrent.Summary[0] = 0x0B;
                Globals.TileCurrent.Summary[1] = 0x81;
                // Register 0x21 is zeroed so that a write of 0x81 to it would be seen.
                Chip()[0x21] = 0;
                main.Right_Click(0, 0, 0);
                main.MnuWriteItem.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                // 0x20 holds 0x0B and 0x21 is still 0: only the register picked by Right_Click(0,
                // 0, 0) was written.
                Assert.Equal(new byte[] { 0x0B, 0 }, new[] { Chip()[0x20], Chip()[0x21] });
            });
        }

        [Fact]
        public void J8_ReadShowsTheChipsValues()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo(1);
                // A full write first, so the readback below differs from the model in just the two
                // registers that are then changed.
                main.Tswrite.PerformClick();
                Chip()[0x20] = 0x05;
                Chip()[0x11] = 0x42;
                main.Tsreadback.PerformClick();
                Assert.Equal("Readback Success", main.Tsstatus.Text);
                Assert.Equal(0x05, Globals.TileCurrent.Summary.CtrBytes[0].value);
                // The check is that the combo follows the read value 0x05 and shows the text "3.00
                // V".
                Assert.Equal("3.00 V", Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo.Text);
                Assert.Equal(0x42, Globals.Die.instances[0].ByteValue[1]);
                // Row 1 shows 0x42 as "01000010" and row 2 shows 0x05 as "00000101", so rows
                // follow the die's byte order 0x10, 0x11, 0x20.
                Assert.Equal("01000010", Bits(1));
                Assert.Equal("00000101", Bits(2));

                Chip()[0x21] = 0x10;
                main.Right_Click(1, 0, 0);
                main.MnuReadBackItem.PerformClick();
                Assert.Equal("Readback Success", main.Tsstatus.Text);
                Assert.Equal(0x10, Globals.TileCurrent.Summary.CtrBytes[1].value);
            });
        }

        [Fact]
        public void J9_ConfirmInEachFormReportsEqualAndDifferingRegisters()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                main.Tswrite.PerformClick();
                main.ToolStripBtConfirm.PerformClick();
                // A confirm right after a full write matches every register.
                Assert.EndsWith("Pass(Confirm 100%)", Ui.Dialogs.Last());
                // Factory read takes a byte above the level into both the read and the compare.
                Globals.Die.ReadFactory = 1;
                // With ReadFactory at 1, the byte at level 1 is still counted, so the
                // coding-matrix confirm stays at 2 out of 2.
                Globals.Die.instances[0].ByteLevel[0] = 1;
                try
                {
                    main.Right_Click(0, 0, 0);
                    Assert.True(main.MnuConfirmCodingMatrix.Available);
                    main.MnuConfirmCodingMatrix.PerformClick();
                    Assert.Equal("Confirm 2/2 Bytes(100%)", main.Tsstatus.Text);
                }
                finally
                {
                    Globals.Die.ReadFactory = 0;
                    Globals.Die.instances[0].ByteLevel[0] = 0;
                }
                // All four DEMO1 registers match after the write.
                main.MnuConfirmAll.PerformClick();
                Assert.Equal("Confirm 4/4 Bytes(100%)", main.Tsstatus.Text);
                main.Right_Click(0, 0, 0);
                main.MnuConfirmCodingMatrix.PerformClick();
                Assert.Equal("Confirm 2/2 Bytes(100%)", main.Tsstatus.Text);

                // Flipping bit 3 of 0x11 and bit 7 of 0x10 gives two changed chip bytes. The
                // toolbar confirm below lists only 0x11 and reports 3 of 4 (75%), so bit 7 of 0x10
                // is not compared there.
                Chip()[0x11] ^= 0x08;
                Chip()[0x10] ^= 0x80;
                main.ToolStripBtConfirm.PerformClick();
                Assert.EndsWith("Fail(Confirm 75%). List of error registers:\nBUCK1:\n      0x11", Ui.Dialogs.Last().Replace("\r", ""));
                main.MnuConfirmAll.PerformClick();
                // The full confirm compares whole bytes, so both changed registers fail: 2 of 4 is
                // 50%.
                Assert.Equal("Confirm 2/4 Bytes(50%)", main.Tsstatus.Text);
                main.MnuConfirmCodingMatrix.PerformClick();
                // The coding-matrix confirm covers the BUCK1 row pair, 0x10 and 0x11, both
                // changed, so 0 of 2.
                Assert.Equal("Confirm 0/2 Bytes(0%)", main.Tsstatus.Text);
                main.MnuConfirmIACT.PerformClick();
                Assert.Equal("Confirming done!", main.Tsstatus.Text);
                Assert.Equal("Confirm(50%)", Mfunction.Confirm_Status);
                // Confirm_Status goes from 50% after the plain confirm to 75% after
                // ConfirmAllnTrim, the same 3 of 4 that the toolbar confirm reported.
                main.ConfirmAllnTrim.PerformClick();
                Assert.Equal("Confirm(75%)", Mfunction.Confirm_Status);
            });
        }

        [Fact]
        public void J17_RawReadAndWriteOfOneRegister()
        {
            Ui.Run(() =>
            {
                Demo().Tabmain.SelectedIndex = 2;
                UCAccesscontrol tool = Globals.AccessControl;
                // Address, register and value are typed as hex without a prefix; "48" is the 7-bit
                // address of DEMO1's chip.
                tool.Tbdevicei2c.Text = "48";
                tool.Tbregisteradd.Text = "2C";
                tool.Tbregistervalue.Text = "5A";
                tool.Btw.PerformClick();
                Assert.Equal("Write done", tool.Tbstatus.Text);
                Assert.Equal(0x5A, Chip()[0x2C]);
                Chip()[0x2C] = 0xC3;
                tool.Btr.PerformClick();
                Assert.Equal("C3", tool.Tbregistervalue.Text);
                Assert.Equal("", tool.Tbstatus.Text);
                // "5G" is not hex. The status must report it, and the chip must keep the 0xC3 set
                // above, so nothing was sent.
                tool.Tbregistervalue.Text = "5G";
                tool.Btw.PerformClick();
                Assert.NotEqual("", tool.Tbstatus.Text);
                Assert.Equal(0xC3, Chip()[0x2C]);
            });
        }

        [Fact]
        public void J18_ScanListsTheAddressesThatAnswer()
        {
            Ui.Run(() =>
            {
                Demo().Tabmain.SelectedIndex = 2;
                UCAccesscontrol tool = Globals.AccessControl;
                tool.Tbdetecti2c.Text = "48";
                tool.BtscanDevice.PerformClick();
                Assert.Equal("Detected", tool.Tbstatus.Text);
                tool.BtscanDeviceall.PerformClick();
                Assert.Equal("DeviceI²C's Address: 48H", tool.Tbresult.Text);

                // Only 0x49 answers now. ByteOut leaves selected and ack false for 0x48, and the
                // ACK read (op 0x22) queues 0x01.
                FTDI.Addresses = new List<int> { 0x49 };
                tool.BtscanDevice.PerformClick();
                // The single scan and the full scan both report nothing, since no chip at 0x49 is
                // given any use.
                Assert.Equal("Not detected I²C", tool.Tbstatus.Text);
                tool.BtscanDeviceall.PerformClick();
                Assert.Equal("Not detected I²C", tool.Tbresult.Text);
            });
        }

        [Fact]
        public void J25_I2CConfigurationShowsTheDiesAddressesAndKeepsTheChoices()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                main.tsbtnI2CConfig.PerformClick();
                Assert.StartsWith("I2C Setting:", Ui.Dialogs.Last());
                Assert.Contains("AutoScan", Ui.Dialogs.Last());

                // The setting's text is "AutoScan,48/4A"; the dialog is expected to list AutoScan
                // and the first address, 48.
                Globals.Die.I2CConfig = "AutoScan,48/4A";
                using (var form = new FrmI2CSetting())
                {
                    form.Show();
                    Assert.Equal(new object[] { "AutoScan", "48" }, form.cbxI2CMode.Items.Cast<object>().ToArray());
                    form.cbxI2CMode.SelectedIndex = 1;
                    // Picking item 1 stores the whole "48/4A" entry, not just the shown "48".
                    Assert.Equal("48/4A", Mfunction.I2C_Addresses_Sel_Setting);
                    form.cbxUSBSpeedMode.SelectedIndex = 0;
                }
                // Flipping one tile bit and then unselecting and reselecting the die makes the
                // program write ProductStorage_DEMO1.xml, which holds the quick-mode choice made
                // in the dialog.
                Globals.TileCurrent.Summary[1] ^= 0x10;
                main.LstDie.SelectedIndex = -1;
                main.LstDie.SelectedIndex = 0;
                string kept = File.ReadAllText(Path.Combine(Application.StartupPath, "Temp", "ProductStorage_DEMO1.xml"));
                // USB speed item 0, chosen in the dialog, is expected to be stored as I2CQuickMode
                // False.
                Assert.Contains("<I2CQuickMode>False</I2CQuickMode>", kept);
                // Quick mode and the address choice are put back by hand, because they are static
                // and the next facts expect AutoScan with quick mode on.
                Mfunction.I2CQuickMode = true;
                Mfunction.I2C_Addresses_Sel_Setting = "AutoScan";

                // Unlocked, a clock above 400 Khz is shown again when the dialog reopens.
                string clock = null;
                Ui.Unlocked(main, () =>
                {
                    Assert.True(main.tsbtnI2CConfig.Available);
                    // Each queued action gets the dialog opened by the next click, in order. The
                    // first picks clock item 2 and closes.
                    Ui.Actions.Enqueue(f => { ((FrmI2CSetting)f).cbxI2CClockMode.SelectedIndex = 2; f.Close(); });
                    main.tsbtnI2CConfig.PerformClick();
                    // The second records the clock text shown on reopening, then sets item 1 back
                    // so no fast clock stays chosen.
                    Ui.Actions.Enqueue(f => { clock = ((FrmI2CSetting)f).cbxI2CClockMode.Text; ((FrmI2CSetting)f).cbxI2CClockMode.SelectedIndex = 1; f.Close(); });
                    main.tsbtnI2CConfig.PerformClick();
                });
                // Item 2 chosen before is shown again as "1000 Khz", so a clock above 400 Khz was
                // kept.
                Assert.Equal("1000 Khz", clock);
            });
        }

        [Fact]
        public void J19_CapReadOnACT85220()
        {
            WithDie("ACT85220", main =>
            {
                UCAccesscontrol tool = Globals.AccessControl;
                Assert.True(tool.Grb_CapRead.Visible);
                // 0x26 and 0x25 are extra chips on the same bus, each with its own register file
                // from FTDI.Chip.
                byte[] amux = FTDI.Chip(0x26);
                amux[0xEB] = 0x20;
                amux[0x28] = 0x09;
                amux[0xE5] = 0x10;
                amux[0xE6] = 0x01;
                amux[0xE7] = 0x80;
                tool.Btn_PantrolCapRead.PerformClick();
                // The shown capacitance and the two register writes below are the results expected
                // from the preset registers.
                Assert.Equal("131616uF", tool.Txt_capVal.Text);
                Assert.Equal(0xAA, FTDI.Chip(0x25)[0x0A]);
                Assert.Equal(0x08, amux[0xED]);
            });
        }

        [Fact]
        public void J20_GpioId0OnACT43750()
        {
            WithDie("ACT43750", main =>
            {
                UCAccesscontrol tool = Globals.AccessControl;
                Assert.True(tool.Gr_SetGPIO_ForHP34.Visible);
                tool.Btn_SetID0_High.PerformClick();
                // ID0 high sets bit 5 (0x20) of the ACBUS output latch that MPSSE op 0x82 writes,
                // and disables its own button until ID0 goes low.
                Assert.Equal(0x20, FTDI.AcbusValue & 0x20);
                Assert.False(tool.Btn_SetID0_High.Enabled);
                tool.Btn_SetID0_Low.PerformClick();
                Assert.Equal(0, FTDI.AcbusValue & 0x20);
                Assert.True(tool.Btn_SetID0_High.Enabled);
            });
        }

        [Fact]
        public void J29_UnpluggedTheJobsReportNoDongleAndTheRetryTimerReconnects()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                UCAccesscontrol tool = Globals.AccessControl;
                System.Drawing.Image plugged = main.Tspic.BackgroundImage;
                // With Present false, FTDI's Status closes the handle on its next call and every
                // call returns FT_DEVICE_NOT_OPENED. The finally block must put it back, since it
                // is static.
                FTDI.Present = false;
                try
                {
                    // What the program does on a device-removal message, which Mono never sends.
                    Mfunction.FT232DEVICE.Connected = false;
                    // Losing the connection starts the retry timer and swaps the dongle icon; the
                    // captured image is compared by reference.
                    Assert.True(main.TimerInitFT232.Enabled);
                    Assert.NotSame(plugged, main.Tspic.BackgroundImage);
                    main.ToolStripBtConfirm.PerformClick();
                    Assert.Equal("No USB Dongle connected", main.Tsstatus.Text);
                    main.Tswrite.PerformClick();
                    Assert.Equal("Write Failure", main.Tsstatus.Text);
                    main.Tsreadback.PerformClick();
                    Assert.Equal("Readback Failure", main.Tsstatus.Text);
                    main.MnuConfirmAll.PerformClick();
                    // The full confirm reports only "False" when no dongle is there.
                    Assert.Equal("False", main.Tsstatus.Text);
                    main.Tabmain.SelectedIndex = 2;
                    tool.BtscanDevice.PerformClick();
                    Assert.Equal("Dongle unplugged", tool.Tbstatus.Text);
                    tool.BtscanDeviceall.PerformClick();
                    Assert.Equal("Dongle unplugged", tool.Tbresult.Text);
                }
                finally
                {
                    // Plugged in again, OpenByIndex(0) succeeds on the next retry, which the loop
                    // below waits for.
                    FTDI.Present = true;
                }
                System.Drawing.Image unplugged = main.Tspic.BackgroundImage;
                DateTime until = DateTime.Now.AddSeconds(8);
                // Application.DoEvents lets the retry timer fire on this thread; the loop gives up
                // after 8 seconds in 50 ms steps, and the assertion after it fails if no reconnect
                // came.
                while (!Mfunction.FT232DEVICE.Connected && DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.True(Mfunction.FT232DEVICE.Connected);
                Assert.False(main.TimerInitFT232.Enabled);
                // Reconnecting stops the timer and shows a different icon again.
                Assert.NotSame(unplugged, main.Tspic.BackgroundImage);
            });
        }

        [Fact]
        public void J29_TheDongleIIMenuFollowsTheFx2Version()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                CyUSB.USBDeviceList usb = Mfunction.USBDEVICE.usbDevices;
                try
                {
                    // Version 3 straps port 4 with (3 - 1) << 2 = 0x08 and raises DeviceAttached,
                    // so the program finds the dongle.
                    usb.Plug(3);
                    Assert.True(Mfunction.USBDEVICE.Connected);
                    Assert.True(main.MnuDongleII.Enabled);
                    // Plug(0) raises DeviceRemoved first, so plugging version 1 next is a fresh
                    // attach. Version 1 gives strap 0, and the DongleII menu is expected to be
                    // disabled.
                    usb.Plug(0);
                    usb.Plug(1);
                    Assert.False(main.MnuDongleII.Enabled);
                }
                finally
                {
                    // Pulled out in the finally block so later facts find no FX2 unless they plug
                    // one.
                    usb.Plug(0);
                }
                Assert.False(Mfunction.USBDEVICE.Connected);
            });
        }

        [Fact]
        public void AckFailures_AreReportedAsTheCodeReportsThem()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                // No chip answers at 0x48, so every job below sees NACKs.
                FTDI.Addresses = new List<int> { 0x49 };
                main.Tswrite.PerformClick();
                Assert.Equal("Write Failure", main.Tsstatus.Text);
                main.Tsreadback.PerformClick();
                Assert.Equal("Readback Failure", main.Tsstatus.Text);
                main.ToolStripBtConfirm.PerformClick();
                Assert.EndsWith("False", Ui.Dialogs.Last());
                main.Right_Click(0, 0, 0);
                Assert.True(main.MnuConfirmCodingMatrix.Available);
                main.MnuConfirmCodingMatrix.PerformClick();
                // Both coding-matrix bytes fail, as 0 of 2.
                Assert.Equal("Confirm 0/2 Bytes(0%)", main.Tsstatus.Text);
                main.Right_Click(0, 0, 0);
                main.MnuWriteItem.PerformClick();
                Assert.Equal("Write Failure", main.Tsstatus.Text);

                main.Tabmain.SelectedIndex = 2;
                UCAccesscontrol tool = Globals.AccessControl;
                tool.Tbdevicei2c.Text = "48";
                tool.Tbregisteradd.Text = "10";
                tool.Tbregistervalue.Text = "5A";
                tool.Btw.PerformClick();
                Assert.Equal("Fault ACK", tool.Tbstatus.Text);
                tool.Btr.PerformClick();
                Assert.Equal("Fault ACK", tool.Tbstatus.Text);
                // A write to register FF is a stop command: its ACKs are not checked.
                tool.Tbregisteradd.Text = "FF";
                // Register FF is written even though 0x48 NACKs, and still reports done.
                tool.Btw.PerformClick();
                Assert.Equal("Write done", tool.Tbstatus.Text);
            });
        }

        [Fact]
        public void Write_SkipsBytesAboveTheAccessLevelAndBytesMaskedForWrite()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo(1);
                TileInstanceBLO buck = Globals.Die.instances[0];
                // Byte 0 (0x10) is raised above the access level, and the right-clicked row 0 is
                // masked for write, so the write is expected to skip two registers.
                buck.ByteLevel[0] = 1;
                main.Right_Click(0, 0, 0);
                main.tsMaskWrite.PerformClick();
                try
                {
                    main.Tswrite.PerformClick();
                    Assert.Equal("Write Success", main.Tsstatus.Text);
                    // The chip keeps 00 at 0x10 (above the level) and at 0x20 (masked); entry two
                    // (0x11) and entries four on (0x21) match the model.
                    Assert.Equal("10=00 " + Bytes().Substring(6, 6) + "20=00 " + Bytes().Substring(18), Bytes(Chip()));
                    // The confirm leaves out the byte above the level, not the one masked for write.
                    main.ToolStripBtConfirm.PerformClick();
                    // Three bytes are compared once 0x10 is left out; 0x20 was never written, so 2
                    // of 3 pass, 66% after truncation.
                    Assert.EndsWith("Fail(Confirm 66%). List of error registers:\nLDO1:\n      0x20", Ui.Dialogs.Last().Replace("\r", ""));
                }
                finally
                {
                    // Level and mask are both static die state, so they are undone even when an
                    // assertion fails.
                    buck.ByteLevel[0] = 0;
                    main.Right_Click(0, 0, 0);
                    main.TsNoMask.PerformClick();
                }
            });
        }

        [Fact]
        public void Readback_SkipsBytesAboveTheAccessLevelMaskedForReadOrInHiddenTiles()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo(1);
                TileInstanceBLO buck = Globals.Die.instances[0];
                // Each register is seeded with its own address so a read value shows where it came
                // from; 0x10 then gets the complement of the model's byte, so a read of it would
                // be seen.
                foreach (byte a in new byte[] { 0x10, 0x11, 0x20, 0x21 }) Chip()[a] = a;
                byte kept = buck.ByteValue[0];
                Chip()[0x10] = (byte)~kept;
                string keptBits = Convert.ToString(kept, 2).PadLeft(8, '0');
                // Byte 0 goes above the access level, and row 1 (register 0x11) is masked for
                // read.
                buck.ByteLevel[0] = 1;
                main.Right_Click(1, 0, 0);
                main.TsMaskRead.PerformClick();
                try
                {
                    main.Tsreadback.PerformClick();
                    Assert.Equal("Readback Success", main.Tsstatus.Text);
                    // Row 0 keeps the model's bits (above the level), row 1 still shows the
                    // model's 0x11, row 2 shows the chip's 0x20, and row 3 shows dashes for 0x21.
                    Assert.Equal(new[] { keptBits, "00010001", "00100000", "--------" }, new[] { Bits(0), Bits(1), Bits(2), Bits(3) });
                    Assert.Equal(new byte[] { kept, 0x11 }, new[] { buck.ByteValue[0], buck.ByteValue[1] });
                    // The tile's first control shows the read value 0x20.
                    Assert.Equal(0x20, Globals.TileCurrent.Summary.CtrBytes[0].value);

                    buck.ByteLevel[0] = 0;
                    // With the level cleared but the tile hidden by TileDisplayLevel 1, row 0 must
                    // still keep the model's value while row 2 picks up 0x33.
                    buck.TileDisplayLevel = 1;
                    Chip()[0x20] = 0x33;
                    main.Tsreadback.PerformClick();
                    Assert.Equal(new[] { keptBits, "00110011" }, new[] { Bits(0), Bits(2) });
                    Assert.Equal(kept, buck.ByteValue[0]);
                }
                finally
                {
                    buck.ByteLevel[0] = 0;
                    buck.TileDisplayLevel = 0;
                    main.Right_Click(1, 0, 0);
                    main.TsNoMask.PerformClick();
                }
            });
        }

        [Fact]
        public void BandRegister_SelectsPageOneAroundPageOneRegisters()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                TileInstanceBLO buck = Globals.Die.instances[0];
                // The die and the emulated board name the same band register, 0x2C. FTDI's File
                // then uses page 1 for every register but 0x2C while bit 0 of 0x2C is set on any
                // chip below 0x80.
                Globals.Die.ByteBandAdd = 0x2C;
                FTDI.BandRegister = 0x2C;
                // expansion[1] set marks byte 1 (0x11) as the one expected on page 1.
                buck.expansion[1] = 1;
                try
                {
                    Globals.TileCurrent.Summary[1] = 0x5A;
                    main.Tswrite.PerformClick();
                    Assert.Equal("Write Success", main.Tsstatus.Text);
                    // After the write, page 0 has 0x10 from the model while 0x11 and 0x2C are
                    // still zero, so the band bit was set for 0x11 only and cleared again.
                    Assert.Equal(new byte[] { buck.ByteValue[0], 0, 0 }, new[] { Chip()[0x10], Chip()[0x11], Chip()[0x2C] });
                    // 0x5A lands in the page-1 array under key 0xC8, not on page 0.
                    Assert.Equal(0x5A, Chip(1)[0x11]);
                    Chip(1)[0x11] = 0x66;
                    main.Tsreadback.PerformClick();
                    Assert.Equal(0x66, Globals.TileCurrent.Summary.CtrBytes[1].value);
                    // The readback also leaves the band bit cleared at the end.
                    Assert.Equal(0, Chip()[0x2C]);

                    // A byte masked for reading is skipped; the page-one byte after it still gets its own value.
                    main.Right_Click(0, 0, 0);
                    // Masking row 0 for read skips 0x10; 0x11 must still be read from page 1.
                    main.TsMaskRead.PerformClick();
                    Chip(1)[0x11] = 0x77;
                    Assert.True(main.Tsreadback.Available);
                    main.Tsreadback.PerformClick();
                    Assert.Equal("Readback Success", main.Tsstatus.Text);
                    Assert.Equal(0x77, Globals.TileCurrent.Summary.CtrBytes[1].value);
                }
                finally
                {
                    main.Right_Click(0, 0, 0);
                    main.TsNoMask.PerformClick();
                    // 0xFF turns band handling off in both places; with 0xFF, File never picks
                    // page 1.
                    Globals.Die.ByteBandAdd = 0xFF;
                    FTDI.BandRegister = 0xFF;
                    buck.expansion[1] = 0;
                }
            });
        }

        [Fact]
        public void Fx2_WriteAndReadWithoutTheFt232()
        {
            Ui.Run(() =>
            {
                Frmmain main = Demo();
                CyUSB.USBDeviceList usb = Mfunction.USBDEVICE.usbDevices;
                // With the FT232 gone and marked disconnected, the jobs are expected to go through
                // the FX2.
                FTDI.Present = false;
                Mfunction.FT232DEVICE.Connected = false;
                try
                {
                    usb.Plug(3);
                    // The indexer returns the dongle only for 0x04B4/0x6473. Its Chip is keyed by
                    // the 7-bit address, since commands store the 8-bit slave and shift it right
                    // once.
                    byte[] chip = ((CyUSB.CyFX2Device)usb[0x04B4, 0x6473]).Chip(0x48);
                    Globals.TileCurrent.Summary[1] = 0x3C;
                    main.Tswrite.PerformClick();
                    Assert.Equal("Write Success", main.Tsstatus.Text);
                    Assert.Equal(Bytes(), Bytes(chip));
                    chip[0x11] = 0x42;
                    chip[0x20] = 0x05;
                    main.Tsreadback.PerformClick();
                    Assert.Equal("Readback Success", main.Tsstatus.Text);
                    Assert.Equal(0x42, Globals.TileCurrent.Summary.CtrBytes[1].value);
                    Assert.Equal(0x05, Globals.Die.instances[1].ByteValue[0]);
                    main.MnuConfirmAll.PerformClick();
                    Assert.Equal("Confirm 4/4 Bytes(100%)", main.Tsstatus.Text);
                    // A byte above the level is left out of the read and of the compare.
                    Globals.Die.instances[0].ByteLevel[0] = 1;
                    // With byte 0 above the level, the toolbar confirm still passes at 100%, so
                    // that byte is left out of the compare.
                    Assert.True(main.ToolStripBtConfirm.Available);
                    main.ToolStripBtConfirm.PerformClick();
                    Assert.EndsWith("Pass(Confirm 100%)", Ui.Dialogs.Last());
                    Globals.Die.instances[0].ByteLevel[0] = 0;

                    // A byte masked for reading is skipped; the page-one byte after it still gets its own value.
                    Globals.Die.instances[0].expansion[1] = 1;
                    main.Right_Click(0, 0, 0);
                    main.TsMaskRead.PerformClick();
                    chip[0x11] = 0x24;
                    main.Tsreadback.PerformClick();
                    Assert.Equal(0x24, Globals.TileCurrent.Summary.CtrBytes[1].value);
                }
                finally
                {
                    Globals.Die.instances[0].expansion[1] = 0;
                    main.Right_Click(0, 0, 0);
                    main.TsNoMask.PerformClick();
                    usb.Plug(0);
                    FTDI.Present = true;
                    // FT232H_Init reconnects the FT232 at 400 Khz and its result restores the flag
                    // for later facts.
                    Mfunction.FT232DEVICE.Connected = Mfunction.FT232DEVICE.FT232H_Init("400 Khz");
                }
            });
        }

        /// <summary>
        /// Right-clicks the coding matrix, as a user opens its menu.
        /// </summary>
        static void MatrixMenu()
        {
            // OnMouseClick is protected on Control, so reflection is used to raise a right click
            // at (5, 5) on the coding matrix.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Globals.CodingMatrix, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
        }

        [Fact]
        public void AChipThatDoesNotAnswerFailsOnlyTheRowsOfItsTile()
        {
            // LDO1 sits on a second chip at 0x94 (7-bit 0x4A); a write of ACT43850 ends with a
            // masked write of register 3 to the die's first chip.
            WithDie("ACT43850", main => Ui.Unlocked(main, () =>
            {
                main.Tswrite.PerformClick();
                Assert.Equal("Write Success", main.Tsstatus.Text);
                // Only the first chip answers now; the second chip at 0x4A, which holds LDO1,
                // NACKs.
                FTDI.Addresses = new List<int> { 0x48 };
                MatrixMenu();
                Assert.True(main.MnuConfirmAll.Available);
                main.MnuConfirmAll.PerformClick();
                // LDO1's two registers fail and BUCK1's pass: 2 of 4.
                Assert.Equal("Confirm 2/4 Bytes(50%)", main.Tsstatus.Text);
                // The failing rows, 2 and 3, read "FAILURE-", eight characters.
                Assert.Equal(new[] { "FAILURE-", "FAILURE-" }, new[] { Bits(2), Bits(3) });
                main.ToolStripBtConfirm.PerformClick();
                Assert.EndsWith("Fail(Confirm 50%). List of error registers:\nLDO1:\n      0x20      0x21", Ui.Dialogs.Last().Replace("\r", ""));
                MatrixMenu();
                main.MnuConfirmIACT.PerformClick();
                Assert.Equal("Confirm(0%)", Mfunction.Confirm_Status);

                CyUSB.USBDeviceList usb = Mfunction.USBDEVICE.usbDevices;
                // The same check then runs through the FX2, whose answering list is separate from
                // FTDI's.
                FTDI.Present = false;
                Mfunction.FT232DEVICE.Connected = false;
                try
                {
                    usb.Plug(3);
                    var fx2 = (CyUSB.CyFX2Device)usb[0x04B4, 0x6473];
                    // Register 3 is preset to 0xF0 on both chips; after the write only the first
                    // chip's copy is expected to become 0.
                    fx2.Chip(0x48)[3] = fx2.Chip(0x4A)[3] = 0xF0;
                    // BUCK1 takes LDO1's values, so a confirm that compared them again would pass.
                    Globals.TileCurrent.Summary[0] = Globals.Die.instances[1].ByteValue[0];
                    Globals.TileCurrent.Summary[1] = Globals.Die.instances[1].ByteValue[1];
                    main.Tswrite.PerformClick();
                    Assert.Equal(new byte[] { 0, 0xF0 }, new[] { fx2.Chip(0x48)[3], fx2.Chip(0x4A)[3] });
                    // CyFX2Device.Addresses is static and read by Answers on every command, so
                    // setting it mid-fact changes which chips respond at once.
                    CyUSB.CyFX2Device.Addresses = new List<int> { 0x48 };
                    main.ToolStripBtConfirm.PerformClick();
                    Assert.EndsWith("Fail(Confirm 50%). List of error registers:\nLDO1:\n      0x20      0x21", Ui.Dialogs.Last().Replace("\r", ""));

                    // The first tile's chip does not answer: the second tile's values still land on its own rows.
                    CyUSB.CyFX2Device.Addresses = new List<int> { 0x4A };
                    fx2.Chip(0x4A)[0x20] = 0x33;
                    main.Tsreadback.PerformClick();
                    Assert.Equal("Readback Failure", main.Tsstatus.Text);
                    // Row 0 shows dashes while row 2 takes 0x33 from the second chip.
                    Assert.Equal(new[] { "--------", "00110011" }, new[] { Bits(0), Bits(2) });
                    // With quick mode off, a second readback is expected to carry the new 0x44
                    // onto row 2 as well.
                    Mfunction.I2CQuickMode = false;
                    fx2.Chip(0x4A)[0x20] = 0x44;
                    main.Tsreadback.PerformClick();
                    Assert.Equal("01000100", Bits(2));
                }
                finally
                {
                    // Quick mode, the FX2 address list, the dongle and the FT232 are restored
                    // whether or not the checks above passed.
                    Mfunction.I2CQuickMode = true;
                    CyUSB.CyFX2Device.Addresses = null;
                    usb.Plug(0);
                    FTDI.Present = true;
                    Mfunction.FT232DEVICE.Connected = Mfunction.FT232DEVICE.FT232H_Init("400 Khz");
                }
            }), die => die.Replace("</devicegroup>", "</devicegroup><devicegroup><I2CAddresses><Item>0x94</Item></I2CAddresses></devicegroup>")
                .Replace("LDO1</tile_name><TileDisplayLevel>0</TileDisplayLevel><groupID>1", "LDO1</tile_name><TileDisplayLevel>0</TileDisplayLevel><groupID>2"));
        }
    }
}
