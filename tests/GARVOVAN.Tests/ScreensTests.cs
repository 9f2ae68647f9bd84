/*
 * Tests the About unlock, the dongle tool, the ACT27110 charger dialog, the user guide lookup and
 * closing, all through controls of the main form returned by Ui.Program inside Ui.Run. Each modal
 * dialog is handled by a lambda placed in Ui.Actions before the click that opens it; the lambda
 * gets the form, casts it to the expected dialog type and does its clicks. Tests that change
 * shared state (Globals flags, the selected die, the dongle, files under Temp, the script folder)
 * put it back in a finally block, so later tests see the starting state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// About and its unlock, the Dongle II tool, the ACT27110 charge controller, the user guide,
    /// closing and the window buttons, through the main window of the program.
    /// </summary>
    public class ScreensTests
    {
        /// <summary>
        /// Queues a handler that fills the About box code field and presses OK. It must be queued
        /// before TsAbout is clicked, because the handler is taken from Ui.Actions when that dialog
        /// appears.
        /// </summary>
        static void TypeCode(string code)
        {
            Ui.Actions.Enqueue(f =>
            {
                var about = (Frmabout)f;
                about.TxtCode.Text = code;
                about.OKButton.PerformClick();
            });
        }

        [Fact]
        public void J30_TodaysCodeInTheAboutBoxUnlocksTheProgram()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                // The finally block relocks even when an assertion fails, so the unlocked menus
                // and tab do not carry into other tests.
                try
                {
                    TypeCode(main.GetPass());
                    main.TsAbout.PerformClick();
                    // A correct code sets the global unlock flag and reveals the File menu, the
                    // third tab page and ToolStrip2.
                    Assert.True(Globals.glb_stt_unlock);
                    Assert.True(main.FileToolStripMenuItem.Available);
                    Assert.Contains(main.TabPage3, main.Tabmain.TabPages.Cast<TabPage>());
                    Assert.True(main.ToolStrip2.Enabled);
                }
                finally
                {
                    Ui.Lock(main);
                }
            });
        }

        [Fact]
        public void J30_AWrongOrEmptyCodeOrAnUnlockedProgramChangesNothing()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                string pass = main.GetPass();
                // Makes a wrong code by changing only the first digit: if it is 4 the result
                // starts with 5, and 9 wraps to 0 through the modulo 10, so the code is always
                // different but the same length.
                TypeCode((char)('0' + (pass[0] - '0' + 1) % 10) + pass.Substring(1));
                main.TsAbout.PerformClick();
                TypeCode("");
                main.TsAbout.PerformClick();
                // Display level 1 with the flag false is the locked state, unchanged after both
                // failed attempts.
                Assert.Equal(1, Globals.glbDisplayLevel);
                Assert.False(Globals.glb_stt_unlock);
                Assert.False(main.FileToolStripMenuItem.Available);
                // While already unlocked, entering the right code again must not add the third tab
                // page a second time.
                Ui.Unlocked(() =>
                {
                    int tabs = main.Tabmain.TabCount;
                    TypeCode(pass);
                    main.TsAbout.PerformClick();
                    Assert.Equal(tabs, main.Tabmain.TabCount);
                });
            });
        }

        [Fact]
        public void J28_DongleIIOpensForAVersion3DongleAndActsOnIt()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                CyUSB.USBDeviceList usb = Mfunction.USBDEVICE.usbDevices;
                try
                {
                    // Simulates plugging in a dongle; the dialog then reports "Version 3". Plug(0)
                    // in the finally block removes it again.
                    usb.Plug(3);
                    Assert.True(main.MnuDongleII.Enabled);
                    string version = null, pins = null, tm = null;
                    bool id2 = false, erase = false;
                    double vdd = 0;
                    // The handler only copies values out into locals, because the asserts run
                    // after the modal tool closes and PerformClick returns.
                    Ui.Actions.Enqueue(f =>
                    {
                        var tool = (Frmdongle)f;
                        version = tool.LbVersion.Text;
                        tool.ChkID2.Checked = true;
                        id2 = tool.ChkID2.Checked;
                        tool.NudFE.Value = 12;
                        tool.BtnFE.PerformClick();
                        erase = tool.ChkErase.Checked;
                        pins = tool.LbPins.Text;
                        // Typed beyond what the dongle takes: the boxes hold its bounds.
                        tool.NudVDD.Text = "5";
                        tool.BtnVDD.PerformClick();
                        vdd = (double)tool.NudVDD.Value;
                        tool.NudTM.Text = "7";
                        tool.BtnTM.PerformClick();
                        tm = tool.LbPins.Text;
                        tool.Close();
                    });
                    main.MnuDongleII.PerformClick();
                    Assert.Equal("Version 3", version);
                    Assert.True(id2);
                    // Ticking ChkID2 must reach the dongle itself, read back as ID 2 being 1.
                    Assert.Equal(1, Usbs.Usb.ReadID(2));
                    Assert.True(erase);
                    Assert.StartsWith("FE pin: 12 V", pins);
                    // Typed 5 V is held to 3.7, and that clamped value is also what the dongle's
                    // VDD shows.
                    Assert.Equal(3.7, vdd);
                    Assert.Equal(vdd, Usbs.Usb.VDD);
                    Assert.EndsWith("TM pin: 0 V", tm);
                }
                finally
                {
                    usb.Plug(0);
                }
            });
        }

        [Fact]
        public void J27_TheChargeControllerOfACT27110ReadsAndWritesTheChargerFields()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                try
                {
                    // Selecting ACT27110 loads that die and shows the charger button, which DEMO1
                    // does not have; the finally block switches back to DEMO1.
                    main.LstDie.SelectedItem = "ACT27110";
                    Assert.True(main.btnCharger.Available);
                    // CHG_EN 1, ICHG 1, VCHG 1, ILIM 2; connections 0; ADC channel 2.
                    Mfunction.FT232DEVICE.FT232_WriteByte(0x8C, 0x00, 0x4B);
                    Mfunction.FT232DEVICE.FT232_WriteByte(0x8C, 0x01, 0x00);
                    Mfunction.FT232DEVICE.FT232_WriteByte(0x8E, 0x10, 0x02);
                    string[] read = null;
                    string status = null;
                    Ui.Actions.Enqueue(f =>
                    {
                        var chg = (ACT27110_Chg)f;
                        chg.BtnRead.PerformClick();
                        // Reads the text of the five field boxes and the charger ON box after
                        // BtnRead, in the same order as the expected array.
                        read = new[] { chg.UcChgEnable, chg.UcChgCurrent, chg.UcChgVoltage, chg.UcInputLimit, chg.UcADC }.Select(u => u.MyComboBox1.Text).Concat(new[] { chg.SelCharger.CbbON.Text }).ToArray();
                        chg.UcChgVoltage.MyComboBox1.SelectedIndex = 3;
                        chg.SelCharger.CbbOK.SelectedIndex = 2;
                        chg.BtnWrite.PerformClick();
                        status = chg.LbStatus.Text;
                        chg.Close();
                    });
                    main.btnCharger.PerformClick();
                    Assert.Equal(new[] { "Enable", "1.0 A", "4.20 V", "1.5 A", "IBAT", "ON: Always" }, read);
                    Assert.Equal("Write Success", status);
                    byte value = 0;
                    Assert.True(Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x8C, 0x00, ref value));
                    // 0x4B becomes 0x5B, so only bit 4 (0x10) changes when the voltage box moves
                    // from the read value to index 3.
                    Assert.Equal(0x5B, value);
                    Assert.True(Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x8C, 0x01, ref value));
                    // Register 0x01 was written as 0x00; choosing index 2 in the OK box makes it
                    // 0x20.
                    Assert.Equal(0x20, value);
                }
                finally
                {
                    main.LstDie.SelectedItem = "DEMO1";
                }
            });
        }

        [Fact]
        public void J31_HelpLooksForTheUserGuideBesideTheProgram()
        {
            // The guide is looked for in Application.StartupPath, so the test creates and deletes
            // a file there.
            string guide = Path.Combine(Application.StartupPath, "UserGuide.pdf");
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                // With no guide present, FilterFile gives an empty string and clicking the guide
                // button must still not throw.
                Assert.Equal("", main.FilterFile("UserGuide", ".pdf"));
                main.Tsuserguide.PerformClick();
                // A file holding only a PDF header is enough for FilterFile to find it by name and
                // extension.
                File.WriteAllText(guide, "%PDF-1.4");
                try
                {
                    Assert.EndsWith("UserGuide.pdf", main.FilterFile("UserGuide", ".pdf"));
                    main.Tsuserguide.PerformClick();
                }
                finally
                {
                    File.Delete(guide);
                }
            });
        }

        [Fact]
        public void J32_ClosingSavesTheStoresAndPowersOffAndTheWindowButtonsWork()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                main.Tabmain.SelectedIndex = 1;
                main.SIO.SelectedIndex = 1;
                main.LstTile.SelectedIndex = 1;
                string temp = Path.Combine(Application.StartupPath, "Temp");
                // Deleting the access-control store first means the later File.Exists check can
                // only pass if closing wrote it.
                File.Delete(Path.Combine(temp, "AccessControl_DEMO1.xml"));
                CtrByte ctrl = Globals.TileCurrent.Summary.CtrBytes[0];
                // Bt3 toggles bit 3 of the register, so the expected stored value is the current
                // one XOR 0x08. For example, 0x10 becomes 0x18.
                byte value = (byte)(ctrl.value ^ 0x08);
                ctrl.Bt3.PerformClick();
                // Powered on in CIPS mode: closing runs the power-off script (here it drops ACBUS5).
                string scripts = Globals.CipsScriptDir;
                // The script folder path is given a trailing backslash and is restored in the
                // finally block.
                Globals.CipsScriptDir = temp + "\\";
                File.WriteAllText(Path.Combine(temp, "CipsPowerOff.xml"), "<ScriptToFactory><Factory><ExecItem><Name>ac5</Name><Value>0</Value></ExecItem></Factory></ScriptToFactory>");
                // Driving ACBUS5 high first lets the get_ACBUS check show that the power-off
                // script ran during FormClose.
                Mfunction.FT232DEVICE.set_ACBUS(5, true);
                main.Tspower.Checked = true;
                try
                {
                    main.FormClose();
                    Assert.Contains("<address>20</address><value>" + Mfunction.Hexval(value) + "</value>", File.ReadAllText(Path.Combine(temp, "ProductStorage_DEMO1.xml")));
                    Assert.True(File.Exists(Path.Combine(temp, "AccessControl_DEMO1.xml")));
                    Assert.False(Mfunction.FT232DEVICE.get_ACBUS(5));
                }
                finally
                {
                    main.Tspower.Checked = false;
                    Globals.CipsScriptDir = scripts;
                    // A second Bt3 click toggles bit 3 back to its value before the test.
                    ctrl.Bt3.PerformClick();
                }
                // Without a window manager (Xvfb) the window keeps its state; the buttons must not fail.
                main.BtnMin.PerformClick();
                main.btnMaxWindows.PerformClick();
                // Clicked twice so both directions of the maximise toggle run.
                main.btnMaxWindows.PerformClick();
            });
        }
    }
}
