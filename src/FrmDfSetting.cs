using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
	/// <summary>
	/// The default settings of Globals.Die.dfSettings whose condition holds: one drop-down per
	/// setting with the values of the sub-option its link names. Closing with OK writes the
	/// picked values.
	/// </summary>
	public partial class FrmDfSetting : Form
	{
		private List<dfSetting> settings = new List<dfSetting>();
		private List<ComboBox> combos = new List<ComboBox>();

		private static Optionc SubOption(dfSetting setting)
		{
			return Globals.TileBuf.Item[setting.TileIndex].modules.Item[setting.ModuleIndex].options.items[setting.OptionIndex].values.items[setting.OptionValueIndex].subOptions.items[setting.SubOptionIndex];
		}

		private void FrmDfSetting_Load(object sender, EventArgs e)
		{
			dfSettings dfsettings = Globals.Die.dfSettings;
			if (dfsettings.title != "") Text = dfsettings.title;
			lblMessage.Text = dfsettings.MsgBox;
			foreach (dfSetting setting in dfsettings.items)
			{
				// A link that did not resolve down to its sub-option is left out.
				if (setting.SubOptionIndex < 0 || Modules.Calculate_cips_Varial(setting.condition) == 0) continue;
				Optionc option = SubOption(setting);
				int y = combos.Count * 30 + 3;
				Label label = new Label();
				label.Text = setting.Name;
				label.Location = new Point(0, y + 3);
				label.Size = new Size(180, 20);
				ComboBox combo = new ComboBox();
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.Location = new Point(185, y);
				combo.Size = new Size(190, 24);
				foreach (OptionValue value in option.values.items)
				{
					combo.Items.Add(value.Caption);
				}
				// The value the registers hold now; none is picked when no value matches.
				int index = option.values.CtrbyteChangeGetIndexValidOptionValue(Globals.TileBuf.Item[setting.TileIndex], Globals.TileBuf);
				combo.SelectedIndex = index < combo.Items.Count ? index : -1;
				panSettings.Controls.Add(label);
				panSettings.Controls.Add(combo);
				settings.Add(setting);
				combos.Add(combo);
			}
		}

		private void FrmDfSetting_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (DialogResult != DialogResult.OK) return;
			for (int i = 0; i <= settings.Count - 1; i++)
			{
				if (combos[i].SelectedIndex < 0) continue;
				TileBLO tile = Globals.TileBuf.Item[settings[i].TileIndex];
				SubOption(settings[i]).values.items[combos[i].SelectedIndex].setBitArr(ref tile);
			}
		}
	}
}
