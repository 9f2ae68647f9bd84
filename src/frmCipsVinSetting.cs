/*
 * Lets the user pick a power-on VIN option from the combo box. setSelectedItem preselects a value
 * before the form is shown, and OK saves the choice to shared globals and closes the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace GARVOVAN
{
	public partial class frmCipsVinSetting : Form
	{
		public frmCipsVinSetting()
		{
			InitializeComponent();
		}
		public void setSelectedItem(string s)
		{
			if (Operators.CompareString(s, "", false) == 0)
			{
				this.cbxCipsPowerOn.SelectedItem = "OFF";
			}
			else
			{
				int id = -1;
				id = this.cbxCipsPowerOn.Items.IndexOf(s);
				// A match at index 0 or no match (-1) falls back to OFF.
				if (id > 0)
				{
					this.cbxCipsPowerOn.SelectedIndex = id;
				}
				else
				{
					this.cbxCipsPowerOn.SelectedItem = "OFF";
				}
			}
		}
		private void btnCipsPowerOnOk_Click(object sender, System.EventArgs e)
		{
			// Callers can read this flag after the form closes to tell that OK was pressed.
			Globals.CipsVinSettingOK = true;
			Globals.ACStorage.CipsPoweronScript = Conversions.ToString(cbxCipsPowerOn.SelectedItem);
			Close();
		}
	}
}
