using System.Linq;
using System.Windows.Forms;
using GARVOVAN;
using Xunit;

namespace GARVOVAN.Tests
{
    public class StartTests
    {
        static string Row(int row)
        {
            string s = "";
            for (int c = 0; c <= 13; c++) s += Globals.CodingMatrix[c, row].Value + (c == 13 ? "" : "|");
            return s;
        }

        [Fact]
        public void J1_StartListsTheSampleDieAndLoadsIt()
        {
            Ui.Run(() =>
            {
                Frmmain main = Ui.Program();
                main.LstDie.SelectedIndex = -1;
                main.LstDie.SelectedIndex = main.LstDie.Items.IndexOf("DEMO1");
                Assert.Equal(new object[] { "ACT27110", "DEMO1" }, main.LstDie.Items.Cast<object>().OrderBy(o => o).ToArray());
                Assert.Equal(new object[] { "BUCK1", "LDO1" }, new System.Collections.ArrayList(main.LstTile.Items).ToArray());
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
                Frmmain main = Ui.Program();
                main.Tabmain.SelectedIndex = 1;
                main.LstTile.SelectedIndex = 1;
                Assert.Equal("LDO1", Globals.TileCurrent.name);
                Control flow = main.plnBitmap.Controls[0];
                Assert.Equal(2, flow.Controls.Count);
                Assert.Same(Globals.TileCurrent.Summary.CtrBytes[1], flow.Controls[1]);
                Assert.Contains(Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo, main.plnSetting.Controls.Cast<Control>());
                Assert.Equal("2.50 V", Globals.TileCurrent.Summary.ComboSetting[0].lx[0].combo.Text);
                main.SIO.SelectedIndex = 1;
                main.Tabmain.SelectedIndex = 0;
                Assert.Contains(Globals.TileBuf[0].Summary.ComboSetting[0].lx[0].combo, main.Panel3.Controls.Cast<Control>());
            });
        }
    }
}
