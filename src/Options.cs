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

        public void addnode(XmlNode node, string path)
        {
            foreach (XmlNode n in node.SelectNodes(path))
            {
                Optionc o = new Optionc();
                o.addnode(n);
                items.Add(o);
            }
        }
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

        public void addnode(XmlNode node)
        {
            Name = FEGlobal.GetNodeString(node, "Name");
            Description = FEGlobal.GetNodeString(node, "Description");
            RefVarie = FEGlobal.GetNodeString(node, "RefVarie");
            DisplayLevel = (int)Math.Round(Conversion.Val(FEGlobal.GetNodeString(node, "DisplayLevel")));
            foreach (XmlNode n in node.SelectNodes("./values/Value"))
            {
                OptionValue v = new OptionValue();
                v.addnode(n);
                values.items.Add(v);
            }
        }

        /// <summary>
        /// The index of the value whose caption is SelectedItem; 0 when none is.
        /// </summary>
        public int SelectedIndexItem()
        {
            return Math.Max(values.items.FindIndex(v => Operators.CompareString(v.Caption, SelectedItem, false) == 0), 0);
        }

        /// <summary>
        /// As Combo.Get_Display_Level: at display level 0 every option shows, otherwise not the
        /// options of level 1 or 3.
        /// </summary>
        public int Get_Display_Level_Option(byte glbDisplayLevel)
        {
            if (glbDisplayLevel == 0) return 1;
            return (DisplayLevel != 1) & (DisplayLevel != 3) ? 1 : 0;
        }

        /// <summary>
        /// A sub-option named "tile.module" or "tile.module.option" stands for that module's
        /// options (OptionCIndex -1) or that option on the options tab. Any other name gives -1
        /// for all three.
        /// </summary>
        public OptionCIndexes Get_extOptionCIndex(TilesBLO tiles)
        {
            OptionCIndexes r = new OptionCIndexes();
            string[] p = Strings.Split(Name, ".");
            int t = p.Length < 2 ? -1 : tiles.exits(p[0]);
            if (t < 0) return r;
            options[] opts = tiles[t].Summary.ComboOptions;
            int m = opts == null ? -1 : Array.FindIndex(opts, o => Mfunction.Compare(o.name, p[1]));
            if (m < 0) return r;
            r.TileIndex = t;
            r.OptionsIndex = m;
            if (p.Length > 2) r.OptionCIndex = opts[m].items.FindIndex(o => Mfunction.Compare(o.Name, p[2]));
            return r;
        }

        /// <summary>
        /// The entry button shows when the chosen value has sub-options.
        /// </summary>
        public void setUcButtonActivity(int selectedIndex)
        {
            ucOptionCtr.btnUcOptionEntry.Visible = selectedIndex >= 0 && selectedIndex < values.items.Count && values.items[selectedIndex].subOptions.items.Count > 0;
        }

        /// <summary>
        /// Shows the sub-options of the chosen value and hides the others. False when a shown
        /// sub-option that is laid out on a panel sits at or above y, the option's own row.
        /// </summary>
        public bool setVisibleSubOptionAndCheckLocation(int selectedIndex, int y)
        {
            bool fits = true;
            for (int v = 0; v <= values.items.Count - 1; v++)
            {
                foreach (Optionc sub in values.items[v].subOptions.items)
                {
                    sub.ucOptionCtr.Visible = v == selectedIndex;
                    if (v == selectedIndex && sub.ucOptionCtr.Parent != null && sub.ucOptionCtr.Location.Y <= y) fits = false;
                }
            }
            return fits;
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

        /// <summary>
        /// The value that the registers hold now: the selected one when it still matches,
        /// else the first that matches. Count (shown as "None") when none does.
        /// </summary>
        public int GetIndexValidOptionValue(TileBLO tile, TilesBLO tiles, int selectedIndex)
        {
            if (selectedIndex >= 0 && selectedIndex < items.Count && items[selectedIndex].IsValid(tile, tiles)) return selectedIndex;
            int i = items.FindIndex(v => v.IsValid(tile, tiles));
            return i < 0 ? items.Count : i;
        }

        /// <summary>
        /// After a register box changed, the first value that matches the registers.
        /// </summary>
        public int CtrbyteChangeGetIndexValidOptionValue(TileBLO tile, TilesBLO tiles)
        {
            return GetIndexValidOptionValue(tile, tiles, -1);
        }
    }

    public class OptionValue
    {
        public string Caption;
        public string ValueVarie;
        public options subOptions = new options();
        public string data_select;
        public string data_value;
        public string Condition;
        public string connect_signal;
        public string connect_bus;

        public void addnode(XmlNode node)
        {
            Caption = FEGlobal.GetNodeString(node, "Caption");
            ValueVarie = FEGlobal.GetNodeString(node, "ValueVarie", "0");
            data_select = FEGlobal.GetNodeString(node, "data_select");
            data_value = FEGlobal.GetNodeString(node, "data_value", "0");
            Condition = FEGlobal.GetNodeString(node, "Condition");
            connect_signal = FEGlobal.GetNodeString(node, "connect_signal");
            connect_bus = FEGlobal.GetNodeString(node, "connect_bus");
            subOptions.addnode(node, "./subOptions/Option");
        }

        /// <summary>
        /// True when the bits of data_select hold data_value (a value without bits always does)
        /// and the Condition, if any, is not 0.
        /// </summary>
        public bool IsValid(TileBLO tile, TilesBLO tiles)
        {
            Sbits sb = new Sbits();
            if (tile.Summary.getbit(data_select, ref sb) && Modules.GetBitsvalue(sb) != Conversion.Val(data_value)) return false;
            return Operators.CompareString(Condition, "", false) == 0 || Modules.Calculate_cips(Condition, tile, tiles) != 0;
        }

        /// <summary>
        /// Writes data_value into the bits of data_select. False when they are not found.
        /// </summary>
        public bool setBitArr(ref TileBLO tile)
        {
            Sbits sb = new Sbits();
            if (!tile.Summary.getbit(data_select, ref sb)) return false;
            tile.Summary.Setbitarr(sb, (int)Math.Round(Conversion.Val(data_value)));
            return true;
        }

        /// <summary>
        /// Joins the signal connect_signal ("tile.signal") to the bus connect_bus. False when
        /// the value names no such signal or bus.
        /// </summary>
        public bool makeConnectionInBusRange(ref TilesBLO tiles, ref stdGlobalBuses buses)
        {
            string[] p = Strings.Split(connect_signal, ".");
            TileBLO tile = tiles.GetTilebyName(p[0]);
            clsStandardBus bus = buses.GetItembyName(connect_bus);
            Signal s = p.Length < 2 || tile == null ? null : tile.signals.getVarial(p[1]);
            if (bus == null || s == null) return false;
            if (s.Type == Signal.type_signal.main_output) return s.buildSourceSignaltoBus(ref tile, bus);
            return s.buildLineBusToDesSignal(ref tile, bus);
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

        /// <summary>
        /// Laid out as a setting row (Combo): caption 185 px wide, then the drop-down, then the
        /// button.
        /// </summary>
        public UCOption()
        {
            Size = new Size(370, 26);
            lblCaption.Font = new Font("arial", 9);
            lblCaption.Size = new Size(185, 24);
            lblCaption.Location = new Point(2, 3);
            lblCaption.TextAlign = ContentAlignment.TopRight;
            cbxValues.Font = new Font("arial", 9);
            cbxValues.Size = new Size(140, 24);
            cbxValues.Location = new Point(187, 0);
            btnUcOptionEntry.Text = "...";
            btnUcOptionEntry.Size = new Size(30, 23);
            btnUcOptionEntry.Location = new Point(332, 0);
            Controls.AddRange(new Control[] { lblCaption, cbxValues, btnUcOptionEntry });
        }
    }
    #endregion
}
