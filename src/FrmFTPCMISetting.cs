using System;
using System.Windows.Forms;

namespace GARVOVAN
{
	/// <summary>
	/// The FTP server that keeps the CMI files (Globals.ftpServer) and its CMI folder
	/// (Globals.FtpCmiDir). The values live for the session only.
	/// </summary>
	public partial class FrmFTPCMISetting : Form
	{
		private void FrmFTPCMISetting_Load(object sender, EventArgs e)
		{
			TxtServer.Text = Globals.ftpServer.Host;
			TxtUser.Text = Globals.ftpServer.UserName;
			TxtPassword.Text = Globals.ftpServer.Password;
			TxtFolder.Text = Globals.FtpCmiDir;
		}

		/// <summary>
		/// True shows the server read-only; false lets the user edit it.
		/// </summary>
		public void SetGUI(bool value)
		{
			TxtServer.ReadOnly = value;
			TxtUser.ReadOnly = value;
			TxtPassword.ReadOnly = value;
			TxtFolder.ReadOnly = value;
			BtnOK.Enabled = !value;
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			Globals.ftpServer.Host = TxtServer.Text;
			Globals.ftpServer.UserName = TxtUser.Text;
			Globals.ftpServer.Password = TxtPassword.Text;
			Globals.FtpCmiDir = TxtFolder.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
