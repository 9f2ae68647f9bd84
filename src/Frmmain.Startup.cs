/*
 * Sets up the main window and reacts to files, dongles and drivers. The constructor wires the form
 * events. Load hides the form, styles it and calls StartLoad, which builds the folder paths, loads
 * settings, creates the dongle objects, docks the shared controls into tabs and fills the die
 * list. Files dropped on the form, or an .iact path given on the command line, go through
 * DropFileACT and UpdateData, which write registers and then refresh the coding matrix and the
 * current tab. Connect and disconnect events and Windows device-change messages both feed a status
 * icon. The driver helpers query WMI and run the bundled installers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Form events are attached before InitializeComponent, and the flags start cleared, so
        /// nothing reads stale state when the designer code raises its first events.
        /// </summary>
        public Frmmain()
        {
            DragDrop += Frmmain_DragDrop;
            DragEnter += Frmmain_DragEnter;
            Load += Frmmain_Load;
            Paint += Frmmain_Paint;
            Working = false;
            TileIndexDisposed = 0;
            sizeFormMainChanged = false;
            InitializeComponent();
        }

        private void Frmmain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only file-list drops are handled; any other data format falls through to the
                // status reset below.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] FilePath = (string[])e.Data.GetData(DataFormats.FileDrop, true);

                    // Files are checked in drop order. The first .iact or .cmi file ends the
                    // handler, so files after it are ignored. Encrypt and decrypt files do not end
                    // the loop, and several can run in one drop.
                    for (int i = 0; i <= FilePath.Length - 1; i++)
                    {
                        // .iact is tested before .cmi, so a file has one action, picked by its
                        // extension first and by its bare file name second.
                        if (Path.GetExtension(FilePath[i]).ToLower() == ".iact")   // reg file
                        {
                            AcceptDrop(Path.GetFileName(FilePath[i]));
                            DropFileACT(FilePath[i]);
                            return;
                        }
                        else if (Path.GetExtension(FilePath[i]).ToLower() == ".cmi")    // script file
                        {
                            AcceptDrop(Path.GetFileName(FilePath[i]));
                            Files.Opencmi(FilePath[i]);
                            return;
                        }
                        else if (Mfunction.Compare(Path.GetFileNameWithoutExtension(FilePath[i]), "encrypt"))
                        {
                            string textEncrypt = Globals.ReadText(FilePath[i]);
                            if (Mfunction.Compare(textEncrypt, "<ENCRYPT_PASSPHRASE>"))
                            {
                                UpdateStatus("Encrypting database....");
                                moduns.encryptAllFolder();
                                UpdateStatus("");
                            }
                        }
                        else if (Mfunction.Compare(Path.GetFileNameWithoutExtension(FilePath[i]), "decrypt"))
                        {
                            string textEncrypt = Globals.ReadText(FilePath[i]);
                            if (Mfunction.Compare(textEncrypt, "<DECRYPT_PASSPHRASE>"))
                            {
                                UpdateStatus("Decrypting database....");
                                moduns.DecryptAllFolder();
                                UpdateStatus("");
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Clears the status after the encrypt/decrypt path or after an exception. The .iact
            // and .cmi paths return early and leave their "Accept" text to StartTimeOut.
            UpdateStatus("");
        }

        /// <summary>
        /// Opens an .iact file and applies its register lists to the current die. ClsACT.Check
        /// returns an empty string when the file fits the current die; otherwise it returns text
        /// that prefixes the question shown to the user.
        /// </summary>
        public void DropFileACT(string path)
        {
            ClsACT IACT = new ClsACT();
            IACT.Open(path);

            string strCheckDie = IACT.Check();

            if (strCheckDie == "")
            {
                // A file with no group list writes nothing, even when the check passes.
                if (IACT.GrpID != null)
                {
                    UpdateData(IACT.Address, IACT.Value, IACT.GrpID, IACT.Expansion);
                }
                return;
            }
            else
            {
                // On a mismatch, a file made for this die may be applied anyway after a question; a
                // file made for another die selects that die first, and only when a list entry
                // matches that name exactly after trimming.
                if (IACT.IsOwner())
                {
                    if (MessageBox.Show(strCheckDie + "Do you want to skip and continue?", "Invalid IACT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (IACT.GrpID != null)
                        {
                            UpdateData(IACT.Address, IACT.Value, IACT.GrpID, IACT.Expansion);
                        }
                        return;
                    }
                }
                else
                {
                    // The die list is searched by exact text after trimming. With no match the
                    // file is dropped without any message, and the selected die stays as it was.
                    for (int i = 0; i <= LstDie.Items.Count - 1; i++)
                    {
                        if (IACT.Name == LstDie.Items[i].ToString().Trim())
                        {
                            LstDie.SelectedIndex = i;
                            if (IACT.GrpID != null)
                            {
                                UpdateData(IACT.Address, IACT.Value, IACT.GrpID, IACT.Expansion);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every accepted .iact path ends here. The four byte lists go to Files.SetRegisters as
        /// given, and only after that are the coding matrix and the buses view refreshed.
        /// </summary>
        public void UpdateData(List<byte> address, List<byte> value, List<byte> grpID, List<byte> expansion)
        {
            // Working is raised only around the register write and is cleared before the matrix
            // and tab refresh run.
            Working = true;
            Files.SetRegisters(address, value, grpID, expansion);
            Working = false;
            Globals.Die.AddToCodingMatrix();
            SetTab();
        }

        /// <summary>
        /// Shows the accepted file name in blue. DoEvents lets the status strip repaint before the
        /// caller goes on to the slower open.
        /// </summary>
        public void AcceptDrop(string name)
        {
            Tsstatus.ForeColor = Color.Blue;
            Tsstatus.Text = "Accept " + name;
            Application.DoEvents();
            StartTimeOut(2000, "", "Sucess");
        }

        /// <summary>
        /// Any file-list drag is accepted here. The extension is filtered only on drop, so
        /// unsupported files show a drop cursor and then do nothing.
        /// </summary>
        private void Frmmain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Checks both dongle drivers at once and offers a single prompt that installs whichever is
        /// missing.
        /// </summary>
        private void DriverInstall_NewAndOldDongle()
        {
            SelectQuery query = new SelectQuery("Win32_SystemDriver");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            bool IsOldDongle = false;
            bool IsNewDongle = false;
            // Scans the system driver names from WMI. The first name group marks the old dongle
            // and the other marks the new one. The loop stops early once both are found.
            foreach (ManagementObject process in searcher.Get())
            {
                if (process["Name"].ToString().Contains("IHSFXUSB") | process["Name"].ToString().Contains("CYUSB"))
                {
                    IsOldDongle = true;
                    if (IsNewDongle) break;
                }
                else if (process["Name"].ToString().Contains("FTDIBUS"))
                {
                    IsNewDongle = true;
                    if (IsOldDongle) break;
                }
            }
            // The prompt appears when either driver is missing, not only when both are. For
            // example, old present and new missing gives true, and only the new installer runs.
            if (!IsOldDongle | !IsNewDongle)
            {
                if (MessageBox.Show("The USB-to-I2C dongle driver is not installed, do you want to install now?", "USB-to-I2C Dongle Driver", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!IsNewDongle)
                    {
                        try
                        {
                            Process proc = new Process();
                            // The new-dongle setup is run through the shell with its own window.
                            // The call waits for it to exit before the old-dongle step starts.
                            proc.StartInfo.FileName = Application.StartupPath + "\\Driver\\CDM21228_Setup.exe";
                            proc.Start();
                            proc.WaitForExit();
                            proc.Dispose();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    if (!IsOldDongle)
                    {
                        try
                        {
                            Process proc = new Process();
                            proc.StartInfo.UseShellExecute = false;
                            proc.StartInfo.CreateNoWindow = true;
                            proc.StartInfo.RedirectStandardOutput = true;
                            proc.StartInfo.RedirectStandardError = true;
                            // Picks the bundled driver folder for the OS bitness and version.
                            string osLayout = Environment.Is64BitOperatingSystem ? "x64" : "x86";
                            string osWin;
                            // The OS name is tested in order: "7", then "8.1", then "8", and the
                            // first match wins. "8.1" must come before "8" because any 8.1 name
                            // also contains "8". Any other name, or a failed lookup, uses the
                            // Win10 folder.
                            try
                            {
                                osWin = new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName.ToString();
                                if (osWin.Contains("7"))
                                {
                                    osWin = "Win7";
                                }
                                else if (osWin.Contains("8.1"))
                                {
                                    osWin = "Win8.1";
                                }
                                else if (osWin.Contains("8"))
                                {
                                    osWin = "Win8";
                                }
                                else
                                {
                                    osWin = "Win10";
                                }
                            }
                            catch (Exception)
                            {
                                osWin = "Win10";
                            }
                            string procDir = Environment.SystemDirectory + "\\InfDefaultInstall.exe";
                            proc.StartInfo.FileName = procDir;
                            // The .inf path is quoted because the startup path may contain spaces.
                            // For example, 64-bit Windows 8.1 gives
                            // StartupPath\Driver\Win8.1\x64\cyusb3.inf.
                            string cmdArgs = "\"" + Application.StartupPath + "\\Driver\\" + osWin + "\\" + osLayout + "\\cyusb3.inf\"";
                            proc.StartInfo.Arguments = cmdArgs;
                            proc.Start();
                            proc.WaitForExit();
                            proc.Dispose();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Old-dongle-only version of the check above. It uses the same name test, OS folder choice
        /// and InfDefaultInstall call.
        /// </summary>
        private void DriverInstall_OldDongle()
        {
            // An old dongle already connected means its driver works, so WMI is not queried.
            if (Mfunction.USBDEVICE.Connected) return;

            SelectQuery query = new SelectQuery("Win32_SystemDriver");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            bool IsOldDongle = false;

            foreach (ManagementObject process in searcher.Get())
            {
                if (process["Name"].ToString().Contains("IHSFXUSB") | process["Name"].ToString().Contains("CYUSB"))
                {
                    IsOldDongle = true;
                    break;
                }
            }
            if (IsOldDongle == false)
            {
                if (MessageBox.Show("The USB-to-I2C dongle driver is not installed, do you want to install now?", "USB-to-I2C Dongle Driver", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.RedirectStandardOutput = true;
                        proc.StartInfo.RedirectStandardError = true;
                        string osLayout = Environment.Is64BitOperatingSystem ? "x64" : "x86";
                        string osWin;
                        try
                        {
                            osWin = new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName.ToString();
                            if (osWin.Contains("7"))
                            {
                                osWin = "Win7";
                            }
                            else if (osWin.Contains("8.1"))
                            {
                                osWin = "Win8.1";
                            }
                            else if (osWin.Contains("8"))
                            {
                                osWin = "Win8";
                            }
                            else
                            {
                                osWin = "Win10";
                            }
                        }
                        catch (Exception)
                        {
                            osWin = "Win10";
                        }
                        string procDir = Environment.SystemDirectory + "\\InfDefaultInstall.exe";
                        proc.StartInfo.FileName = procDir;
                        string cmdArgs = "\"" + Application.StartupPath + "\\Driver\\" + osWin + "\\" + osLayout + "\\cyusb3.inf\"";
                        proc.StartInfo.Arguments = cmdArgs;
                        proc.Start();
                        proc.WaitForExit();
                        proc.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// The form stays hidden while it is styled and while StartLoad runs. It is shown again at
        /// the end of this handler.
        /// </summary>
        private void Frmmain_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            // MaximizedBounds is set to the working area of the form's current screen, so
            // maximizing does not cover the taskbar.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
            this.Location = new Point(0, 0); // Top-Left corner
            this.WindowState = FormWindowState.Maximized;
            this.DoubleBuffered = true;
            ToolStrip2.BackColor = Color.FromArgb(217, 217, 217);
            ToolStrip2.Renderer = new MyRenderer();
            MenuStrip1.BackColor = Color.FromArgb(192, 192, 192);
            Label2.BackColor = Color.FromArgb(192, 192, 192);
            MenuStrip1.Renderer = new MyRenderer();
            this.BackColor = Color.FromArgb(217, 217, 217);
            pb1.BackColor = Color.FromArgb(217, 217, 217);

            // The coding rows and the scroll handler are set before StartLoad docks the coding
            // matrix into its tab.
            SetCodingRow();
            Globals.CodingMatrix.Scroll += CodingMatrix_Scroll;
            StartLoad();
            GlobalSetting.LoadSetting();
            Application.DoEvents();

            // Interaction.Command returns the whole command-line argument text as one string, so
            // only a single .iact path is supported.
            string argument = Microsoft.VisualBasic.Interaction.Command();
            try
            {
                // Quotes are removed before the check so a quoted path (one with spaces) is
                // checked and reaches DropFileACT as a plain path.
                argument = argument.Replace("\"", "");
                // Dir returns an empty string when no normal file matches. The non-short-circuit &
                // evaluates all three tests, and the try block absorbs any exception from a bad
                // path.
                if (Microsoft.VisualBasic.FileSystem.Dir(argument, Microsoft.VisualBasic.FileAttribute.Normal) != "" & argument != "" & Path.GetExtension(argument).ToLower() == ".iact")
                {
                    DropFileACT(argument);
                }
            }
            catch (Exception)
            {
            }

            // With nothing loaded into Panel3, the second tab is selected instead.
            if (Panel3.Controls.Count == 0)
            {
                Tabmain.SelectedIndex = 1;
            }

            ToolStrip2.Enabled = true;

            this.Visible = true;
        }

        /// <summary>
        /// Always returns true, whether or not a dialog was shown.
        /// </summary>
        public bool frmDefaultSetting()
        {
            if (Globals.Die.dfSettings != null)
            {
                // The first pass refreshes the indexes of every item before any condition is
                // evaluated, so a condition can read values from items later in the list.
                for (int i = 0; i <= Globals.Die.dfSettings.items.Count - 1; i++)
                {
                    Globals.Die.dfSettings.items[i].GetIndexs();
                }

                for (int i = 0; i <= Globals.Die.dfSettings.items.Count - 1; i++)
                {
                    Globals.Die.dfSettings.items[i].GetIndexs();
                    // The first item whose condition evaluates to nonzero opens the settings
                    // dialog once. After it closes, the combo boxes of the first tile's summary
                    // are refreshed and the loop stops.
                    if (Modules.Calculate_cips_Varial(Globals.Die.dfSettings.items[i].condition) != 0)
                    {
                        FrmDfSetting form = new FrmDfSetting();
                        form.StartPosition = FormStartPosition.CenterParent;
                        DialogResult ret = form.ShowDialog();
                        int temp = LstTile.SelectedIndex;
                        Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Every directory stored here ends with a backslash, so callers can append file names
        /// directly.
        /// </summary>
        public void GetStartupPath()
        {
            Mfunction.currentpath = Application.StartupPath;
            Globals.DieDir = StaticDirectoy(FEGlobal.DirType.DieLib) + "\\";
            Globals.OldTileDir = StaticDirectoy(FEGlobal.DirType.TileLib) + "\\";
            Globals.ConfigDir = StaticDirectoy(FEGlobal.DirType.Configuration) + "\\";
            Globals.CodingMatrixDir = StaticDirectoy(FEGlobal.DirType.CodingMatrix) + "\\";
            // The CipsScript folder depends on Globals.Die.name at the time of the call, so this
            // value follows whichever die is current then.
            Globals.CipsScriptDir = StaticDirectoy(FEGlobal.DirType.CipsScript) + "\\";
            Globals.OldScriptDir = StaticDirectoy(FEGlobal.DirType.Script) + "\\";
            Globals.FtpCmiDir = "/callerix/ActiveSync/Data/CMI";
        }

        /// <summary>
        /// Runs in a fixed order. Paths and folders come first, then settings. The dongle objects
        /// and their handlers are created before the tab controls, and the die list is filled
        /// before the GPIO setup that reads the selected die.
        /// </summary>
        public void StartLoad()
        {
            GetStartupPath();
            CreateFolder();

            Globals.Instrument = GetInstrumentSetting();
            GlobalSetting.LoadSetting();

            CipsAPICall.OpenCipsAPI();
            Usbs.Usb = new DongleII();
            Mfunction.USBDEVICE = new CUSB();   // New dongle
            Mfunction.FT232DEVICE = new FT232();
            Mfunction.USBDEVICE.ChangeStatus += new CUSB.ChangeStatusEventHandler(USB_ChangeStatus);
            Mfunction.FT232DEVICE.ChangeStatus += new FT232.ChangeStatusEventHandler(USB_ChangeStatus);
            // A dongle that was already plugged in raises no ChangeStatus event, so the handler is
            // called once by hand. The | operator evaluates both Connected properties.
            if (Mfunction.FT232DEVICE.Connected | Mfunction.USBDEVICE.Connected) USB_ChangeStatus(true);

            // Tab page indexes are fixed: 4 holds the coding matrix, 2 access control and 3 bus
            // configuration. SetTab relies on page 3 being the buses page.
            CustomTabControl _CustomTabControl = Tabmain;
            _CustomTabControl.TabPages[4].Controls.Add(Globals.CodingMatrix);
            _CustomTabControl.TabPages[2].Controls.Add(Globals.AccessControl);
            Globals.AccessControl.LoadScript();
            _CustomTabControl.TabPages[3].Controls.Add(Globals.BusesConfig);
            _CustomTabControl = null;

            Globals.CodingMatrix.MouseClick += CodingMatrix_MouseClick;
            setGUIdisplay(Globals.glbDisplayLevel);

            // The form becomes visible here, partway through Load, before the die library and
            // coder are loaded.
            this.Visible = true;
            FER.Parser();
            FEGlobal.FEProcesses.OpenLibrary();
            GetListDie();

            Mfunction.LoadCoder();
            GlobalBus.OpenGlobalBus();

            // Handle init and status after HP34_ExceptBase board reset
            HP34_SetStatusGPIOID0();
        }

        /// <summary>
        /// Sorts the leading "V"-suffixed entries of CipsPoweron in ascending numeric order by
        /// swapping in place. It stops at the first entry without "V". For example, 5V, 3.3V, 1.8V
        /// becomes 3.3V, 5V, 1.8V, then 1.8V, 5V, 3.3V, and finally 1.8V, 3.3V, 5V.
        /// </summary>
        private void SortVin()
        {
            for (int i = 0; i <= Globals.CipsPoweron.Count - 1; i++)
            {
                if (Globals.CipsPoweron[i].Contains("V") == false) break;
                for (int j = i; j <= Globals.CipsPoweron.Count - 1; j++)
                {
                    if (Convert.ToDouble(Globals.CipsPoweron[i].Replace("V", "")) > Convert.ToDouble(Globals.CipsPoweron[j].Replace("V", "")))
                    {
                        string temp = Globals.CipsPoweron[i];
                        Globals.CipsPoweron[i] = Globals.CipsPoweron[j];
                        Globals.CipsPoweron[j] = temp;
                    }
                }
            }
        }

        /// <summary>
        /// For die ACT43750 with the old dongle connected, ID0 is driven low and the buttons are
        /// set so only "High" can be pressed.
        /// </summary>
        private void HP34_SetStatusGPIOID0()
        {
            if (LstDie.SelectedItem.ToString() == "ACT43750")
            {
                if (Mfunction.USBDEVICE.Connected)
                {
                    Usbs.Usb.set_ID(0, false);
                    Globals.AccessControl.Btn_SetID0_High.Enabled = true;
                    Globals.AccessControl.Btn_SetID0_Low.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Chooses the status icon from four images: 3 for both dongles, 2 for FT232 only, 1 for
        /// the old dongle only, 0 for none. On connect the old dongle is reset before its menu and
        /// version are read. On full disconnect the menu is limited and power is shown off.
        /// </summary>
        public void USB_ChangeStatus(bool v)
        {
            if (v)
            {
                if (Mfunction.FT232DEVICE.Connected && Mfunction.USBDEVICE.Connected)
                {
                    Tspic.BackgroundImage = Imagedongle.Images[3];
                }
                else if (Mfunction.FT232DEVICE.Connected)
                {
                    Tspic.BackgroundImage = Imagedongle.Images[2];
                }
                else
                {
                    Tspic.BackgroundImage = Imagedongle.Images[1];
                }
                if (Mfunction.USBDEVICE.Connected)
                {
                    Usbs.Usb.ResetUSB();
                    SetMenuByVersionDongle(true);
                    SetVersionDongle();
                }
            }
            else
            {
                // On a disconnect event the other dongle may still be present, so the icon and
                // menu follow whichever one remains.
                if (Mfunction.FT232DEVICE.Connected)
                {
                    Tspic.BackgroundImage = Imagedongle.Images[2];
                }
                else if (Mfunction.USBDEVICE.Connected)
                {
                    Tspic.BackgroundImage = Imagedongle.Images[1];
                    SetMenuByVersionDongle(true);
                    SetVersionDongle();
                }
                else
                {
                    Tspic.BackgroundImage = Imagedongle.Images[0];
                    SetMenuByVersionDongle(false);
                    SetPowerButtonOff();
                }
            }
        }

        /// <summary>
        /// Retries FT232 init at 400 kHz on each tick. It only ever sets Connected; it never clears
        /// it.
        /// </summary>
        private void TimerInitFT232_Tick(object sender, EventArgs e)
        {
            if (Mfunction.FT232DEVICE.FT232H_Init("400 Khz")) Mfunction.FT232DEVICE.Connected = true;
        }

        /// <summary>
        /// Handles Windows device-change messages for the FT232 dongle. The old dongle reports
        /// through its own ChangeStatus event.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_DEVICECHANGE = 0x219;
            const int DBT_DEVICEARRIVAL = 0x8000;
            const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

            // The base handler runs first, so normal form messages are processed before the device
            // check.
            base.WndProc(ref m);

            if (m.Msg == WM_DEVICECHANGE)
            {
                if (m.WParam == (IntPtr)DBT_DEVICEARRIVAL)
                {
                    if (Mfunction.FT232DEVICE.Connected == false)
                    {
                        // Waits 1200 ms after arrival before init, then marks the FT232 connected
                        // only when init succeeds.
                        System.Threading.Thread.Sleep(1200);
                        if (Mfunction.FT232DEVICE.FT232H_Init("400 Khz")) Mfunction.FT232DEVICE.Connected = true;
                    }
                }
                else if (m.WParam == (IntPtr)DBT_DEVICEREMOVECOMPLETE)
                {
                    // After any device is removed, init is tried again to find out whether the
                    // FT232 is still present. Connected is set from that result.
                    if (Mfunction.FT232DEVICE.FT232H_Init("400 Khz"))
                    {
                        Mfunction.FT232DEVICE.Connected = true;
                    }
                    else
                    {
                        Mfunction.FT232DEVICE.Connected = false;
                    }
                    // Only the empty icon is set here. Other icon changes come from
                    // USB_ChangeStatus.
                    if (!Mfunction.FT232DEVICE.Connected & !Mfunction.USBDEVICE.Connected) Tspic.BackgroundImage = Imagedongle.Images[0];
                }
            }
        }

        /// <summary>
        /// Maps a directory type to a folder under the startup path. Types without a case return an
        /// empty string.
        /// </summary>
        public object StaticDirectoy(FEGlobal.DirType type)
        {
            switch (type)
            {
                case FEGlobal.DirType.Temperature: return Application.StartupPath + "\\" + "Temp";
                case FEGlobal.DirType.DieLib: return Application.StartupPath + "\\" + "DieLib";
                case FEGlobal.DirType.TileLib: return Application.StartupPath + "\\" + "TileLib";
                case FEGlobal.DirType.Configuration: return Application.StartupPath + "\\" + "Config";
                case FEGlobal.DirType.Data: return Application.StartupPath + "\\" + "Data";
                case FEGlobal.DirType.CodingMatrix: return Application.StartupPath + "\\" + "CodingMatrix";
                case FEGlobal.DirType.Func: return Application.StartupPath + "\\" + "Function";
                case FEGlobal.DirType.Script: return Application.StartupPath + "\\" + "Script";
                // The shared CipsScript folder is used when it holds "<die>_Program.xml".
                // Otherwise a per-die subfolder named after the die is returned.
                case FEGlobal.DirType.CipsScript:
                    if (File.Exists(Application.StartupPath + "\\" + "CipsScript" + "\\" + Globals.Die.name + "_Program" + ".xml"))
                    {
                        return Application.StartupPath + "\\" + "CipsScript";
                    }
                    else
                    {
                        return Application.StartupPath + "\\" + "CipsScript" + "\\" + Globals.Die.name;
                    }
            }
            return "";
        }

        /// <summary>
        /// Creates the eight fixed folders if they are missing. The CipsScript folder is not
        /// created here.
        /// </summary>
        private void CreateFolder()
        {
            // One try block covers every creation, so the first failure skips all the folders
            // after it without any message.
            try
            {
                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.DieLib))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.DieLib)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.TileLib))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.TileLib)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Temperature))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Temperature)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Data))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Data)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Configuration))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Configuration)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.CodingMatrix))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.CodingMatrix)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Func))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Func)));
                }

                if (!Directory.Exists(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Script))))
                {
                    Directory.CreateDirectory(Convert.ToString(StaticDirectoy(FEGlobal.DirType.Script)));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws a two-pixel frame in two grey tones, then fills a grey band from y=29 to 59 and a
        /// darker band from y=2 to 28 behind the menu and tool strips.
        /// </summary>
        private void Frmmain_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(180, 180, 180), 1), 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(192, 192, 192), 1), 1, 1, Width - 2, Height - 2);

            SolidBrush myBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
            e.Graphics.FillRectangle(myBrush, 2, 29, Width - 4, 30);
            myBrush = new SolidBrush(Color.FromArgb(180, 180, 180));
            e.Graphics.FillRectangle(myBrush, 0, 2, Width - 1, 26);
        }

        /// <summary>
        /// Only the buses tab (index 3) needs a redraw after registers change. The other tabs are
        /// left as they are.
        /// </summary>
        public void SetTab()
        {
            if (Tabmain.SelectedIndex == 3) // Buses
            {
                SetBusedge();
            }
        }
    }
}
