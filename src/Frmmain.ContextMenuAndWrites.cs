/*
 * Backs the main form's byte context menu, its borderless window handling and its device write
 * routines. Settings come from Config.xml in the script folder, and power-on script names are
 * taken from that folder's file names. Right_Click stores the clicked byte index and position in
 * form fields. The write, read-back and mask handlers then read that index to pick one CtrByte of
 * the current tile, or call the whole-tile routines when the index is negative. Every write path
 * tries the FT232 adapter first when it reports connected, then the USB device, and shows the
 * result in the status label. The multi-register writes hold the shared Usbs.I2CRunning flag while
 * they run, so a second call returns at once.
 */
using System;

namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns 1 only when the first Config element in the script folder's Config.xml has a
        /// Guitype of exactly "CIPS". "PMU", any other text, a missing Guitype, a missing file or
        /// XML that fails to parse all give 0.
        /// </summary>
        public int GetInstrumentSetting()
        {
            if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(Globals.CipsScriptDir + @"\Config.xml"))
            {
                var stringText = moduns.GetFileContent(Globals.CipsScriptDir + @"\Config.xml");
                var xmlDoc = new System.Xml.XmlDocument();
                // Clearing the resolver stops the parser from fetching external DTDs or entities
                // that the file refers to.
                xmlDoc.XmlResolver = null;
                try
                {
                    // A parse error is swallowed and leaves the document empty, so no Config
                    // elements are found and the method falls through to 0.
                    xmlDoc.LoadXml(stringText);
                }
                catch (Exception e)
                {
                }

                var nodeList = xmlDoc.GetElementsByTagName("Config");
                if (nodeList is not null)
                {
                    // Only the first Config element is examined. Every branch inside returns, and
                    // the break ends the loop when that element has no Guitype child.
                    foreach (System.Xml.XmlNode n in nodeList)
                    {
                        var xnode = n.SelectSingleNode("./Guitype");
                        if (xnode is not null)
                        {
                            var Text = xnode.InnerText;
                            switch (Text ?? "")
                            {
                                case "PMU":
                                    {
                                        return 0;
                                    }
                                case "CIPS":
                                    {
                                        return 1;
                                    }

                                default:
                                    {
                                        return 0;
                                    }
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                return 0;
            }
            // Un tinh duoc gi ca.
            return 0;
        }
        /// <summary>
        /// Returns 1 when the first Config element's Graph text is anything other than "0",
        /// including an empty string or padded text such as " 0". It returns 0 for "0", a missing
        /// Graph node or XML that fails to parse. Unlike GetInstrumentSetting, it does not check
        /// that the file exists first.
        /// </summary>
        public int GetGraphSignalStatus()
        {
            var stringText = moduns.GetFileContent(Globals.CipsScriptDir + @"\Config.xml");
            var xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(stringText);
            }
            catch (Exception e)
            {
            }

            var nodeList = xmlDoc.GetElementsByTagName("Config");
            if (nodeList is not null)
            {
                foreach (System.Xml.XmlNode n in nodeList)
                {
                    var xnode = n.SelectSingleNode("./Graph");
                    if (xnode is not null)
                    {
                        var Text = xnode.InnerText;
                        if (Text != "0")
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    break;
                }
            }
            return 0;
        }


        /// <summary>
        /// Builds the list of power-on script suffixes. For example, CipsPowerOn_A.xml in the
        /// script folder yields "A". Only files whose extension is exactly ".xml" are considered,
        /// since the comparison is case-sensitive, and files without the marker are skipped.
        /// </summary>
        public System.Collections.Generic.List<string> GetListCipsPowerOn()
        {
            var lst = new System.Collections.Generic.List<string>();
            var files = System.IO.Directory.GetFiles(Globals.CipsScriptDir);
            foreach (var file in files)
            {
                var s = file;
                if ((System.IO.Path.GetExtension(s) ?? "") == ".xml")
                {
                    s = System.IO.Path.GetFileNameWithoutExtension(s);
                    var isOk = CutCipsScriptName(ref s);
                    if (isOk)
                    {
                        lst.Add(s);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Truncates s in place at its last underscore. "ACT_85_A" becomes "ACT_85", a leading "_X"
        /// becomes "", and a name without "_" stays unchanged. Positions are 1-based, as VB Mid
        /// uses them.
        /// </summary>
        public void CutDieName(ref string s)
        {
            int length = Microsoft.VisualBasic.Strings.Len(s);
            for (int i = length, loopTo = 1, step = -1; i >= loopTo; i += step)
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Mid(s, i, 1), "_", false) == 0)
                {
                    if (i > 1)
                    {
                        s = Microsoft.VisualBasic.Strings.Mid(s, 1, i - 1);
                    }
                    else
                    {
                        s = "";
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// Succeeds when the lowercased name contains "cipspoweron" and has an underscore. It then
        /// replaces s with the text after the first underscore in the whole name, keeping its
        /// original case.
        /// </summary>
        public bool CutCipsScriptName(ref string s)
        {
            int pos = -1;
            var temp = Mfunction.trimall(s);
            temp = Microsoft.VisualBasic.Strings.LCase(s);
            pos = Microsoft.VisualBasic.Strings.InStr(temp, "cipspoweron", Microsoft.VisualBasic.CompareMethod.Binary);
            if (pos > 0)
            {
                // This finds the first underscore anywhere in the name, not the first one after
                // the marker. "Old_CipsPowerOn_A" therefore becomes "CipsPowerOn_A", and
                // "CipsPowerOn_" becomes an empty string that still counts as success.
                pos = Microsoft.VisualBasic.Strings.InStr(temp, "_", Microsoft.VisualBasic.CompareMethod.Binary);
                if (pos > 0)
                {
                    s = Microsoft.VisualBasic.Strings.Mid(s, pos + 1);
                    return true;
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

        public void UnSelectMenu()
        {
            MnuOption.Hide();
        }
        private void DatagridTileCurrent_LostFocus(object sender, EventArgs e)
        {
            UnSelectMenu();
        }
        /// <summary>
        /// Records the clicked byte index and coordinates in the byteIndex, Xc and Yc fields, which
        /// the menu item handlers read later. It does nothing when no tile is current, and it
        /// swallows any exception.
        /// </summary>
        public void Right_Click(int index, int x, int y)
        {
            try
            {
                byteIndex = index;
                Xc = x;
                Yc = y;
                if (Globals.TileCurrent is not null)
                {
                    // Tat hien Item View Codding Template
                    MnuViewCodingTemplateItem.Visible = false;
                    TsMaskType.Visible = true;
                    if (index >= 0)
                    {
                        // For a byte control, x and y are taken relative to that control. A
                        // negative index instead shows the menu at the screen cursor.
                        MnuOption.Show(Globals.TileCurrent.Summary.CtrBytes[index], new System.Drawing.Point(x, y));
                    }
                    else
                    {
                        MnuOption.Show(System.Windows.Forms.Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// With a byte selected, writes that one CtrByte's value to its address and device group. A
        /// negative byteIndex hands off to WriteCurrentMain for the whole tile. The menu is hidden
        /// afterwards, even after a swallowed exception.
        /// </summary>
        private void WriteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (byteIndex >= 0)
                {
                    if (Globals.TileCurrent is not null)
                    {
                        CtrByte CtByte = Globals.TileCurrent.Summary.CtrBytes[byteIndex];
                        bool ok = false;
                        if (Mfunction.FT232DEVICE.Connected)
                        {
                            ok = Mfunction.FT232DEVICE.FT232_eWriteByte(CtByte.address, CtByte.value, CtByte.deviceGroup);
                        }
                        else if (Usbs.Usb.OpenDeviceUSB())
                        {
                            ok = Usbs.Usb.eWriteByte(CtByte.address, CtByte.value, CtByte.deviceGroup);
                        }
                        if (ok)
                        {
                            Tsstatus.ForeColor = System.Drawing.Color.Blue;
                            Tsstatus.Text = "Write Success";
                        }
                        else
                        {
                            Tsstatus.ForeColor = System.Drawing.Color.Red;
                            Tsstatus.Text = "Write Failure";
                        }
                    }
                }
                else
                {
                    WriteCurrentMain();
                }
            }
            catch (Exception ex)
            {
            }
            UnSelectMenu();
        }
        /// <summary>
        /// Shared handler for the four mask menu items, which it tells apart by the sender's Name.
        /// Any item other than the first three sets nRW. The new type is pushed to the CtrByte, to
        /// the current instance's entry for that address, to ProductStore and to the coding matrix
        /// row.
        /// </summary>
        private void TsNoMask_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                // The byte index from a right-click takes priority. Otherwise the rowIndex field
                // is used, and a negative value on both means nothing is changed.
                if (byteIndex >= 0)
                {
                    i = byteIndex;
                }
                else
                {
                    i = rowIndex;
                }

                if (i >= 0)
                {
                    if (Globals.TileCurrent is not null)
                    {
                        // If the sender is not a ToolStripMenuItem, this cast throws. The catch
                        // swallows it and nothing is changed.
                        var ss = (System.Windows.Forms.ToolStripMenuItem)sender;
                        var ctByte = Globals.TileCurrent.Summary.CtrBytes[i];
                        string name = ss.Name;
                        if ((name ?? "") == (TsNoMask.Name ?? ""))
                        {
                            ctByte.RWType = Globals.RW_TYPE.RW;
                        }
                        else if ((name ?? "") == (TsMaskRead.Name ?? ""))
                        {
                            ctByte.RWType = Globals.RW_TYPE.nR;
                        }
                        else if ((name ?? "") == (tsMaskWrite.Name ?? ""))
                        {
                            ctByte.RWType = Globals.RW_TYPE.nW;
                        }
                        else
                        {
                            ctByte.RWType = Globals.RW_TYPE.nRW;
                        }
                        if (Globals.TileInstanceCurrent.ByteAddress.Contains(ctByte.address))
                        {
                            Globals.TileInstanceCurrent[Globals.TileInstanceCurrent.ByteAddress.IndexOf(ctByte.address)] = (byte)ctByte.RWType; // 0:Rw,1:nR,2:nW,3:nRW
                        }

                        Globals.ProductStore.set_RegisterRWType(ctByte.deviceGroup.GroupID, ctByte.address, (byte)ctByte.RWType);
                        // ByteName is indexed by the control index i, while the instance entry
                        // above is located by searching for the byte's address.
                        Globals.SetCodingRowRWTypeByAddress(ctByte.deviceGroup.GroupID, ctByte.address, Globals.TileInstanceCurrent.ByteName[i], (byte)ctByte.RWType);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            UnSelectMenu();
        }

        /// <summary>
        /// Reads the selected byte from the device into a temporary value and reports success or
        /// failure. It then copies CtByte.value into the current instance's stored ByteValue if the
        /// two differ. The summary's change event and combo refresh run only in that case. A
        /// negative byteIndex calls ReadbackCurrentMain instead.
        /// </summary>
        private void ReadBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (byteIndex >= 0)
                {
                    if (Globals.TileCurrent is not null)
                    {
                        CtrByte CtByte = Globals.TileCurrent.Summary.CtrBytes[byteIndex];
                        var ok = false;
                        if (Mfunction.FT232DEVICE.Connected)
                        {
                            CtrByte tempCtByte;
                            byte tempValue = CtByte.value;
                            ok = Mfunction.FT232DEVICE.FT232_eReadByte(CtByte.address, ref tempValue, CtByte.deviceGroup);
                            tempCtByte = CtByte;
                            tempCtByte.value = tempValue;
                        }
                        else if (Usbs.Usb.OpenDeviceUSB())
                        {
                            CtrByte tempCtByte1;
                            byte tempValue1 = CtByte.value;
                            ok = Usbs.Usb.eReadByte(CtByte.address, ref tempValue1, CtByte.deviceGroup);
                            tempCtByte1 = CtByte;
                            tempCtByte1.value = tempValue1;
                        }
                        if (ok)
                        {
                            Tsstatus.ForeColor = System.Drawing.Color.Blue;
                            Tsstatus.Text = "Readback Success";
                        }
                        else
                        {
                            Tsstatus.ForeColor = System.Drawing.Color.Red;
                            Tsstatus.Text = "Readback Failure";
                        }
                        if (Globals.TileInstanceCurrent.ByteValue[byteIndex] != CtByte.value)
                        {
                            Globals.TileInstanceCurrent.ByteValue[byteIndex] = CtByte.value;
                            Globals.TileCurrent.Summary.SetEventChange();
                            Globals.TileCurrent.Summary.UpdateAllCombo();
                        }
                    }
                }
                else
                {
                    ReadbackCurrentMain();
                }
            }
            catch (Exception ex)
            {
            }
            UnSelectMenu();
        }
        private void ConfirmCodingMatrixToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ConfirmCurrentMain();
        }

        private void ViewCodingTemplateItem_Click(System.Object sender, System.EventArgs e)
        {
            UnSelectMenu();
        }
        /// <summary>
        /// Configures the shared Globals.CodingMatrix grid as a read-only, fill-docked table with
        /// 14 fixed columns: tile, byte name, address, bits 7 to 0, value, group and Exp. Users
        /// cannot add, delete, reorder, resize or sort anything.
        /// </summary>
        public void SetCodingRow()
        {
            var Xcell = Globals.CodingMatrix;
            Xcell.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Xcell.Dock = System.Windows.Forms.DockStyle.Fill;
            Xcell.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("arial", 9.0F, System.Drawing.FontStyle.Bold);
            Xcell.ReadOnly = true;
            Xcell.AllowUserToAddRows = false;
            Xcell.AllowUserToDeleteRows = false;
            Xcell.AllowUserToOrderColumns = false;
            Xcell.AllowUserToResizeColumns = false;
            Xcell.AllowUserToResizeRows = false;
            Xcell.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            Xcell.RowHeadersVisible = false;
            Xcell.Size = new System.Drawing.Size(388, 563);
            Xcell.ColumnCount = 14;
            Xcell.Columns[0].HeaderText = "Tile";
            Xcell.Columns[1].HeaderText = "Byte Name ";
            Xcell.Columns[2].HeaderText = "Address";
            Xcell.Columns[3].HeaderText = "Bit 7";
            Xcell.Columns[4].HeaderText = "Bit 6";
            Xcell.Columns[5].HeaderText = "Bit 5";
            Xcell.Columns[6].HeaderText = "Bit 4";
            Xcell.Columns[7].HeaderText = "Bit 3";
            Xcell.Columns[8].HeaderText = "Bit 2";
            Xcell.Columns[9].HeaderText = "Bit 1";
            Xcell.Columns[10].HeaderText = "Bit 0";
            Xcell.Columns[11].HeaderText = "Value";
            Xcell.Columns[12].HeaderText = "Group";
            Xcell.Columns[13].HeaderText = "Exp";

            Xcell.SetCellsTransparent();
            int i = 0;
            // Visits columns 0 to 13 once each and makes every one unsortable. Columns 0 and 1 get
            // 130 px, and the rest get 50 px with centred text. The exit test must stay at 13 to
            // match ColumnCount, or Columns[i] goes out of range.
            while (true)
            {
                Xcell.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                switch (i)
                {
                    case 0:
                        {
                            Xcell.Columns[i].Width = 130;
                            break;
                        }

                    case 1:
                        {
                            Xcell.Columns[i].Width = 130;
                            break;
                        }

                    default:
                        {
                            Xcell.Columns[i].Width = 50;
                            Xcell.Columns[i].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                            break;
                        }
                }
                i += 1;
                if (i > 13)
                    break;
            }

        }
        /// <summary>
        /// Shutdown sequence. It stops the IO scan thread, turns off the init and program LEDs, and
        /// saves access control and the product store. Then, only if a device is connected and the
        /// power toggle is checked, it runs the CipsPowerOff script so the hardware is powered down
        /// before exit.
        /// </summary>
        public void FormClose()
        {
            if (Globals.thScanIO is not null)
            {
                Globals.thScanIO.Abort();
            }
            Mfunction.FT232DEVICE.EnableLed_Init(false);
            Mfunction.FT232DEVICE.EnableLed_Program(false);

            AccessControlSave();
            Globals.ProductStore.SaveFile();
            if ((Mfunction.USBDEVICE.Connected || Mfunction.FT232DEVICE.Connected) && Tspower.Checked)
            {
                var cips = new ExecProgram();
                cips.LoadFile(Globals.CipsScriptDir + @"CipsPowerOff.xml");
                cips.FactoryExec();
            }
        }
        /// <summary>
        /// FormClose runs before the application exits, so the saves and the power-off script
        /// happen while the device is still open.
        /// </summary>
        private void Button1_Click(System.Object sender, System.EventArgs e)
        {
            FormClose();
            System.Windows.Forms.Application.Exit();
            Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
        }
        private void Button2_Click(System.Object sender, System.EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
        /// <summary>
        /// Releases the mouse capture and passes a non-client left-button-down on the caption area
        /// to the default window procedure. Windows then treats the drag as a title-bar drag and
        /// moves the form. Label2_MouseDown does the same.
        /// </summary>
        private void MenuStrip1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MenuStrip1.Capture = false;
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(this.Handle, 0xA1, new System.IntPtr(2), System.IntPtr.Zero);
                this.DefWndProc(ref m);
            }
        }
        private void Label2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Label2.Capture = false;
                System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(this.Handle, 0xA1, new System.IntPtr(2), System.IntPtr.Zero);
                this.DefWndProc(ref m);
            }
        }

        /// <summary>
        /// Read-modify-write of the listed registers on every die instance whose device group
        /// includes I2CAddr and that holds the register address. The trim mask decides which bits
        /// keep the chip's current value. For example, chip 0xA5, trim 0x0F and stored 0x3C give
        /// (0xA5&amp;0x0F)|(0x3C&amp;0xF0) = 0x05|0x30 = 0x35. An empty list reports "Write
        /// Success".
        /// </summary>
        public void GuiWriteBytes(byte I2CAddr, System.Collections.Generic.List<BRegister> lstAddr)
        {
            if (Usbs.I2CRunning)
                return;
            Usbs.I2CRunning = true;
            Tsstatus.ForeColor = System.Drawing.Color.Blue;
            Tsstatus.Text = "Writing";
            // Lets the status label repaint before the blocking bus traffic starts.
            System.Windows.Forms.Application.DoEvents();
            bool ok = true;
            foreach (var singleRegister in lstAddr)
            {
                foreach (var instance in Globals.Die.instances.Item)
                {
                    if (instance.tileDeviceGroup.I2CAddresses.Contains(I2CAddr) && instance.ByteAddress.Contains(singleRegister.Address))
                    {
                        int index = instance.ByteAddress.IndexOf(singleRegister.Address);
                        if (Mfunction.FT232DEVICE.Connected)
                        {
                            byte tempbyte = new byte();
                            var readOk = Mfunction.FT232DEVICE.FT232_ReadSingleByte(I2CAddr, singleRegister.Address, ref tempbyte);
                            if (!readOk)
                            {
                                ok = false;
                                // A break here leaves only the instance loop. The remaining
                                // registers are still processed, but ok stays false, so the final
                                // status shows a failure.
                                break;
                            }
                            byte plusByte = (byte)((tempbyte & instance.ByteTrim[index]) | (instance.ByteValue[index] & ~(instance.ByteTrim[index])));
                            if (!Mfunction.FT232DEVICE.FT232_WriteByte(I2CAddr, singleRegister.Address, plusByte))
                            {
                                ok = false;
                                break;
                            }
                        }
                        else if (Usbs.Usb.OpenDeviceUSB())
                        {
                            byte[] bufferr = new byte[64];
                            // The USB path sends three control frames. The first carries I2CAddr
                            // with code 0, the second carries the register address with code 2,
                            // and the third, code 1, carries the merged byte. Each frame is
                            // followed by a ReadNormal into the same 64-byte buffer.
                            if (!Usbs.Usb.eWriteControl(new byte[] { 0, I2CAddr, 0 }))
                            {
                                ok = false;
                                break;
                            }
                            Usbs.Usb.ReadNormal(ref bufferr);
                            if (!Usbs.Usb.eWriteControl(new byte[] { 2, singleRegister.Address, 0 }))
                            {
                                ok = false;
                                break;
                            }
                            Usbs.Usb.ReadNormal(ref bufferr);

                            // The select and read controls are checked; bufferr[0] holds the
                            // value the last ReadNormal left in it, and that value goes into
                            // the merge.
                            byte tempbyte = bufferr[0];

                            byte plusByte = (byte)((tempbyte & instance.ByteTrim[index]) | (instance.ByteValue[index] & ~(instance.ByteTrim[index])));
                            if (!Usbs.Usb.eWriteControl(new byte[] { 1, singleRegister.Address, plusByte }))
                            {
                                ok = false;
                                break;
                            }
                            Usbs.Usb.ReadNormal(ref bufferr);
                        }
                        else
                        {
                            // With no adapter available, every matching register marks failure,
                            // but the loops keep running.
                            ok = false;
                        }
                    }
                }
            }
            if (ok)
            {
                Tsstatus.ForeColor = System.Drawing.Color.Blue;
                Tsstatus.Text = "Write Success";
            }
            else
            {
                Tsstatus.ForeColor = System.Drawing.Color.Red;
                Tsstatus.Text = "Write Failure";
            }
            Usbs.I2CRunning = false;
        }




        // Write for all tiles
        public void Write()
        {
            if (Usbs.I2CRunning)
                return;
            Usbs.I2CRunning = true;
            Tsstatus.ForeColor = System.Drawing.Color.Blue;
            Tsstatus.Text = "Writing";
            System.Windows.Forms.Application.DoEvents();
            bool ok = false;
            if (Mfunction.FT232DEVICE.Connected)
            {
                // On the FT232 path, a die selected as "ACT85220" gets AA86_WriteToFactory before
                // the bulk write, and any other die gets AA77_WritePasscode. The USB path calls
                // WritesAll directly, without either step.
                if ((LstDie.SelectedItem.ToString() ?? "") == "ACT85220")
                {
                    Usbs.AA86_WriteToFactory();
                }
                else
                {
                    Usbs.AA77_WritePasscode();
                }

                ok = Mfunction.FT232DEVICE.FT232_WritesAll();
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                ok = Usbs.WritesAll();

            }
            else
            {
                ok = false;
            }

            if (ok)
            {
                // ACT43850_WritebitLoadNewV50 runs only after a successful write.
                ACT43850_WritebitLoadNewV50();
                Tsstatus.ForeColor = System.Drawing.Color.Blue;
                Tsstatus.Text = "Write Success";
            }
            else
            {
                Tsstatus.ForeColor = System.Drawing.Color.Red;
                Tsstatus.Text = "Write Failure";
            }
            Usbs.I2CRunning = false;
        }


        /// <summary>
        /// Dies named ACT85610 and ACT85410 go to their own filter routines before the I2CRunning
        /// check, and that return skips this method's status handling. The die name here comes from
        /// Globals.Die, while the unlock step below is chosen from the LstDie selection.
        /// </summary>
        public void WriteFilter()
        {
            if ((Globals.Die.name ?? "") == "ACT85610")
            {
                AA77_WriteFilter();
                return;
            }
            if ((Globals.Die.name ?? "") == "ACT85410")
            {
                AA85_WriteFilter();
                return;
            }

            if (Usbs.I2CRunning)
                return;
            Usbs.I2CRunning = true;

            Tsstatus.ForeColor = System.Drawing.Color.Blue;
            Tsstatus.Text = "Writing";
            System.Windows.Forms.Application.DoEvents();
            var check = false;
            if (Mfunction.FT232DEVICE.Connected)
            {
                if ((LstDie.SelectedItem.ToString() ?? "") == "ACT85220")
                {
                    Usbs.AA86_WriteToFactory();
                }
                else
                {
                    Usbs.AA77_WritePasscode();
                }

                check = Mfunction.FT232DEVICE.FT232_WritesAllFilter();
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                check = Usbs.WritesAllFilter();
            }
            else
            {
                check = false;
            }

            if (check)
            {
                Tsstatus.ForeColor = System.Drawing.Color.Blue;
                Tsstatus.Text = "Write Success";
            }
            else
            {
                Tsstatus.ForeColor = System.Drawing.Color.Red;
                Tsstatus.Text = "Write Failure";
            }
            Usbs.I2CRunning = false;
        }

        /// <summary>
        /// Same flow as WriteFilter, but only the registers in bRegister at I2cAddr are written,
        /// through the per-I2C filter writers.
        /// </summary>
        public void WriteFilter_Program(byte I2cAddr, System.Collections.Generic.List<BRegister> bRegister) // Write for a Tile follow By I2C
        {
            if (Usbs.I2CRunning)
                return;
            Usbs.I2CRunning = true;
            Tsstatus.ForeColor = System.Drawing.Color.Blue;
            Tsstatus.Text = "Writing";
            System.Windows.Forms.Application.DoEvents();
            var check = false;
            if (Mfunction.FT232DEVICE.Connected)
            {
                if ((LstDie.SelectedItem.ToString() ?? "") == "ACT85220")
                {
                    Usbs.AA86_WriteToFactory();
                }
                else
                {
                    Usbs.AA77_WritePasscode();
                }

                check = Mfunction.FT232DEVICE.FT232_WritesFilterFollowI2C((byte)I2cAddr, bRegister);
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                check = Usbs.WritesFilterFollowI2c(I2cAddr, bRegister);
            }
            else
            {
                check = false;
            }

            if (check)
            {
                Tsstatus.ForeColor = System.Drawing.Color.Blue;
                Tsstatus.Text = "Write Success";
            }
            else
            {
                Tsstatus.ForeColor = System.Drawing.Color.Red;
                Tsstatus.Text = "Write Failure";
            }
            Usbs.I2CRunning = false;
        }

        /// <summary>
        /// Temporarily changes two model bytes, setting bit 0x20 in instance 5 byte 12 and putting
        /// 0x40 in instance 1 byte 18. This lets the bulk filter write carry them, and the same
        /// values are also written directly to the chips. Afterwards both model bytes are restored
        /// and the original mask is written back to the four 0x1B registers. For example, a saved
        /// mask of 0x81 is sent as 0xA1 during the write and as 0x81 afterwards.
        /// </summary>
        public void AA77_WriteFilter() // Write 6 tNG Regsiters 
        {
            if (Usbs.I2CRunning)
                return;
            Usbs.I2CRunning = true;
            Tsstatus.ForeColor = System.Drawing.Color.Blue;
            Tsstatus.Text = "Writing";
            System.Windows.Forms.Application.DoEvents();

            // Switch to filter mode.
            byte factoryMaskByte = Globals.Die.instances.Item[5].ByteValue[12];
            byte switchbyte = Globals.Die.instances.Item[1].ByteValue[18];
            Globals.Die.instances.Item[5].ByteValue[12] = (byte)(factoryMaskByte | 0x20);
            Globals.Die.instances.Item[1].ByteValue[18] = 0x40;

            // Switch to filter mode.
            if (Mfunction.FT232DEVICE.Connected)
            {
                // The direct writes go to fixed addresses: 0x40 to register 0xFE on 0x48 and 0x4C,
                // and the raised mask to register 0x1B on 0x4A, 0x4E, 0xCE and 0xD6. They are
                // skipped when neither adapter is connected.
                Mfunction.FT232DEVICE.FT232_WriteByte(0x48, 0xFE, 0x40);
                Mfunction.FT232DEVICE.FT232_WriteByte(0x4C, 0xFE, 0x40);

                Mfunction.FT232DEVICE.FT232_WriteByte(0x4A, 0x1B, (byte)(factoryMaskByte | 0x20));
                Mfunction.FT232DEVICE.FT232_WriteByte(0x4E, 0x1B, (byte)(factoryMaskByte | 0x20));
                Mfunction.FT232DEVICE.FT232_WriteByte(0xCe, 0x1B, (byte)(factoryMaskByte | 0x20));
                Mfunction.FT232DEVICE.FT232_WriteByte(0xD6, 0x1B, (byte)(factoryMaskByte | 0x20));
            }
            else if (Mfunction.USBDEVICE.Connected)
            {
                Usbs.Usb.eWriteByte(0x48, 0xFE, 0x40);
                Usbs.Usb.eWriteByte(0x4C, 0xFE, 0x40);

                Usbs.Usb.eWriteByte(0x4A, 0x1B, (byte)(factoryMaskByte | 0x20));
                Usbs.Usb.eWriteByte(0x4E, 0x1B, (byte)(factoryMaskByte | 0x20));
                Usbs.Usb.eWriteByte(0xCe, 0x1B, (byte)(factoryMaskByte | 0x20));
                Usbs.Usb.eWriteByte(0xD6, 0x1B, (byte)(factoryMaskByte | 0x20));
            }
            // The filter set is written twice. Only the result of the second pass below decides
            // the reported status.
            if (Mfunction.FT232DEVICE.Connected)
            {
                Mfunction.FT232DEVICE.FT232_WritesAllFilter();
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                Usbs.WritesAllFilter();
            }
            bool ok; // Write Filter NG.
            if (Mfunction.FT232DEVICE.Connected)
            {
                ok = Mfunction.FT232DEVICE.FT232_WritesAllFilter();
            }
            else if (Usbs.Usb.OpenDeviceUSB())
            {
                ok = Usbs.WritesAllFilter();
            }
            else
            {
                ok = false;
            }
            // Restore Register.
            Globals.Die.instances.Item[5].ByteValue[12] = factoryMaskByte;
            Globals.Die.instances.Item[1].ByteValue[18] = switchbyte;
            // A 5 ms pause comes between the filter write and putting the original mask back on
            // the chips.
            script_modul.delayms(5);
            // Restore.
            if (Mfunction.FT232DEVICE.Connected)
            {
                Mfunction.FT232DEVICE.FT232_WriteByte(0x4A, 0x1B, factoryMaskByte);
                Mfunction.FT232DEVICE.FT232_WriteByte(0x4E, 0x1B, factoryMaskByte);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xCe, 0x1B, factoryMaskByte);
                Mfunction.FT232DEVICE.FT232_WriteByte(0xD6, 0x1B, factoryMaskByte);
            }
            else if (Mfunction.USBDEVICE.Connected)
            {
                Usbs.Usb.eWriteByte(0x4A, 0x1B, factoryMaskByte);
                Usbs.Usb.eWriteByte(0x4E, 0x1B, factoryMaskByte);
                Usbs.Usb.eWriteByte(0xCe, 0x1B, factoryMaskByte);
                Usbs.Usb.eWriteByte(0xD6, 0x1B, factoryMaskByte);

            }
            if (ok)
            {
                Tsstatus.ForeColor = System.Drawing.Color.Blue;
                Tsstatus.Text = "Write Success";
            }
            else
            {
                Tsstatus.ForeColor = System.Drawing.Color.Red;
                Tsstatus.Text = "Write Failure";
            }
            // The flag is cleared only at the end, after the restore writes, so no other write can
            // start in between.
            Usbs.I2CRunning = false;
        }
    }   // End of Class.

}   // End of Namespace.
