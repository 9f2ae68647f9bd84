/*
 * Handles choosing a die and a tile on the main form, and rebuilds the configuration and bus views
 * from the tiles' current combo settings. Choosing a die in LstDie clears the panels and the tile
 * buffer, picks per-die tile and script folders, and builds the die. It then restores stored
 * register values through OpenStore, fills LstTile and redraws whichever of the configuration or
 * bus tab is showing. Choosing a tile in LstTile wires that tile's Summary events to
 * TileDataChanged. TileDataChanged writes each changed register into the coding matrix, and into
 * ProductStore unless Working is set. All of this shares state held in Globals, such as Die,
 * TileBuf, ProductStore and the panels, so the order of these calls matters.
 */
namespace GARVOVAN
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Frmmain : Form
    {
        /// <summary>
        /// Rebuilds the bus list from every die instance's tile and does nothing when no die is
        /// loaded. For each instance it reads, in this order, ComboSetting rows, comboInput rows,
        /// module inputs, ComboOutput rows and then module outputs, and turns each into an AddInput
        /// or AddOutput call. The panel is filled only once, through AddtoPan, after all instances
        /// are read.
        /// </summary>
        public void SetBusedge()
        {
            if (Globals.Die == null)
            {
            }
            else
            {
                // The bus panel stays hidden while RefreshBuses and all the Add calls run, and is
                // shown again only after AddtoPan, so the half-built list never appears on screen.
                Globals.BusesConfig.BusVisible(false);
                DieBLO die = Globals.Die;
                Globals.BusesConfig.RefreshBuses();
                int num4 = die.instances.count - 1;
                int num2 = 0;
                while (num2 <= num4)
                {
                    // Instances are matched to loaded tiles by name, and an instance with no tile
                    // of that name in TileBuf adds nothing to the bus list.
                    TileBLO tilebyName = Globals.TileBuf.GetTilebyName(die.instances.Item[num2].name);
                    if (tilebyName == null)
                    {
                        num2++;
                        continue;
                    }
                    if (tilebyName.Summary.ComboSetting != null)
                    {
                        // The setting's size is an inclusive upper bound on lx, so a size of 2
                        // visits lx[0], lx[1] and lx[2].
                        int num5 = tilebyName.Summary.ComboSetting.Length - 1;
                        int num = 0;
                        while (num <= num5)
                        {
                            int size = tilebyName.Summary.ComboSetting[num].size;
                            int index = 0;
                            while (index <= size)
                            {
                                // Rows whose combo is disabled are skipped entirely. Type 1 and
                                // type 2 rows use the chosen combo text as the first argument and
                                // "setting(label)" as the second. For example, setting "VOUT",
                                // label "EN" and choice "GPIO1" give AddInput("GPIO1",
                                // "VOUT(EN)").
                                if (tilebyName.Summary.ComboSetting[num].lx[index].combo.Enabled)
                                {
                                    if (tilebyName.Summary.ComboSetting[num].lx[index].Type == 1)
                                    {
                                        // The combo text is lower-cased before the compare, so
                                        // "nc", "NC" and "Nc" all leave the row off the bus list.
                                        if (Operators.CompareString(tilebyName.Summary.ComboSetting[num].lx[index].combo.Text.ToLower(), "nc", false) != 0 & tilebyName.Summary.ComboSetting[num].lx[index].combo.Enabled)
                                        {
                                            Globals.BusesConfig.AddInput(tilebyName.Summary.ComboSetting[num].lx[index].combo.Text, tilebyName.Summary.ComboSetting[num].name + "(" + tilebyName.Summary.ComboSetting[num].lx[index].label.Text + ")");
                                        }
                                    }
                                    if (tilebyName.Summary.ComboSetting[num].lx[index].Type == 2)
                                    {
                                        if (Operators.CompareString(tilebyName.Summary.ComboSetting[num].lx[index].combo.Text.ToLower(), "nc", false) != 0 & tilebyName.Summary.ComboSetting[num].lx[index].combo.Enabled)
                                        {
                                            Globals.BusesConfig.AddOutput(tilebyName.Summary.ComboSetting[num].lx[index].combo.Text, tilebyName.Summary.ComboSetting[num].name + "(" + tilebyName.Summary.ComboSetting[num].lx[index].label.Text + ")");
                                        }
                                    }
                                    // Type 3 and type 4 rows have no "nc" check, and they pass the
                                    // combo text as the second argument rather than the first.
                                    if ((tilebyName.Summary.ComboSetting[num].lx[index].Type == 3) & tilebyName.Summary.ComboSetting[num].lx[index].combo.Enabled)
                                    {
                                        // When Mfunction.Existed finds the setting name in STDBUS,
                                        // that name is the first argument; otherwise the row's
                                        // label text is used.
                                        if (Mfunction.Existed(Mfunction.STDBUS, tilebyName.Summary.ComboSetting[num].name))
                                        {
                                            Globals.BusesConfig.AddInput(tilebyName.Summary.ComboSetting[num].name, tilebyName.Summary.ComboSetting[num].lx[index].combo.Text);
                                        }
                                        else
                                        {
                                            Globals.BusesConfig.AddInput(tilebyName.Summary.ComboSetting[num].lx[index].label.Text, tilebyName.Summary.ComboSetting[num].lx[index].combo.Text);
                                        }
                                    }
                                    if ((tilebyName.Summary.ComboSetting[num].lx[index].Type == 4) & tilebyName.Summary.ComboSetting[num].lx[index].combo.Enabled)
                                    {
                                        if (Mfunction.Existed(Mfunction.STDBUS, tilebyName.Summary.ComboSetting[num].name))
                                        {
                                            Globals.BusesConfig.AddOutput(tilebyName.Summary.ComboSetting[num].name, tilebyName.Summary.ComboSetting[num].lx[index].combo.Text);
                                        }
                                        else
                                        {
                                            Globals.BusesConfig.AddOutput(tilebyName.Summary.ComboSetting[num].lx[index].label.Text, tilebyName.Summary.ComboSetting[num].lx[index].combo.Text);
                                        }
                                    }
                                }
                                index++;
                            }
                            num++;
                        }
                    }
                    // comboInput rows are not filtered by Enabled. For a name found in STDBUS the
                    // row becomes an input whose choice is "nc"-filtered; any other row becomes an
                    // output named by its combo text, with no "nc" filter in that branch.
                    if (tilebyName.Summary.comboInput != null)
                    {
                        int num6 = tilebyName.Summary.comboInput.Length - 1;
                        int num = 0;
                        while (num <= num6)
                        {
                            // As with ComboSetting, size is inclusive, so the loop reads size + 1
                            // entries of lx.
                            int num9 = tilebyName.Summary.comboInput[num].size;
                            int index = 0;
                            while (index <= num9)
                            {
                                if (Mfunction.Existed(Mfunction.STDBUS, tilebyName.Summary.comboInput[num].name))
                                {
                                    if (Operators.CompareString(tilebyName.Summary.comboInput[num].lx[index].combo.Text.ToLower(), "nc", false) != 0)
                                    {
                                        Globals.BusesConfig.AddInput(tilebyName.Summary.comboInput[num].name, tilebyName.Summary.comboInput[num].lx[index].combo.Text);
                                    }
                                }
                                else
                                {
                                    Globals.BusesConfig.AddOutput(tilebyName.Summary.comboInput[num].lx[index].combo.Text, tilebyName.Summary.comboInput[num].name + "(" + tilebyName.Summary.comboInput[num].lx[index].label.Text + ")");
                                }
                                index++;
                            }
                            num++;
                        }
                    }
                    // Only module inputs whose bus_select reduces to an empty string through
                    // trimall are added, each as an output named by its first entry in buses.
                    if (tilebyName.modules != null)
                    {
                        int num8 = tilebyName.modules.count - 1;
                        int num = 0;
                        while (num <= num8)
                        {
                            if (tilebyName.modules.Item[num].inputs != null)
                            {
                                int num11 = tilebyName.modules.Item[num].inputs.count - 1;
                                int index = 0;
                                while (index <= num11)
                                {
                                    // Any exception while reading one port is swallowed, so that
                                    // port adds nothing and the loop goes on to the next port.
                                    try
                                    {
                                        if (Operators.CompareString(Mfunction.trimall(tilebyName.modules.Item[num].inputs.Item[index].bus_select), "", false) == 0)
                                        {
                                            Globals.BusesConfig.AddOutput(tilebyName.modules.Item[num].inputs.Item[index].buses[0], tilebyName.Summary.comboInput[num].name + "(" + tilebyName.modules.Item[num].inputs.Item[index].name + ")");
                                        }
                                    }
                                    catch (Exception exception1)
                                    {
                                        ProjectData.SetProjectError(exception1);
                                        Exception exception = exception1;
                                        ProjectData.ClearProjectError();
                                    }
                                    index++;
                                }
                            }
                            num++;
                        }
                    }
                    // This mirrors the comboInput block with the directions swapped. Names in
                    // STDBUS become outputs without "nc"; other rows become inputs labelled
                    // "name(label)".
                    if (tilebyName.Summary.ComboOutput != null)
                    {
                        int num7 = tilebyName.Summary.ComboOutput.Length - 1;
                        int num = 0;
                        while (num <= num7)
                        {
                            int num10 = tilebyName.Summary.ComboOutput[num].size;
                            int index = 0;
                            while (index <= num10)
                            {
                                if (Mfunction.Existed(Mfunction.STDBUS, tilebyName.Summary.ComboOutput[num].name))
                                {
                                    if (Operators.CompareString(tilebyName.Summary.ComboOutput[num].lx[index].combo.Text.ToLower(), "nc", false) != 0)
                                    {
                                        Globals.BusesConfig.AddOutput(tilebyName.Summary.ComboOutput[num].name, tilebyName.Summary.ComboOutput[num].lx[index].combo.Text);
                                    }
                                }
                                else
                                {
                                    Globals.BusesConfig.AddInput(tilebyName.Summary.ComboOutput[num].lx[index].combo.Text, tilebyName.Summary.ComboOutput[num].name + "(" + tilebyName.Summary.ComboOutput[num].lx[index].label.Text + ")");
                                }
                                index++;
                            }
                            num++;
                        }
                    }
                    // Module outputs are the mirror case: a port with an empty bus_select becomes
                    // an input named by its first entry in buses.
                    if (tilebyName.modules != null)
                    {
                        int num12 = tilebyName.modules.count - 1;
                        int num = 0;
                        while (num <= num12)
                        {
                            if (tilebyName.modules.Item[num].outputs != null)
                            {
                                int num15 = tilebyName.modules.Item[num].outputs.count - 1;
                                int index = 0;
                                while (index <= num15)
                                {
                                    // As above, an exception while reading one port only drops
                                    // that port.
                                    try
                                    {
                                        if (Operators.CompareString(Mfunction.trimall(tilebyName.modules.Item[num].outputs.Item[index].bus_select), "", false) == 0)
                                        {
                                            Globals.BusesConfig.AddInput(tilebyName.modules.Item[num].outputs.Item[index].buses[0], tilebyName.Summary.comboInput[num].name + "(" + tilebyName.modules.Item[num].outputs.Item[index].name + ")");
                                        }
                                    }
                                    catch (Exception exception3)
                                    {
                                        ProjectData.SetProjectError(exception3);
                                        Exception exception2 = exception3;
                                        ProjectData.ClearProjectError();
                                    }
                                    index++;
                                }
                            }
                            num++;
                        }
                    }
                    num2++;
                }
                // AddtoPan runs once, after every instance has been read, and only then is the
                // panel made visible again.
                Globals.BusesConfig.AddtoPan();
                Globals.BusesConfig.BusVisible(true);
                die = null;
            }
        }

        /// <summary>
        /// Reloads everything for the chosen die. It empties the panels and the tile buffer, picks
        /// folders, builds the die and restores its stored registers with Working set. It then
        /// fills LstTile and redraws the current tab. The list is disabled for the whole run.
        /// </summary>
        private void LstDie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disposing a WinForms control removes it from its parent's Controls collection, so
            // each while loop shrinks the collection until it is empty.
            Varies.Item.Clear();
            while (Globals.BitMappan.Controls.Count > 0)
            {
                Globals.BitMappan.Controls[0].Dispose();
            }
            while (Globals.pansetting.Controls.Count > 0)
            {
                Globals.pansetting.Controls[0].Dispose();
            }
            while (this.Panel3.Controls.Count > 0)
            {
                this.Panel3.Controls[0].Dispose();
            }
            // Collecting, waiting for finalizers and collecting again lets the finalizers of the
            // disposed controls run, and then reclaims whatever those finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            this.LstDie.Enabled = false;
            this.LstDie.Cursor = Cursors.AppStarting;
            // The tile buffer and I2CMode are reset even when SelectedIndex is -1, so clearing the
            // selection leaves no tiles loaded.
            Globals.TileBuf.Item.Clear();
            Mfunction.I2CMode = 0;
            if (this.LstDie.SelectedIndex >= 0)
            {
                // The current product store is saved before anything else, because OpenStore later
                // replaces Globals.ProductStore with a new one for this die.
                Globals.ProductStore.SaveFile();
                // A subfolder named after the die is used when it exists; otherwise the base
                // folder is used. The path is joined with no separator, so with an OldTileDir of
                // "Tiles\" and a die "X1" the result is "Tiles\X1\". This works only when
                // OldTileDir ends in a separator.
                if (Directory.Exists(Globals.OldTileDir + this.LstDie.Text))
                {
                    Globals.TileDir = Globals.OldTileDir + this.LstDie.Text + @"\";
                }
                else
                {
                    Globals.TileDir = Globals.OldTileDir;
                }
                if (Directory.Exists(Globals.OldScriptDir + this.LstDie.Text))
                {
                    Globals.ScriptDir = Globals.OldScriptDir + this.LstDie.Text + @"\";
                }
                else
                {
                    Globals.ScriptDir = Globals.OldScriptDir;
                }
                // LoadScript runs after ScriptDir is set, so it reads from the per-die folder
                // whenever that folder exists.
                Globals.AccessControl.LoadScript();
                // DieTemp gets the new die, but the code after this reads Globals.Die, and uses
                // DieTemp again only for SetCoding.
                Globals.DieTemp = new DieBLO();
                Globals.DieTemp.NewDie(this.LstDie.Text);
                this.LstTile.Items.Clear();
                // The toolbar shows the die name. With Instrument set to 1, LbProductName replaces
                // it when that value is not empty.
                if (Globals.Die.name != null)
                {
                    this.ToolStripLabel_NameProduct.Text = Globals.Die.name;
                    if (Globals.Instrument == 1)
                    {
                        if (Operators.CompareString(Globals.Die.LbProductName, "", false) != 0)
                        {
                            this.ToolStripLabel_NameProduct.Text = Globals.Die.LbProductName;
                        }
                    }
                }
                this.SetGUI_Name();
                // The die-specific controls below are chosen by exact, case-sensitive compares of
                // the selected item text.
                if (Operators.CompareString(this.LstDie.SelectedItem.ToString(), "ACT85220", false) == 0)
                {
                    Globals.AccessControl.Grb_CapRead.Visible = true;
                    this.Tsstatus.Text = "";
                    // The button caption names the action opposite to its checked state: when
                    // checked it reads "OFF", and when unchecked it reads "ON".
                    if (this.Tspower.Checked)
                    {
                        this.Tspower.Text = "CIPS OFF";
                    }
                    else
                    {
                        this.Tspower.Text = "CIPS ON";
                    }
                }
                else
                {
                    Globals.AccessControl.Grb_CapRead.Visible = false;
                    this.Tsstatus.Text = "";
                    if (this.Tspower.Checked)
                    {
                        this.Tspower.Text = "POWER OFF";
                    }
                    else
                    {
                        this.Tspower.Text = "POWER ON";
                    }
                }
                if ((Operators.CompareString(this.LstDie.SelectedItem.ToString(), "ACT43750", false) == 0) | (Operators.CompareString(this.LstDie.SelectedItem.ToString(), "ACT43850", false) == 0))
                {
                    Globals.AccessControl.Gr_SetGPIO_ForHP34.Visible = true;
                }
                else
                {
                    Globals.AccessControl.Gr_SetGPIO_ForHP34.Visible = false;
                }
                if (Operators.CompareString(this.LstDie.SelectedItem.ToString(), "ACT27110", false) == 0)
                {
                    this.btnCharger.Visible = true;
                }
                else
                {
                    this.btnCharger.Visible = false;
                }
                DieBLO die = Globals.Die;
                die.AddToCodingMatrix();
                Globals.ProductMaxLevel = die.Maxlevel;
                // The access-control state is saved before Setup runs, so the settings in effect
                // for the previous die are written before the controls are set up again.
                this.AccessControlSave();
                Globals.AccessControl.Setup();
                // While Working is true, TileDataChanged updates only the coding matrix and does
                // not write to ProductStore. This stops the values just loaded from the store from
                // being written back to it during OpenStore and SetCoding.
                this.Working = true;
                this.OpenStore();
                Globals.DieTemp.SetCoding();
                this.Working = false;
                // Instances and TileBuf.Item are read with the same index, so entry i of one must
                // be the tile for entry i of the other.
                int num2 = die.instances.count - 1;
                int index = 0;
                while (index <= num2)
                {
                    Globals.TileBuf.Item[index].Summary.SetCtrByte(die.instances.Item[index].ByteValue);
                    // A tile is listed unless its TileDisplayLevel is 1 while glbDisplayLevel is
                    // not 0. For example, level 1 with glbDisplayLevel 0 is listed, but level 1
                    // with glbDisplayLevel 2 is hidden.
                    if ((die.instances.Item[index].TileDisplayLevel != 1) | (Globals.glbDisplayLevel == 0))
                    {
                        this.LstTile.Items.Add(die.instances.Item[index].name);
                    }
                    index++;
                }
                if (this.LstTile.Items.Count > 0)
                {
                    // Setting -1 and then 0 makes sure SelectedIndexChanged fires, so
                    // LstTile_SelectedIndexChanged wires up the first listed tile.
                    this.LstTile.SelectedIndex = -1;
                    this.LstTile.SelectedIndex = 0;
                }
                // This runs even when LstTile is empty and needs TileBuf to hold at least one
                // tile.
                Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
                // Only tab 0 (configuration) and tab 3 (bus edge) are rebuilt here; any other tab
                // keeps what it showed.
                if (this.Tabmain.SelectedIndex == 0)
                {
                    this.SetTabConfiguration();
                }
                else if (this.Tabmain.SelectedIndex == 3)
                {
                    this.SetBusedge();
                }
                die = null;
                this.GetStartupPath();
                if (Globals.Instrument == 1)
                {
                    // With Instrument set to 1, the CIPS power-on list is reloaded, Vin is sorted
                    // and GraphSignal is reset to 0.
                    Globals.CipsPoweron = this.GetListCipsPowerOn();
                    this.SortVin();
                    Globals.GraphSignal = 0;
                }
            }
            this.LstDie.Cursor = Cursors.Default;
            this.LstDie.Enabled = true;
        }

        /// <summary>
        /// Takes the window title from the first .exe in the startup folder whose lower-cased path
        /// contains "gui rev". It removes the startup path, every backslash and ".exe", so a file
        /// named "X GUI Rev 3.exe" gives "X GUI Rev 3". The ".exe" replace is case-sensitive. With
        /// no matching file, the title is the die name followed by " GUI".
        /// </summary>
        private void SetGUI_Name()
        {
            string[] files = Directory.GetFiles(Application.StartupPath, "*.exe");
            foreach (string str in files)
            {
                if (str.ToLower().Contains("gui rev"))
                {
                    Globals.gTitleFrm = Strings.Replace(str, Application.StartupPath, "", 1, -1, CompareMethod.Binary);
                    Globals.gTitleFrm = Strings.Replace(Globals.gTitleFrm, @"\", "", 1, -1, CompareMethod.Binary);
                    Globals.gTitleFrm = Strings.Replace(Globals.gTitleFrm, ".exe", "", 1, -1, CompareMethod.Binary);
                    this.Label2.Text = Globals.gTitleFrm;
                    this.Text = Globals.gTitleFrm;
                    return;
                }
            }
            this.Label2.Text = Globals.Die.name + " GUI";
            this.Text = Globals.Die.name + " GUI";
        }

        /// <summary>
        /// Lays out every display-level-2 combo of every tile on Panel3. Each setting with such
        /// rows gets a bold header, then its rows fill two columns. A placeholder label is shown
        /// and painted through DoEvents while the layout runs.
        /// </summary>
        public void SetTabConfiguration()
        {
            this.Panel3.AutoScroll = false;
            this.Panel3.Controls.Clear();
            Label l = new Label {
                Text = "Loading Configuration ...",
                TextAlign = ContentAlignment.MiddleCenter,
                AutoSize = false,
                Size = this.Panel3.Size,
                Anchor = AnchorStyles.None
            };
            this.Panel3.Controls.Add(l);
            Application.DoEvents();
            // The layout is a left margin of 2, a column width of 430, a top of 3, a row height of
            // 30, and a label width of 185, which is also the combo's offset from its label.
            int x = 2;
            int num7 = 430;
            int y = 3;
            int num8 = 30;
            int num9 = 0xb9;
            if (Globals.TileBuf.Item != null)
            {
                int num6 = 0;
                int num5 = -1;
                this.Panel3.SuspendLayout();
                int num17 = Globals.TileBuf.Item.Count - 1;
                int num4 = 0;
                while (num4 <= num17)
                {
                    if (Globals.TileBuf.Item[num4].Summary.ComboSetting == null)
                    {
                        num4++;
                        continue;
                    }
                    int num18 = Globals.TileBuf.Item[num4].Summary.ComboSetting.Length - 1;
                    int num3 = 0;
                    while (num3 <= num18)
                    {
                        if (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx != null)
                        {
                            int num14 = 0;
                            int num19 = Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx.Length - 1;
                            int num2 = 0;
                            // num14 counts the slots: display-level-2 rows with an index of 0.
                            // Rows with any other index share the slot of the index-0 row before
                            // them.
                            while (num2 <= num19)
                            {
                                if ((Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num2].displaylevel == 2) & (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num2].index == 0))
                                {
                                    num14++;
                                }
                                num2++;
                            }
                            // A setting with no slots gets no header and does not reset the
                            // column. num5 is the running row number, and the header takes the
                            // next row.
                            if (num14 > 0)
                            {
                                num6 = 0;
                                num5++;
                                Label label2 = new Label {
                                    Size = new Size(num9, 0x18),
                                    Text = Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].name,
                                    Font = new Font("arial", 10f, FontStyle.Bold)
                                };
                                this.Panel3.Controls.Add(label2);
                                label2.Location = new Point(2, y + (num5 * num8));
                            }
                            // This is the number of slots per column, num14 / 2 rounded up. For
                            // example, 5 slots gives 3, so the first column holds 3 slots and the
                            // second holds 2.
                            int num13 = (int) Math.Round((double) (((num14 % 2) != 0) ? ((num14 + 1) / 2) : (num14 / 2)));
                            int num15 = 0;
                            int num20 = Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx.Length - 1;
                            int num1 = 0;
                            while (num1 <= num20)
                            {
                                if (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].displaylevel == 2)
                                {
                                    // A row described as "status" is disabled first. A non-zero
                                    // visibility result below can still enable it again.
                                    if (Operators.CompareString(Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].description.ToLower(), "status", false) == 0)
                                    {
                                        Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo.Enabled = false;
                                    }
                                    this.Panel3.Controls.Add(Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label);
                                    this.Panel3.Controls.Add(Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo);
                                    // Rows in one slot overlap. The row whose visible expression
                                    // evaluates to non-zero through Calculate_cips is brought to
                                    // the front and enabled, and the others are disabled.
                                    if (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].visible != null)
                                    {
                                        if (Modules.Calculate_cips(Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].visible, Globals.TileBuf.Item[num4], Globals.TileBuf) != 0.0)
                                        {
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo.BringToFront();
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.BringToFront();
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo.Enabled = true;
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.Enabled = true;
                                        }
                                        else
                                        {
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo.Enabled = false;
                                            Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.Enabled = false;
                                        }
                                    }
                                    // Each index-0 row starts a new slot line, so num15 is the
                                    // slot's row offset under the header.
                                    if (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].index == 0)
                                    {
                                        num15++;
                                    }
                                    // Tracing 5 slots with the header at num5 = 0: slots 1 to 3 go
                                    // at x = 2 on rows 1 to 3 (y 33, 63, 93), and slots 4 and 5 go
                                    // at x = 432 on rows 1 and 2.
                                    Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.Location = new Point(x + (num6 * num7), y + ((num5 + num15) * num8));
                                    Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].combo.Location = new Point(Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.Location.X + num9, Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1].label.Location.Y - 3);
                                    try
                                    {
                                        // Once the first column is full and the next row starts a
                                        // new slot, the layout moves to column 1 from the first
                                        // row under the header. On the last row, lx[num1 + 1] is
                                        // out of range, and the exception is caught and ignored.
                                        if ((num13 == num15) && (Globals.TileBuf.Item[num4].Summary.ComboSetting[num3].lx[num1 + 1].index == 0))
                                        {
                                            num6 = 1;
                                            num15 = 0;
                                        }
                                    }
                                    catch (Exception exception1)
                                    {
                                        ProjectData.SetProjectError(exception1);
                                        Exception exception = exception1;
                                        ProjectData.ClearProjectError();
                                    }
                                }
                                num1++;
                            }
                            // Skipping num13 rows moves the next header below the taller first
                            // column. In the example, num5 becomes 3 and the next header goes on
                            // row 4, at y = 123.
                            num5 += num13;
                        }
                        num3++;
                    }
                    num4++;
                }
                // The placeholder is removed and scrolling turned back on only here. When
                // TileBuf.Item is null, the placeholder stays and AutoScroll stays off.
                this.Panel3.ResumeLayout();
                this.Panel3.Controls.Remove(l);
                this.Panel3.AutoScroll = true;
            }
        }

        /// <summary>
        /// When the tab changes to any page other than 1 while Globals.CtrByteChange is set, the
        /// combos are refreshed through tile 0, with SIO hidden during the refresh. The flag is not
        /// cleared here.
        /// </summary>
        private void SetTabRegulator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.SIO.SelectedIndex == 1) & Globals.CtrByteChange)
            {
                this.SIO.Visible = false;
                Globals.TileBuf.Item[0].Summary.UpdateAllCombo();
                this.SIO.Visible = true;
            }
        }

        /// <summary>
        /// Replaces Globals.ProductStore with a store for the current die and, if its file opens,
        /// copies each stored entry's value and read/write type into the registers and the coding
        /// rows. The try wraps the whole loop, so the first failing entry stops the entries after
        /// it. If the file does not open, I2C falls back to a 400 kHz clock with quick mode on.
        /// With no die loaded, nothing changes.
        /// </summary>
        public void OpenStore()
        {
            if (Globals.Die != null)
            {
                Globals.ProductStore = new ProductStorage {
                    DieName = Globals.Die.name
                };
                if (Globals.ProductStore.OpenFile())
                {
                    try
                    {
                        int num2 = Globals.ProductStore.Count - 1;
                        int num = 0;
                        while (num <= num2)
                        {
                            Files.SetRegisterStore(Globals.ProductStore.get_GroupID(num), Globals.ProductStore[num], Globals.ProductStore.get_Value(num));
                            Files.SetRegisterRWType(Globals.ProductStore.get_GroupID(num), Globals.ProductStore[num], Globals.ProductStore.get_RWType(num));
                            Globals.SetCodingRowRWTypeByAddress(Globals.ProductStore.get_GroupID(num), Globals.ProductStore[num], "", Globals.ProductStore.get_RWType(num));
                            num++;
                        }
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        Exception exception = exception1;
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    Mfunction.I2CFrequency = Mfunction.I2CClock._400Khz;
                    Mfunction.I2CQuickMode = true;
                }
            }
        }

        /// <summary>
        /// Does nothing when ACStorage is null. Otherwise it always copies the access-control
        /// settings into the store, but writes the file only when the store has a non-empty
        /// DieName.
        /// </summary>
        public void AccessControlSave()
        {
            if (Globals.ACStorage != null)
            {
                Globals.AccessControl.GetAccessControlToStore();
                if (Operators.CompareString(Globals.ACStorage.DieName, "", false) != 0)
                {
                    Globals.ACStorage.SaveFile();
                }
            }
        }

        /// <summary>
        /// Returns the count that GetGuiResources gives for this process with a flag of 1. The
        /// Process object is disposed after the call.
        /// </summary>
        public static int UserObjects()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return Convert.ToInt32(GetGuiResources(process.Handle, 1));
            }
        }

        /// <summary>
        /// Acts only when the session is unlocked or Instrument is 1, and the count from
        /// UserObjects is above 6000 (0x1770). It then disposes every control on BitMappan and
        /// forces a full collection. It returns true so the caller knows to rebuild the tile whose
        /// controls were dropped.
        /// </summary>
        public bool CheckUserObjectAndClearCake()
        {
            if ((Globals.glb_stt_unlock | (Globals.Instrument == 1)) && (UserObjects() > 0x1770))
            {
                while (Globals.BitMappan.Controls.Count > 0)
                {
                    Globals.BitMappan.Controls[0].Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the current tile. If the user-object cleanup ran, the last selected tile is set
        /// up again and its control byte restored. The selected name is then matched to a die
        /// instance, and that tile's Summary events are connected to this form.
        /// </summary>
        private void LstTile_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LstTile.Enabled = false;
            this.LstTile.Cursor = Cursors.AppStarting;
            int index = -1;
            if (this.CheckUserObjectAndClearCake())
            {
                Globals.TileBuf.Item[this.TileIndexDisposed].Summary.setup();
                Globals.TileBuf.Item[this.TileIndexDisposed].Summary.SetCtrByte(Globals.Die.instances.Item[this.TileIndexDisposed].ByteValue);
            }
            if (this.LstTile.SelectedIndex > -1)
            {
                // Names are compared lower-cased through Mfunction.Compare. The loop does not stop
                // at a match, so when several instances match, the last one wins, and index stays
                // -1 when none match.
                string selectedName = Strings.LCase(Conversions.ToString(this.LstTile.Items[this.LstTile.SelectedIndex]));
                int num4 = Information.UBound(Globals.Die.instances.Item, 1);
                for (int i = 0; i <= num4; i++)
                {
                    if (Mfunction.Compare(selectedName, Strings.LCase(Globals.Die.instances.Item[i].name)))
                    {
                        index = i;
                        // TileIndexDisposed records the selected instance, so the next cleanup
                        // knows which tile to set up again.
                        this.TileIndexDisposed = i;
                    }
                }
                try
                {
                    if (Globals.Die != null)
                    {
                        DieBLO die = Globals.Die;
                        Globals.TileInstanceCurrent = die.instances.Item[index];
                        Globals.TileCurrent = Globals.TileBuf.GetTilebyName(Globals.TileInstanceCurrent.name);
                        try
                        {
                            // The handler is removed before it is added again, so reselecting the
                            // same tile does not attach TileDataChanged twice. The try covers the
                            // case where TileCurrent is null.
                            Globals.TileCurrent.Summary.Data_changed -= new ClsTilesummary.Data_changedEventHandler(this.TileDataChanged);
                        }
                        catch (Exception exception1)
                        {
                            ProjectData.SetProjectError(exception1);
                            Exception exception = exception1;
                            ProjectData.ClearProjectError();
                        }
                        if (Globals.TileCurrent != null)
                        {
                            // The instance's read/write types are applied before SetGuide and
                            // SetCombos, and only then are the events attached, so setup changes
                            // made before that point do not reach TileDataChanged.
                            Globals.TileCurrent.Summary.SetArrayRWType(Globals.TileInstanceCurrent._RWType);
                            Globals.TileCurrent.Summary.SetGuide();
                            Globals.TileCurrent.Summary.SetCombos();
                            Globals.TileCurrent.Summary.Data_changed += new ClsTilesummary.Data_changedEventHandler(this.TileDataChanged);
                            Globals.TileCurrent.Summary.UnSelected += new ClsTilesummary.UnSelectedEventHandler(this.UnSelectMenu);
                            Globals.TileCurrent.Summary.RightClick += new ClsTilesummary.RightClickEventHandler(this.Right_Click);
                        }
                        die = null;
                    }
                    this.LstTile.Cursor = Cursors.Default;
                }
                catch (Exception exception3)
                {
                    ProjectData.SetProjectError(exception3);
                    Exception exception2 = exception3;
                    ProjectData.ClearProjectError();
                }
            }
            this.LstTile.Enabled = true;
        }

        /// <summary>
        /// Receives parallel arrays from a tile's Summary, where entry i of each array describes
        /// one changed register. Each address goes through HEX_TO_DEC and is written to the coding
        /// matrix. It is written to ProductStore only while Working is false. The try is outside
        /// the loop, so an exception, for example from a shorter value, grpID or expansion array,
        /// skips every entry after it.
        /// </summary>
        public void TileDataChanged(string[] address, byte[] value, byte[] grpID, byte[] expansion)
        {
            try
            {
                if (address.Length > 0)
                {
                    int num2 = address.Length - 1;
                    for (int i = 0; i <= num2; i++)
                    {
                        if (!this.Working)
                        {
                            Globals.ProductStore.set_Register(grpID[i], Mfunction.HEX_TO_DEC(address[i]), (byte) value[i]);
                        }
                        Globals.SetCodingRowByAddress(Mfunction.HEX_TO_DEC(address[i]), (byte) value[i], grpID[i], expansion[i]);
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills LstDie with one entry per file in DieDir whose extension is exactly ".xml", using
        /// the case-sensitive compare, so ".XML" files are left out. Each base name passes through
        /// CutDieName by reference, and a name it empties is not listed. Setting -1 and then 0
        /// makes the first die load through LstDie_SelectedIndexChanged.
        /// </summary>
        public void GetListDie()
        {
            string[] files = Directory.GetFiles(Globals.DieDir);
            this.LstDie.Items.Clear();
            foreach (string str2 in files)
            {
                if (Operators.CompareString(Path.GetExtension(str2), ".xml", false) == 0)
                {
                    string str = Path.GetFileNameWithoutExtension(str2);
                    this.CutDieName(ref str);
                    if (Operators.CompareString(str, "", false) != 0)
                    {
                        this.LstDie.Items.Add(str);
                    }
                }
            }
            this.LstDie.SelectedIndex = -1;
            if (this.LstDie.Items.Count > 0)
            {
                this.LstDie.SelectedIndex = 0;
            }
        }
    }
}
