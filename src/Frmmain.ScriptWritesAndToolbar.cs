using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes only the Mark bits of each register and reads each register first. Every register
        /// looks up its own device group and detects its address again, so one list may span
        /// groups. The first failure returns false at once, and registers already written stay
        /// written. An empty list returns true when an interface is open. With neither interface
        /// available it returns false.
        /// </summary>
        public bool WriteBitID(List<BRegister> register, bool progress = false)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                {
                    var B = Globals.Die.GetDeviceGroupByGroupID(register[loopIndex].GroupID);
                    if (B.I2CAddresses != null)
                    {
                        byte i2cdevice = 0;

                        if (Mfunction.FT232DEVICE.FT232_DetectI2c(ref i2cdevice, B.I2CAddresses.ToArray()))
                        {
                            byte RegVal = 0;
                            if (Mfunction.FT232DEVICE.FT232_ReadSingleByte(i2cdevice, register[loopIndex].Address, ref RegVal))
                            {
                                // Read-modify-write: clear the bits selected by Mark and keep the
                                // rest of the register as read. E.g. reading 0xB6 with Mark 0x0F
                                // gives 0xB0.
                                RegVal = (byte)(RegVal & (int)(register[loopIndex].Mark ^ 255));
                                // & binds tighter than |, so only the Value bits inside Mark are
                                // set. Continuing the example, Value 0x05 gives 0xB0 | 0x05 =
                                // 0xB5. Value bits outside Mark are dropped.
                                RegVal = (byte)(RegVal | register[loopIndex].Mark & register[loopIndex].Value);
                                Mfunction.FT232DEVICE.FT232_WriteByte(i2cdevice, register[loopIndex].Address, (byte)RegVal);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                for (int loopIndex = 0, loopTo1 = register.Count - 1; loopIndex <= loopTo1; loopIndex++)
                {
                    var B = Globals.Die.GetDeviceGroupByGroupID(register[loopIndex].GroupID);
                    if (B.I2CAddresses != null)
                    {
                        // USB detection takes the group's ScanAddress and its candidate list. The
                        // eReadByte and bulk write that follow carry no device address.
                        if (Usbs.Usb.DetectI2C(B.ScanAddress, B.I2CAddresses.ToArray()))
                        {
                            byte _RegVal = 0;
                            if (!Usbs.Usb.eReadByte(register[loopIndex].Address, ref _RegVal))
                            {
                                return false;
                            }

                            // This is the same masked merge as the FT232 path, so bits outside
                            // Mark keep the value just read.
                            _RegVal = (byte)(_RegVal & (int)(register[loopIndex].Mark ^ 255));
                            _RegVal = (byte)(_RegVal | register[loopIndex].Mark & register[loopIndex].Value);
                            // Sends command byte 1, then the register address and the merged
                            // value. A ReadNormal follows each write before the next register.
                            Mfunction.USBDEVICE.WriteToBulk(new byte[] { 1, register[loopIndex].Address, _RegVal });
                            Usbs.Usb.ReadNormal();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes whole bytes: Mark is ignored and nothing is read back first. The FT232 path
        /// detects one device for the whole list. If detection fails, or no interface is available,
        /// nothing is written and the caller is not told.
        /// </summary>
        public void Write(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                byte I2CDEVICE = 0;
                if (Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CDEVICE))
                {
                    for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                        Mfunction.FT232DEVICE.FT232_WriteByte(I2CDEVICE, register[loopIndex].Address, register[loopIndex].Value);
                }
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                for (int loopIndex = 0, loopTo1 = register.Count - 1; loopIndex <= loopTo1; loopIndex++)
                {
                    Mfunction.USBDEVICE.WriteToBulk(new byte[] { 1, register[loopIndex].Address, register[loopIndex].Value });
                    Usbs.Usb.ReadNormal();
                }
            }
            else
            {
            }
        }

        public void WriteDelay(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                var frame = new List<byte>();
                byte I2CDEVICE = 0;
                // An I2C_Address_Sel of 0 selects auto-detect. Any other value is used directly as
                // the device address.
                if (Mfunction.I2C_Address_Sel == 0)
                {
                    Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CDEVICE);
                }
                else
                {
                    I2CDEVICE = Mfunction.I2C_Address_Sel;
                }

                for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                {
                    // The FT232 frame takes four bytes per register: device address, register
                    // address, Value, Mark.
                    frame.Add(I2CDEVICE);
                    frame.Add(register[loopIndex].Address);
                    frame.Add(register[loopIndex].Value);
                    frame.Add(register[loopIndex].Mark);
                }

                Mfunction.FT232DEVICE.FT232_WriteBuffDelay(frame, true);
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                var frame = new List<byte>();
                // ReadNormal is called before the frame is built as well as after it is sent.
                Usbs.Usb.ReadNormal();
                frame.Add((byte)Strings.Asc("-"));
                // The count is cast to byte, so only its low 8 bits are sent. A list of 256
                // registers goes out with a count of 0. The frame is '-', then the count, then 0,
                // then Address, Value and Mark for each register.
                frame.Add((byte)register.Count);
                frame.Add(0);
                for (int loopIndex = 0, loopTo1 = register.Count - 1; loopIndex <= loopTo1; loopIndex++)
                {
                    frame.Add(register[loopIndex].Address);
                    frame.Add(register[loopIndex].Value);
                    frame.Add(register[loopIndex].Mark);
                }

                Mfunction.USBDEVICE.WriteToBulk(frame.ToArray());
                Usbs.Usb.ReadNormal();
            }
            else
            {
            }


        }
        /// <summary>
        /// Uses the same four-byte layout as WriteDelay, but each register carries its own I2CAdr.
        /// No detection happens, and one frame can address several devices. There is only an FT232
        /// path, so without that interface nothing is written.
        /// </summary>
        public void WriteDelayEx(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                var frame = new List<byte>();
                for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                {
                    frame.Add(register[loopIndex].I2CAdr);
                    frame.Add(register[loopIndex].Address);
                    frame.Add(register[loopIndex].Value);
                    frame.Add(register[loopIndex].Mark);
                }

                Mfunction.FT232DEVICE.FT232_WriteBuffDelay(frame, true);
            }
        }

        /// <summary>
        /// Builds the same detected-address frame as WriteDelay but passes false instead of true to
        /// FT232_WriteBuffDelay.
        /// </summary>
        public void WriteDelayus(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                var buffer = new List<byte>();
                byte I2CDEVICE = 0;

                if (Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CDEVICE))
                {
                    for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                    {
                        buffer.Add(I2CDEVICE);
                        buffer.Add(register[loopIndex].Address);
                        buffer.Add(register[loopIndex].Value);
                        buffer.Add(register[loopIndex].Mark);
                    }
                }

                // This runs even when detection failed, in which case the buffer is empty.
                Mfunction.FT232DEVICE.FT232_WriteBuffDelay(buffer, false);
            }
        }
        /// <summary>
        /// Per-register I2CAdr variant of WriteDelayus, available on FT232 only.
        /// </summary>
        public void WriteDelayUsEx(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                var frame = new List<byte>();
                for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                {
                    frame.Add(register[loopIndex].I2CAdr);
                    frame.Add(register[loopIndex].Address);
                    frame.Add(register[loopIndex].Value);
                    frame.Add(register[loopIndex].Mark);
                }

                Mfunction.FT232DEVICE.FT232_WriteBuffDelay(frame, false);
            }
        }
        public void WriteDelayid(List<BRegister> register)
        {
            if (Mfunction.FT232DEVICE.Connected)
            {
                var buffer = new List<byte>();
                if (register.Count > 0)
                {
                    // The address is detected once, from the first register's group. Every
                    // register goes to that one device, so the list must belong to a single group.
                    // An empty list sends nothing.
                    devicegroup B = Globals.Die.GetDeviceGroupByGroupID(register[0].GroupID);
                    if (B.I2CAddresses != null)
                    {
                        byte I2CDEVICE = 0;
                        if (Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CDEVICE, B.I2CAddresses.ToArray()))
                        {
                            for (int loopIndex = 0, loopTo = register.Count - 1; loopIndex <= loopTo; loopIndex++)
                            {
                                buffer.Add(I2CDEVICE);
                                buffer.Add(register[loopIndex].Address);
                                buffer.Add(register[loopIndex].Value);
                                buffer.Add(register[loopIndex].Mark);
                            }

                            Mfunction.FT232DEVICE.FT232_WriteBuffDelay(buffer, true);
                        }
                    }
                }
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                var frame = new List<byte>();
                if (register.Count > 0)
                {
                    devicegroup B = Globals.Die.GetDeviceGroupByGroupID(register[0].GroupID);
                    if (B.I2CAddresses != null)
                    {
                        if (Usbs.Usb.DetectI2C(B.ScanAddress, B.I2CAddresses.ToArray()))
                        {
                            Usbs.Usb.ReadNormal();
                            frame.Add((byte)Strings.Asc("-"));
                            frame.Add((byte)register.Count);
                            frame.Add(0);
                            for (int loopIndex = 0, loopTo1 = register.Count - 1; loopIndex <= loopTo1; loopIndex++)
                            {
                                frame.Add(register[loopIndex].Address);
                                frame.Add(register[loopIndex].Value);
                                frame.Add(register[loopIndex].Mark);
                            }

                            Mfunction.USBDEVICE.WriteToBulk(frame.ToArray());
                            Usbs.Usb.ReadNormal();
                        }
                    }
                }
            }
            else
            {
            }
        }

        private void TsToFactory_Click(object sender, EventArgs e)
        {
            Globals.AccessControl.ToFactory();
        }

        public string GetPass()
        {
            // Builds a six-digit code from the current local date. Each digit is the day, the
            // month or the year plus a fixed offset, taken mod 10. Day 14 gives 5 and 3, month 3
            // gives 2 and 1, and a year ending in 4 gives 9 and 7, so those parts give "529317".
            // Only the last digit of the year counts, so a given day and month give the same code
            // every ten years.
            var GetPass = Conversions.ToString((DateAndTime.Now.Day + 1) % 10) + Conversions.ToString((DateAndTime.Now.Month + 9) % 10) + Conversions.ToString((DateAndTime.Now.Year + 5) % 10) + Conversions.ToString((DateAndTime.Now.Day + 9) % 10) + Conversions.ToString((DateAndTime.Now.Month + 8) % 10) + Conversions.ToString((DateAndTime.Now.Year + 3) % 10);
            return GetPass;
        }

        private void setGUIdisplay(byte globalDisplay)
        {
            // & evaluates both sides. The tab is stretched to the form width in every case except
            // Instrument 1 with GraphSignal 1.
            if (Globals.Instrument == 1 & Globals.GraphSignal == 1)
            {
            }
            else
            {
                Tabmain.Anchor = Tabmain.Anchor | AnchorStyles.Right;
                Tabmain.Width = Width - 3;
            }

            ToolStrip2.Enabled = false;
            // A value of 0 shows the full set of menus, tabs and access controls, and 1 hides them
            // for the restricted view. Other values leave them as they are, but ToolStrip2 is
            // disabled in every case.
            switch (globalDisplay)
            {
                case 0:
                    {
                        PictureBox3.Visible = false;
                        Label2.Visible = false;
                        TsSettingROM.Visible = true;
                        TsBitmap.Visible = true;
                        FileToolStripMenuItem.Visible = true;
                        WriteToolStripMenuItem.Visible = true;
                        HelpToolStripMenuItem.Visible = true;
                        tsDownload.Visible = true;
                        // TabPages.Insert needs an index no larger than the current count.
                        // TabPage3 must go in before TabPage4, and Tabmain and SIO need at least 3
                        // and 2 pages beforehand.
                        Tabmain.TabPages.Insert(3, TabPage3);
                        Tabmain.TabPages.Insert(4, TabPage4);
                        SIO.TabPages.Insert(2, TabPage7);
                        SIO.TabPages.Insert(3, TabPage8);
                        Tspic.Enabled = true;
                        var withBlock = Globals.AccessControl;
                        withBlock.chkUseScript.Visible = true;
                        withBlock.btnResetLevel.Visible = true;
                        withBlock.BtnToFactory.Visible = true;
                        withBlock.txtlevel.Visible = true;
                        withBlock.Label14.Visible = true;
                        withBlock.BtnNextLevel.Visible = true;
                        withBlock.BtscanDeviceall.Visible = true;
                        withBlock.Tbresult.Visible = true;
                        break;
                    }
                case 1:
                    {
                        switch (Globals.Instrument)
                        {
                            case 0:
                                {
                                    Tspower.Visible = false;
                                    Tsprogram.Visible = false;
                                    Tsupdategraph.Visible = false;
                                    tsbtnGraphtoPDF.Visible = false;
                                    break;
                                }

                            case 1:
                                {
                                    if (Globals.GraphSignal == 0)
                                    {
                                        Tsupdategraph.Visible = false;
                                        tsbtnGraphtoPDF.Visible = false;
                                    }

                                    break;
                                }
                        }

                        TsSettingROM.Visible = false;
                        TsBitmap.Visible = false;
                        FileToolStripMenuItem.Visible = false;
                        WriteToolStripMenuItem.Visible = false;
                        HelpToolStripMenuItem.Visible = false;
                        tsDownload.Visible = false;
                        Tabmain.TabPages.Remove(TabPage3);
                        Tabmain.TabPages.Remove(TabPage4);
                        Tabmain.TabPages.Remove(TabPage9);
                        SIO.TabPages.Remove(TabPage7);
                        SIO.TabPages.Remove(TabPage8);
                        var withBlock1 = Globals.AccessControl;
                        withBlock1.chkUseScript.Visible = false;
                        withBlock1.btnResetLevel.Visible = false;
                        withBlock1.BtnToFactory.Visible = false;
                        withBlock1.txtlevel.Visible = false;
                        withBlock1.Label14.Visible = false;
                        withBlock1.BtnNextLevel.Visible = false;
                        // BtscanDeviceall and Tbresult stay visible in both modes.
                        withBlock1.BtscanDeviceall.Visible = true;
                        withBlock1.Tbresult.Visible = true;
                        if (Globals.Instrument == 0)
                        {
                            ToolStripStatusLabel1.Visible = false;
                        }

                        break;
                    }
            }
        }

        private void Button1_Click_1(object sender, EventArgs e)
        {
            var frm = new ACT27110_Chg();
            frm.ShowDialog();
            frm.Close();
        }

        private void Button2_Click_1(object sender, EventArgs e)
        {
            AA83_Confirm();
        }

        public void SetTabConfig()
        {
            int cnt = 0;
            TabPage9.Controls.Clear();
            // Rebuilds the tab from scratch. cnt counts rows, and each row sits 30 px below the
            // previous one, starting at y = 3. E.g. the fifth row (cnt 4) lands at y = 123.
            for (int i = 0, loopTo = Globals.TileBuf.Item.Count - 1; i <= loopTo; i++)
            {
                if (Globals.TileBuf.Item[i].Summary.ComboOptions != null)
                {
                    foreach (var opt in Globals.TileBuf.Item[i].Summary.ComboOptions)
                    {
                        for (int itemIndex = 0, loopTo2 = opt.items.Count - 1; itemIndex <= loopTo2; itemIndex++)
                        {
                            // Items with DisplayLevel 1 appear only while unlocked. The break
                            // emits the option's heading once, on its first visible item, so an
                            // option with no visible items gets no heading.
                            if (Globals.glb_stt_unlock | opt.items[itemIndex].DisplayLevel != 1)
                            {
                                var labelname = new Label();
                                labelname.Size = new Size(200, 24);
                                labelname.Text = opt.name;
                                labelname.Font = new Font("arial", 10f, FontStyle.Bold);
                                TabPage9.Controls.Add(labelname);
                                labelname.Location = new Point(2, 3 + cnt * 30);
                                cnt += 1;
                                break;
                            }
                        }

                        for (int itemIndex = 0, loopTo3 = opt.items.Count - 1; itemIndex <= loopTo3; itemIndex++)
                        {
                            if (Globals.glb_stt_unlock | opt.items[itemIndex].DisplayLevel != 1)
                            {
                                // The existing option controls are moved onto this tab, and their
                                // entry button is hidden.
                                TabPage9.Controls.Add(opt.items[itemIndex].ucOptionCtr);
                                opt.items[itemIndex].ucOptionCtr.btnUcOptionEntry.Visible = false;
                                opt.items[itemIndex].ucOptionCtr.Location = new Point(0, 3 + cnt * 30);
                                cnt += 1;
                                // Shows the sub-options of the value currently selected in the
                                // combo. SelectedIndex must be a valid index into values.items; -1
                                // throws.
                                foreach (var subopt in opt.items[itemIndex].values.items[opt.items[itemIndex].ucOptionCtr.cbxValues.SelectedIndex].subOptions.items)
                                {
                                    if (~Strings.InStr(subopt.Name, ".") != 0)
                                    {
                                        TabPage9.Controls.Add(subopt.ucOptionCtr);
                                        subopt.ucOptionCtr.btnUcOptionEntry.Visible = false;
                                        subopt.ucOptionCtr.Location = new Point(0, 3 + cnt * 30);
                                        cnt += 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void TimerBlinkLed_Tick(object sender, EventArgs e)
        {
            // Each tick inverts the program LED, so one blink period spans two timer intervals.
            if (Mfunction.FT232DEVICE.GetStatusLed_Program())
            {
                Mfunction.FT232DEVICE.EnableLed_Program(false);
            }
            else
            {
                Mfunction.FT232DEVICE.EnableLed_Program(true);
            }
        }

        private void Tsprogram_Click(object sender, EventArgs e)
        {
            string OldAddrSetting = Mfunction.I2C_Addresses_Sel_Setting;
            // AutoScan is forced for the program run, and the previous setting is put back at the
            // end.
            Mfunction.I2C_Addresses_Sel_Setting = "AutoScan";
            if (!Mfunction.USBDEVICE.Connected & !Mfunction.FT232DEVICE.Connected)
            {
                Tsstatus.Text = "No USB Dongle connected";
                return;
            }

            var ef = new ExecProgram();
            if (ef.LoadFile(Globals.CipsScriptDir + Globals.Die.name + @"_Program.xml") == false)
            {
                Interaction.MsgBox(Globals.CipsScriptDir + Globals.Die.name + @"_Program.xml" + "\r\nThe specified path does not exist.");
                return;
            }

            try
            {
                if (Mfunction.FT232DEVICE.Connected)
                {
                    // The _Dongle type is refused here. USB dongles skip this check.
                    if (Mfunction.DongleDetect == Mfunction.DongleType._Dongle)
                    {
                        MessageBox.Show("The plugged dongle does not compatible with this GUI", "Dongle Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    TimerBlinkLed.Enabled = true;
                }

                ef.FactoryExec();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // The blink timer is stopped first and the LED then forced off, so it does not stay in
            // whatever state the last tick left.
            if (Mfunction.FT232DEVICE.Connected)
            {
                TimerBlinkLed.Enabled = false;
                Mfunction.FT232DEVICE.EnableLed_Program(false);
            }

            // The power-off script runs after the program script even if that script threw,
            // because the exception is caught above.
            ef.LoadFile(Globals.CipsScriptDir + "CipsPowerOff.xml");
            ef.FactoryExec();
            SetPowerButtonOff();
            Tspower.Checked = false;
            Mfunction.I2C_Addresses_Sel_Setting = OldAddrSetting;
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            Globals.temp.lstBranch.Clear();
            Globals.temp.Build_Branches();
        }

        private void Tsupdategraph_Click(object sender, EventArgs e)
        {
            var frm = frmPlotGraph.GetInstance();
            // The graph view is a single control that is added only once; later clicks reuse the
            // same form.
            if (frm.Controls.Count == 0)
            {
                frm.Controls.Add(SequenceGraphView.GetInstance().GetControl());
            }

            if (frm.Visible)
            {
                frm.Activate();
            }
            else
            {
                frm.Show();
            }

            // The form is shown before this check, so a false result leaves the previous graph on
            // screen without rebuilding it.
            if (!frmDefaultSetting())
            {
                return;
            }

            Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
            Globals.temp.Clear();
            Globals.temp.Build_Branches();
            SequenceGraphView.GetInstance().Refresh(Globals.temp);
        }

        private void Tspower_Click(object sender, EventArgs e)
        {
            if (!Mfunction.USBDEVICE.Connected & !Mfunction.FT232DEVICE.Connected)
            {
                Tsstatus.ForeColor = Color.Red;
                Tsstatus.Text = "No USB Dongle connected";
                return;
            }

            if (Mfunction.FT232DEVICE.Connected)
            {
                if (Mfunction.DongleDetect == Mfunction.DongleType._Dongle)
                {
                    MessageBox.Show("The plugged dongle does not compatible with this GUI", "Dongle Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            var ef = new ExecProgram();
            if (LstDie.SelectedItem.ToString() != "ACT85220")
            {
                var frm = new frmCipsVinSetting();
                frm.cbxCipsPowerOn.Items.AddRange(Globals.CipsPoweron.ToArray());
                frm.setSelectedItem(Globals.ACStorage.CipsPoweronScript);
                frm.ShowDialog();
                // CipsVinSettingOK is set outside this method. It is cleared after use so that the
                // next click needs a fresh confirmation from the dialog.
                if (!Globals.CipsVinSettingOK)
                {
                    return;
                }

                Globals.CipsVinSettingOK = false;
                // "OFF" selects the power-off script. Any other choice names the file
                // CipsPowerOn_<choice>.xml.
                if (Globals.ACStorage.CipsPoweronScript == "OFF")
                {
                    Tspower.Checked = false;
                    ef.LoadFile(Globals.CipsScriptDir + "CipsPowerOff.xml");
                    try
                    {
                        ef.FactoryExec();
                        Tsstatus.ForeColor = Color.Blue;
                        Tsstatus.Text = "Power OFF";
                        Tspower.Text = "Power ON";
                        Tspower.Image = ImagePower.Images["poweroff"];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    Tspower.Checked = true;
                    ef.LoadFile(Globals.CipsScriptDir + "CipsPowerOn_" + Globals.ACStorage.CipsPoweronScript + ".xml");
                    try
                    {
                        ef.FactoryExec();
                        Tsstatus.ForeColor = Color.Blue;
                        Tsstatus.Text = "Power ON";
                        Tspower.Text = "Power OFF";
                        Tspower.Image = ImagePower.Images["poweron"];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            else
            {
                // For ACT85220 the button toggles: Checked holds the current state and is flipped
                // after the script runs, even if the script threw.
                if (Tspower.Checked)
                {
                    ef.LoadFile(Globals.CipsScriptDir + "CipsPowerOff.xml");
                    try
                    {
                        ef.FactoryExec();
                        Tsstatus.ForeColor = Color.Blue;
                        Tsstatus.Text = "CIPS OFF";
                        Tspower.Text = "CIPS ON";
                        Tspower.Image = ImagePower.Images["poweroff"];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    // The first entry in CipsPoweron selects the power-on script.
                    if (Globals.CipsPoweron.Count > 0)
                    {
                        ef.LoadFile(Globals.CipsScriptDir + "CipsPowerOn_" + Globals.CipsPoweron[0] + ".xml");
                    }

                    try
                    {
                        ef.FactoryExec();
                        Tsstatus.ForeColor = Color.Blue;
                        Tsstatus.Text = "CIPS ON";
                        Tspower.Text = "CIPS OFF";
                        Tspower.Image = ImagePower.Images["poweron"];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }

                Tspower.Checked = !Tspower.Checked;
            }
        }

        private void SetPowerButtonOff()
        {
            // Resets the button only for Instrument 1. The label text depends on the selected die,
            // matching Tspower_Click.
            if (Globals.Instrument == 1)
            {
                if (LstDie.SelectedItem.ToString() == "ACT85220")
                {
                    Tspower.Text = "CIPS ON";
                    Tsstatus.Text = "CIPS OFF";
                }
                else
                {
                    Tspower.Text = "Power on";
                    Tsstatus.Text = "Power OFF";
                }

                Tspower.Image = ImagePower.Images["poweroff"];
                Tspower.Checked = false;
            }
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            var frm = new FrmSetting();
            frm.ShowDialog();
        }

        private void tsbtnGraphtoPDF_Click(object sender, EventArgs e)
        {
            SequenceGraphView.GetInstance().Print();
        }

        private void ToolStripButton2_Click_1(object sender, EventArgs e)
        {
            if (!Mfunction.USBDEVICE.Connected & !Mfunction.FT232DEVICE.Connected)
            {
                Tsstatus.Text = "No USB Dongle connected";
            }
            else
            {
                Confirm(true);
            }
        }

        private void Tabmain_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // & evaluates both sides. Once CtrByteChange is set, the combos are refreshed on
            // entering any tab except 2.
            if (Tabmain.SelectedIndex != 2 & Globals.CtrByteChange)
                Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
            if (Tabmain.SelectedIndex == 0)
            {
                // The panel is hidden while its contents are rebuilt, so the rebuild is not drawn
                // piece by piece.
                Panel3.Visible = false;
                SetTabConfiguration();
                Panel3.Visible = true;
            }
            else if (Tabmain.SelectedIndex == 1)
            {
                SIO.Visible = false;
                Panel settingPanel;
                if (Globals.GraphSignal == 0)
                {
                    // The call receives a ref to the local variable, so if the callee reassigns
                    // it, the change is not written back to Globals.pansetting.
                    settingPanel = Globals.pansetting;
                    Globals.setSettings_2Col(ref Globals.TileCurrent.Summary.ComboSetting, ref Globals.TileCurrent.Summary.ComboOptions, ref settingPanel);
                }
                else
                {
                    settingPanel = Globals.pansetting;
                    Globals.setSettings_1Col(ref Globals.TileCurrent.Summary.ComboSetting, ref Globals.TileCurrent.Summary.ComboOptions, ref settingPanel);
                }

                SIO.Visible = true;
            }
            else if (Tabmain.SelectedIndex == 3)
            {
                SetBusedge();
            }
        }

        private void btnCharger_Click(object sender, EventArgs e)
        {
            var frm = new ACT27110_Chg();
            frm.ShowDialog();
            frm.Close();
        }

        private void Tspic_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (Globals.glb_stt_unlock)
                {
                    if (Mfunction.FT232DEVICE.Connected)
                    {
                        DialogResult conf;
                        conf = MessageBox.Show("Disconnect FT232 Dongle?", "FT232", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (conf == DialogResult.Yes)
                        {
                            // The LED is switched off while the port is still open. The port is
                            // then closed and Connected is cleared by hand.
                            Mfunction.FT232DEVICE.EnableLed_Init(false);
                            Mfunction.FT232DEVICE.FT232_Close();
                            Mfunction.FT232DEVICE.Connected = false;
                            USB_ChangeStatus(false);
                            TimerInitFT232.Enabled = false;
                        }
                    }
                    else if (Mfunction.FT232DEVICE.FT232H_InitNotResetPin("400 Khz"))
                    {
                        Mfunction.FT232DEVICE.Connected = true;
                    }
                }
            }
        }

        private void btnMaxWindows_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // WorkingArea excludes the taskbar, so the maximized form stays on its current
                // screen without covering the taskbar.
                MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
                Location = new Point(0, 0);
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                CenterToScreen();
            }

            // The bus edge layout is recomputed after either size change.
            SetBusedge();

            Refresh();
        }

        private void tsbtnCipsConfig_Click(object sender, EventArgs e)
        {
            var frm = new FrmI2CSetting();
            frm.ShowDialog();
        }

        private void ACT43850_WritebitLoadNewV50()
        {
            if ((LstDie.SelectedItem.ToString() ?? "") == "ACT43850")
            {
                // Pulses bit 0 of register 3: set it, hold for 10 ms, then clear it. This happens
                // only for ACT43850.
                byte addr = 3;
                byte mask = 1;
                List<BRegister> reg;
                reg = new List<BRegister>();
                var tmpC = new BRegister(0, 0, 0);
                tmpC.Address = addr;
                tmpC.Mark = mask;
                tmpC.Value = 1;
                reg.Add(tmpC);
                WriteMark(reg);
                Thread.Sleep(10);
                // A fresh list and register are used for the clearing write.
                reg = new List<BRegister>();
                tmpC = new BRegister(0, 0, 0);
                tmpC.Address = addr;
                tmpC.Mark = mask;
                tmpC.Value = 0;
                reg.Add(tmpC);
                WriteMark(reg);
            }
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base disposal run even if disposing components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
