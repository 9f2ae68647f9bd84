using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	public partial class Frmabout : Form
	{
		/// <summary>
		/// The name is the main window's title line (from a "... GUI Rev..." program file, else the
		/// die name plus " GUI"); the version is the program assembly's.
		/// </summary>
		private void Frmabout_Load(object sender, EventArgs e)
		{
			LabelProductName.Text = My.MyProject.Forms.Frmmain.Label2.Text;
			LabelVersion.Text = "Version " + GetType().Assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// Only today's code (Frmmain.GetPass) lowers the display level to 0; TsAbout_Click then
		/// unlocks the window. A wrong or empty code changes nothing.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (Operators.CompareString(TxtCode.Text, My.MyProject.Forms.Frmmain.GetPass(), false) == 0)
			{
				Globals.glbDisplayLevel = 0;
			}
			Close();
		}
	}
}
