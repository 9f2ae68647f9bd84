using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
    #region "Options"
    public class options
    {
        public string name;
        public List<Optionc> items = new List<Optionc>();
    }

    public class Optionc
    {
        public string Name;
        public int DisplayLevel;
        public string Description;
        public string SelectedItem;
        public string RefVarie = "";
        public string BitsSelectedItem;
        public OptionValues values = new OptionValues();
        public UCOption ucOptionCtr = new UCOption();

        public int SelectedIndexItem()
        {
            throw new NotImplementedException("#3");
        }

        public int Get_Display_Level_Option(byte glbDisplayLevel)
        {
            throw new NotImplementedException("#3");
        }

        public OptionCIndexes Get_extOptionCIndex(TilesBLO tiles)
        {
            throw new NotImplementedException("#3");
        }

        public void setUcButtonActivity(int selectedIndex)
        {
            throw new NotImplementedException("#3");
        }

        public bool setVisibleSubOptionAndCheckLocation(int selectedIndex, int y)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class OptionCIndexes
    {
        public int TileIndex = -1;
        public int OptionsIndex = -1;
        public int OptionCIndex = -1;
    }

    public class OptionValues
    {
        public List<OptionValue> items = new List<OptionValue>();

        public int GetIndexValidOptionValue(TileBLO tile, TilesBLO tiles, int selectedIndex)
        {
            throw new NotImplementedException("#3");
        }

        public int CtrbyteChangeGetIndexValidOptionValue(TileBLO tile, TilesBLO tiles)
        {
            throw new NotImplementedException("#3");
        }
    }

    public class OptionValue
    {
        public string Caption;
        public string ValueVarie;
        public options subOptions = new options();

        public bool setBitArr(ref TileBLO tile)
        {
            throw new NotImplementedException("#3");
        }

        public bool makeConnectionInBusRange(ref TilesBLO tiles, ref stdGlobalBuses buses)
        {
            throw new NotImplementedException("#3");
        }
    }

    /// <summary>
    /// The drop-down of one option: its caption, its values and the button that opens its
    /// sub-options.
    /// </summary>
    public class UCOption : UserControl
    {
        public Label lblCaption = new Label();
        public ComboBox cbxValues = new ComboBox();
        public Button btnUcOptionEntry = new Button();
    }
    #endregion
}
