using System;
using System.Windows.Forms;

namespace GARVOVAN
{
	/// <summary>
	/// The program's settings (My.Settings); the user-scoped ones are edited here and saved when
	/// the program ends.
	/// </summary>
	public partial class FrmSetting : Form
	{
		private void FrmSetting_Load(object sender, EventArgs e)
		{
			PgSetting.SelectedObject = My.MySettingsProperty.Settings;
		}
	}
}
