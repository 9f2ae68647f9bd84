/*
 * Tests die loading, tile display, drop-downs, bit editing, masks and per-die storage on DEMO1 by
 * driving the main form's controls and checking Globals. Most tests start from Fresh, which
 * selects tab index 1 and a tile. Results are read back from Globals.CodingMatrix, the current
 * tile's CtrBytes and combos, and the XML stores under Temp.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    /// <summary>
    /// Jobs J1 to J5 on the sample die DEMO1, through the program's own handlers.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Joins cells 0 to 13 of one CodingMatrix row with "|" and no trailing bar, giving for
        /// example "BUCK1|BUCK1_CTRL|10|...|0". Column 11 holds the register value in hex.
        /// </summary>
        static string Row(int row)
        {
            string s = "";
            for (int c = 0; c <= 13; c++) s += Globals.CodingMatrix[c, row].Value + (c == 13 ? "" : "|");
            return s;
        }

        /// <summary>
        /// The main form with DEMO1 loaded afresh (no stored values) and the given tile picked.
        /// </summary>
        static Frmmain Fresh(int tile)
        {
            // Tab index 1 must be selected before the tile, so the tile's boxes are placed in
            // plnBitmap and plnSetting.
            Frmmain main = Ui.Program();
            main.Tabmain.SelectedIndex = 1;
            main.LstTile.SelectedIndex = tile;
            return main;
        }

        [Fact]
        public void J1_StartListsTheSampleDieAndLoadsIt()
        {
            Ui.Run(() =>
            {
                Frmmain main = Fresh(0);
                // The die names are sorted, so the check does not depend on the order in which
                // dies were found.
                Assert.Equal(new object[] { "ACT27110", "DEMO1" }, main.LstDie.Items.Cast<object>().OrderBy(o => o).ToArray());
                Assert.Equal(new object[] { "BUCK1", "LDO1" }, main.LstTile.Items.Cast<object>().ToArray());
                Assert.Equal("DEMO1", main.ToolStripLabel_NameProduct.Text);
                Assert.Equal("DEMO1 GUI", main.Text);
                Assert.Equal(4, Globals.CodingMatrix.RowCount);
                Assert.Equal("BUCK1|BUCK1_CTRL|10|0|0|0|0|0|1|0|1|05|1|0", Row(0));
                Assert.Equal("LDO1|LDO1_STATUS|21|0|0|0|0|0|0|0|0|00|1|0", Row(3));
            });
        }

        [Fact]
        public void J2_PickingATileShowsItsRegisterBoxesAndDropDowns()
        {
            Ui.Run(() =>
            {
                Frmmain main = Fresh(1);
                Assert.Equal("LDO1", Globals.TileCurrent.name);
                Control flow = main.plnBitmap.Controls[0];
                Assert.Equal(2, flow.Controls.Count);
                Assert.Same(Globals.TileCurrent.Summary.CtrBytes[1], flow.Controls[1]);
                Assert.Contains(Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo, main.plnSetting.Controls.Cast<Control>());
                Assert.Equal("2.50 V", Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo.Text);
                main.SIO.SelectedIndex = 1;
                main.Tabmain.SelectedIndex = 0;
                // With SIO at 1 and tab 0 selected, the setting combo of the first buffered tile
                // is moved onto Panel3.
                Assert.Contains(Globals.TileBuf[0].Summary.ComboSetting[0].lx[0].combo, main.Panel3.Controls.Cast<Control>());
            });
        }

        [Fact]
        public void J3_SettingAndOptionDropDownsSetTheBitsAndFollowEachOther()
        {
            Ui.Run(() => Ui.Unlocked(() =>
            {
                Frmmain main = Fresh(1);
                Combo voltage = Globals.TileCurrent.Summary.ComboSetting[0].lx[0];
                Optionc preset = Globals.TileCurrent.Summary.ComboOptions[0].items[0];
                Assert.Contains(preset.ucOptionCtr, main.plnSetting.Controls.Cast<Control>());
                Assert.Equal("None", preset.ucOptionCtr.cbxValues.Text);
                voltage.combo.SelectedIndex = 3;
                // Voltage index 3 writes register value 16 into column 11 of row 2 (LDO1_CTRL).
                // The preset box then follows and shows High (3.3 V).
                Assert.Equal("16", Globals.CodingMatrix[11, 2].Value);
                Assert.Equal("High (3.3 V)", preset.ucOptionCtr.cbxValues.Text);
                preset.ucOptionCtr.cbxValues.SelectedIndex = 0;
                // Choosing preset index 0 works the other way round. It sets the register to 0x10,
                // moves the voltage box to 1.80 V and stores 0x10 in ProductStore at index 0.
                Assert.Equal(0x10, Globals.TileInstanceCurrent.ByteValue[0]);
                Assert.Equal("1.80 V", voltage.combo.Text);
                Assert.Equal(0x10, Globals.ProductStore.get_Value(0));
            }));
        }

        [Fact]
        public void J4_BitButtonsAndTypedHexOrBinaryChangeTheRegisterAndTheDropDownsFollow()
        {
            Ui.Run(() =>
            {
                Frmmain main = Fresh(0);
                main.SIO.SelectedIndex = 1;
                CtrByte ctrl = Globals.TileCurrent.Summary.CtrBytes[0];
                ((Button)ctrl.Gregister.Controls["Bt0"]).PerformClick();
                // BUCK1_CTRL starts at 0x05. The Bt0 click clears bit 0, giving 0x05 XOR 0x01 =
                // 0x04.
                Assert.Equal(0x04, Globals.TileInstanceCurrent.ByteValue[0]);
                Type(ctrl.Txthex, "0B");
                Assert.Equal(0x0B, ctrl.value);
                Assert.Equal("00001011", ctrl.Txtbin.Text);
                Type(ctrl.Txtbin, "00000011");
                // Binary 00000011 is shown as hex "03" in the coding row, and CtrByteChange
                // records that the register was edited.
                Assert.Equal("03", Globals.CodingMatrix[11, 0].Value);
                Assert.True(Globals.CtrByteChange);
                main.SIO.SelectedIndex = 0;
                // After SIO goes back to 0, the setting combo reads the edited value as 0.80 V.
                Assert.Equal("0.80 V", Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo.Text);
            });
        }

        static void Type(TextBox box, string text)
        {
            box.Text = text;
            // Setting Text alone raises no key events, so the protected OnKeyUp is called through
            // reflection with Enter. This runs the box's KeyUp handling as if Enter had been
            // released.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void J5_MaskFromTheRightClickMenuShowsOnTheBoxAndTheCodingRow()
        {
            Ui.Run(() => Ui.Unlocked(() =>
            {
                Frmmain main = Fresh(1);
                // Opens the right-click menu for register 1 of the tile (LDO1_STATUS), so
                // TsMaskRead applies to that register.
                main.Right_Click(1, 5, 5);
                main.TsMaskRead.PerformClick();
                CtrByte ctrl = Globals.TileCurrent.Summary.CtrBytes[1];
                Assert.Equal(Globals.RW_TYPE.nR, ctrl.RWType);
                Assert.Equal("Basic | Mask Read", ctrl.lbtype.Text);
                // A read mask adds "(R)" to the register name in column 1 of the coding row, and
                // the instance's entry 1 becomes 1.
                Assert.Equal("LDO1_STATUS(R)", Globals.CodingMatrix[1, 3].Value);
                Assert.Equal(1, Globals.TileInstanceCurrent[1]);
            }));
        }

        [Fact]
        public void StoredValuesAndMasksComeBackWhenTheDieIsLoadedAgain()
        {
            Ui.Run(() =>
            {
                Frmmain main = Fresh(1);
                Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo.SelectedIndex = 2;
                main.Right_Click(0, 5, 5);
                main.tsMaskWrite.PerformClick();
                // Selecting index -1 and then DEMO1 again forces a reload, which reads back the
                // values and masks stored in ProductStorage_DEMO1.xml.
                main.LstDie.SelectedIndex = -1;
                main.LstDie.SelectedIndex = main.LstDie.Items.IndexOf("DEMO1");
                string stored = File.ReadAllText(Path.Combine(Application.StartupPath, "Temp", "ProductStorage_DEMO1.xml"));
                // Combo index 2 stored 0x14 at address 20 of group 01, and the write mask from
                // Right_Click(0) is kept as rwtype 02.
                Assert.Contains("<groupID>01</groupID><address>20</address><value>14</value><rwtype>02</rwtype>", stored);
                Assert.Equal(0x14, Globals.Die.instances[1].ByteValue[0]);
                Assert.Equal(0x14, Globals.TileBuf[1].Summary[0]);
                Assert.Equal("LDO1_CTRL(W)", Globals.CodingMatrix[1, 2].Value);
            });
        }

        [Fact]
        public void ToolTabSettingsComeBackWithTheirDie()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                try
                {
                    Globals.AccessControl.chkUseScript.Checked = true;
                    main.LstDie.SelectedItem = "ACT27110";
                    Globals.AccessControl.chkUseScript.Checked = false;
                    main.LstDie.SelectedItem = "DEMO1";
                    // The script checkbox value is kept per die: DEMO1 gets back the true it had,
                    // even though it was false while ACT27110 was selected.
                    Assert.True(Globals.AccessControl.chkUseScript.Checked);
                }
                finally
                {
                    // Clearing the box and switching away and back again leaves DEMO1's saved
                    // setting false for later tests.
                    Globals.AccessControl.chkUseScript.Checked = false;
                    main.LstDie.SelectedItem = "ACT27110";
                    main.LstDie.SelectedItem = "DEMO1";
                }
            });
        }
    }
}
