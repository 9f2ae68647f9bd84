using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class Frmabout : Form
	{
		private System.ComponentModel.IContainer components;

		public Frmabout()
		{
			base.Load += Frmabout_Load;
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
			this.LabelProductName = new System.Windows.Forms.Label();
			this.LabelVersion = new System.Windows.Forms.Label();
			this.LabelCode = new System.Windows.Forms.Label();
			this.TxtCode = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.LabelProductName.AutoSize = true;
			this.LabelProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.LabelProductName.Location = new System.Drawing.Point(20, 18);
			this.LabelProductName.Name = "LabelProductName";
			this.LabelProductName.Size = new System.Drawing.Size(110, 16);
			this.LabelProductName.TabIndex = 0;
			this.LabelProductName.Text = "Product Name";
			this.LabelVersion.AutoSize = true;
			this.LabelVersion.Location = new System.Drawing.Point(20, 46);
			this.LabelVersion.Name = "LabelVersion";
			this.LabelVersion.Size = new System.Drawing.Size(42, 13);
			this.LabelVersion.TabIndex = 1;
			this.LabelVersion.Text = "Version";
			this.LabelCode.AutoSize = true;
			this.LabelCode.Location = new System.Drawing.Point(20, 82);
			this.LabelCode.Name = "LabelCode";
			this.LabelCode.Size = new System.Drawing.Size(35, 13);
			this.LabelCode.TabIndex = 2;
			this.LabelCode.Text = "Code:";
			this.TxtCode.Location = new System.Drawing.Point(64, 79);
			this.TxtCode.MaxLength = 6;
			this.TxtCode.Name = "TxtCode";
			this.TxtCode.PasswordChar = '*';
			this.TxtCode.Size = new System.Drawing.Size(100, 20);
			this.TxtCode.TabIndex = 3;
			this.OKButton.Location = new System.Drawing.Point(196, 77);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			base.AcceptButton = this.OKButton;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(290, 118);
			base.Controls.Add(this.OKButton);
			base.Controls.Add(this.TxtCode);
			base.Controls.Add(this.LabelCode);
			base.Controls.Add(this.LabelVersion);
			base.Controls.Add(this.LabelProductName);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Frmabout";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("LabelProductName")]
		private Label _LabelProductName;

		internal virtual Label LabelProductName
		{
			get { return _LabelProductName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelProductName = value; }
		}

		[field: AccessedThroughProperty("LabelVersion")]
		private Label _LabelVersion;

		internal virtual Label LabelVersion
		{
			get { return _LabelVersion; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelVersion = value; }
		}

		[field: AccessedThroughProperty("LabelCode")]
		private Label _LabelCode;

		internal virtual Label LabelCode
		{
			get { return _LabelCode; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelCode = value; }
		}

		[field: AccessedThroughProperty("TxtCode")]
		private TextBox _TxtCode;

		internal virtual TextBox TxtCode
		{
			get { return _TxtCode; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TxtCode = value; }
		}

		[field: AccessedThroughProperty("OKButton")]
		private Button _OKButton;

		internal virtual Button OKButton
		{
			[DebuggerNonUserCode]
			get { return _OKButton; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = OKButton_Click;

				if (_OKButton != null)
				{
					_OKButton.Click -= handler;
				}

				_OKButton = value;

				if (_OKButton != null)
				{
					_OKButton.Click += handler;
				}
			}
		}
	}
}
