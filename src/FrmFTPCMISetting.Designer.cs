using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmFTPCMISetting : Form
	{
		private System.ComponentModel.IContainer components;

		public FrmFTPCMISetting()
		{
			base.Load += FrmFTPCMISetting_Load;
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
			this.LbServer = new System.Windows.Forms.Label();
			this.TxtServer = new System.Windows.Forms.TextBox();
			this.LbUser = new System.Windows.Forms.Label();
			this.TxtUser = new System.Windows.Forms.TextBox();
			this.LbPassword = new System.Windows.Forms.Label();
			this.TxtPassword = new System.Windows.Forms.TextBox();
			this.LbFolder = new System.Windows.Forms.Label();
			this.TxtFolder = new System.Windows.Forms.TextBox();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.LbServer.Location = new System.Drawing.Point(12, 15);
			this.LbServer.Name = "LbServer";
			this.LbServer.Size = new System.Drawing.Size(70, 13);
			this.LbServer.TabIndex = 0;
			this.LbServer.Text = "Server:";
			this.LbServer.AutoSize = true;
			this.TxtServer.Location = new System.Drawing.Point(90, 12);
			this.TxtServer.Name = "TxtServer";
			this.TxtServer.Size = new System.Drawing.Size(220, 20);
			this.TxtServer.TabIndex = 1;
			this.LbUser.Location = new System.Drawing.Point(12, 43);
			this.LbUser.Name = "LbUser";
			this.LbUser.Size = new System.Drawing.Size(70, 13);
			this.LbUser.TabIndex = 2;
			this.LbUser.Text = "User:";
			this.LbUser.AutoSize = true;
			this.TxtUser.Location = new System.Drawing.Point(90, 40);
			this.TxtUser.Name = "TxtUser";
			this.TxtUser.Size = new System.Drawing.Size(220, 20);
			this.TxtUser.TabIndex = 3;
			this.LbPassword.Location = new System.Drawing.Point(12, 71);
			this.LbPassword.Name = "LbPassword";
			this.LbPassword.Size = new System.Drawing.Size(70, 13);
			this.LbPassword.TabIndex = 4;
			this.LbPassword.Text = "Password:";
			this.LbPassword.AutoSize = true;
			this.TxtPassword.Location = new System.Drawing.Point(90, 68);
			this.TxtPassword.Name = "TxtPassword";
			this.TxtPassword.Size = new System.Drawing.Size(220, 20);
			this.TxtPassword.TabIndex = 5;
			this.TxtPassword.PasswordChar = '*';
			this.LbFolder.Location = new System.Drawing.Point(12, 99);
			this.LbFolder.Name = "LbFolder";
			this.LbFolder.Size = new System.Drawing.Size(70, 13);
			this.LbFolder.TabIndex = 6;
			this.LbFolder.Text = "CMI folder:";
			this.LbFolder.AutoSize = true;
			this.TxtFolder.Location = new System.Drawing.Point(90, 96);
			this.TxtFolder.Name = "TxtFolder";
			this.TxtFolder.Size = new System.Drawing.Size(220, 20);
			this.TxtFolder.TabIndex = 7;
			this.BtnOK.Location = new System.Drawing.Point(154, 126);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(75, 23);
			this.BtnOK.TabIndex = 8;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnCancel.Location = new System.Drawing.Point(235, 126);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(75, 23);
			this.BtnCancel.TabIndex = 9;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.UseVisualStyleBackColor = true;
			base.AcceptButton = this.BtnOK;
			base.CancelButton = this.BtnCancel;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(324, 161);
			base.Controls.AddRange(new System.Windows.Forms.Control[] { this.LbServer, this.TxtServer, this.LbUser, this.TxtUser, this.LbPassword, this.TxtPassword, this.LbFolder, this.TxtFolder, this.BtnOK, this.BtnCancel });
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmFTPCMISetting";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FTP CMI Server";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("LbServer")]
		private Label _LbServer;

		internal virtual Label LbServer
		{
			get { return _LbServer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbServer = value; }
		}

		[field: AccessedThroughProperty("TxtServer")]
		private TextBox _TxtServer;

		internal virtual TextBox TxtServer
		{
			get { return _TxtServer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtServer = value; }
		}

		[field: AccessedThroughProperty("LbUser")]
		private Label _LbUser;

		internal virtual Label LbUser
		{
			get { return _LbUser; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbUser = value; }
		}

		[field: AccessedThroughProperty("TxtUser")]
		private TextBox _TxtUser;

		internal virtual TextBox TxtUser
		{
			get { return _TxtUser; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtUser = value; }
		}

		[field: AccessedThroughProperty("LbPassword")]
		private Label _LbPassword;

		internal virtual Label LbPassword
		{
			get { return _LbPassword; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbPassword = value; }
		}

		[field: AccessedThroughProperty("TxtPassword")]
		private TextBox _TxtPassword;

		internal virtual TextBox TxtPassword
		{
			get { return _TxtPassword; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtPassword = value; }
		}

		[field: AccessedThroughProperty("LbFolder")]
		private Label _LbFolder;

		internal virtual Label LbFolder
		{
			get { return _LbFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbFolder = value; }
		}

		[field: AccessedThroughProperty("TxtFolder")]
		private TextBox _TxtFolder;

		internal virtual TextBox TxtFolder
		{
			get { return _TxtFolder; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtFolder = value; }
		}

		[field: AccessedThroughProperty("BtnOK")]
		private Button _BtnOK;

		internal virtual Button BtnOK
		{
			[DebuggerNonUserCode]
			get { return _BtnOK; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnOK_Click;

				if (_BtnOK != null)
				{
					_BtnOK.Click -= handler;
				}

				_BtnOK = value;

				if (_BtnOK != null)
				{
					_BtnOK.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("BtnCancel")]
		private Button _BtnCancel;

		internal virtual Button BtnCancel
		{
			get { return _BtnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BtnCancel = value; }
		}
	}
}
