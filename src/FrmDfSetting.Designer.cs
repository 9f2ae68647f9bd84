using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmDfSetting : Form
	{
		private System.ComponentModel.IContainer components;

		public FrmDfSetting()
		{
			base.Load += FrmDfSetting_Load;
			base.FormClosed += FrmDfSetting_FormClosed;
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.panSettings = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(400, 40);
			this.lblMessage.TabIndex = 0;
			this.panSettings.AutoScroll = true;
			this.panSettings.Location = new System.Drawing.Point(12, 52);
			this.panSettings.Name = "panSettings";
			this.panSettings.Size = new System.Drawing.Size(400, 150);
			this.panSettings.TabIndex = 1;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(226, 210);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 28);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(322, 210);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 28);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(424, 250);
			base.Controls.Add(this.lblMessage);
			base.Controls.Add(this.panSettings);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmDfSetting";
			base.ShowInTaskbar = false;
			this.Text = "Default Setting";
			base.ResumeLayout(false);
		}

		internal System.Windows.Forms.Label lblMessage;
		internal System.Windows.Forms.Panel panSettings;
		internal System.Windows.Forms.Button btnOK;
		internal System.Windows.Forms.Button btnCancel;
	}
}
