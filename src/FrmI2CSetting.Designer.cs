using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmI2CSetting : Form
	{
		private System.ComponentModel.IContainer components;

		public FrmI2CSetting()
		{
			base.Load += FrmI2CSetting_Load;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARVOVAN.FrmI2CSetting));
			this.Label1 = new System.Windows.Forms.Label();
			this.cbxUSBSpeedMode = new System.Windows.Forms.ComboBox();
			this.cbxI2CClockMode = new System.Windows.Forms.ComboBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.cbxI2CMode = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Lb_internalPU = new System.Windows.Forms.Label();
			this.Cb_internalPU = new System.Windows.Forms.ComboBox();
			this.CbbI2CMode2 = new System.Windows.Forms.ComboBox();
			this.Label4 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(57, 23);
			this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(85, 17);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "USB Speed:";
			this.cbxUSBSpeedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxUSBSpeedMode.FormattingEnabled = true;
			this.cbxUSBSpeedMode.Items.AddRange(new object[2] { "Slow Mode", "Quick Mode" });
			this.cbxUSBSpeedMode.Location = new System.Drawing.Point(153, 20);
			this.cbxUSBSpeedMode.Margin = new System.Windows.Forms.Padding(4);
			this.cbxUSBSpeedMode.Name = "cbxUSBSpeedMode";
			this.cbxUSBSpeedMode.Size = new System.Drawing.Size(176, 24);
			this.cbxUSBSpeedMode.TabIndex = 1;
			this.cbxI2CClockMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxI2CClockMode.FormattingEnabled = true;
			this.cbxI2CClockMode.Items.AddRange(new object[5] { "100 Khz", "400 Khz", "1000 Khz", "2000 Khz", "4000 Khz" });
			this.cbxI2CClockMode.Location = new System.Drawing.Point(153, 62);
			this.cbxI2CClockMode.Margin = new System.Windows.Forms.Padding(4);
			this.cbxI2CClockMode.Name = "cbxI2CClockMode";
			this.cbxI2CClockMode.Size = new System.Drawing.Size(176, 24);
			this.cbxI2CClockMode.TabIndex = 3;
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(71, 65);
			this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(70, 17);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "I2C Clock:";
			this.cbxI2CMode.AutoCompleteCustomSource.AddRange(new string[1] { "Auto Scan" });
			this.cbxI2CMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxI2CMode.FormattingEnabled = true;
			this.cbxI2CMode.Location = new System.Drawing.Point(153, 103);
			this.cbxI2CMode.Margin = new System.Windows.Forms.Padding(4);
			this.cbxI2CMode.Name = "cbxI2CMode";
			this.cbxI2CMode.Size = new System.Drawing.Size(176, 24);
			this.cbxI2CMode.TabIndex = 5;
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(44, 107);
			this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(96, 17);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "ID1 I2C Mode:";
			this.Lb_internalPU.AutoSize = true;
			this.Lb_internalPU.Location = new System.Drawing.Point(36, 191);
			this.Lb_internalPU.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Lb_internalPU.Name = "Lb_internalPU";
			this.Lb_internalPU.Size = new System.Drawing.Size(108, 17);
			this.Lb_internalPU.TabIndex = 6;
			this.Lb_internalPU.Text = "Internal Pull Up:";
			this.Lb_internalPU.Visible = false;
			this.Cb_internalPU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cb_internalPU.FormattingEnabled = true;
			this.Cb_internalPU.Items.AddRange(new object[2] { "Disable", "Enable" });
			this.Cb_internalPU.Location = new System.Drawing.Point(153, 187);
			this.Cb_internalPU.Margin = new System.Windows.Forms.Padding(4);
			this.Cb_internalPU.Name = "Cb_internalPU";
			this.Cb_internalPU.Size = new System.Drawing.Size(176, 24);
			this.Cb_internalPU.TabIndex = 7;
			this.Cb_internalPU.Visible = false;
			this.CbbI2CMode2.AutoCompleteCustomSource.AddRange(new string[1] { "Auto Scan" });
			this.CbbI2CMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbbI2CMode2.FormattingEnabled = true;
			this.CbbI2CMode2.Location = new System.Drawing.Point(153, 145);
			this.CbbI2CMode2.Margin = new System.Windows.Forms.Padding(4);
			this.CbbI2CMode2.Name = "CbbI2CMode2";
			this.CbbI2CMode2.Size = new System.Drawing.Size(176, 24);
			this.CbbI2CMode2.TabIndex = 9;
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(44, 149);
			this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(96, 17);
			this.Label4.TabIndex = 8;
			this.Label4.Text = "ID2 I2C Mode:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(412, 225);
			base.Controls.Add(this.CbbI2CMode2);
			base.Controls.Add(this.Label4);
			base.Controls.Add(this.Cb_internalPU);
			base.Controls.Add(this.Lb_internalPU);
			base.Controls.Add(this.cbxI2CMode);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.cbxI2CClockMode);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.cbxUSBSpeedMode);
			base.Controls.Add(this.Label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmI2CSetting";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "I2C Setting";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("Label1")]
		private Label _Label1;

		internal virtual Label Label1
		{
			get { return _Label1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}

		[field: AccessedThroughProperty("cbxUSBSpeedMode")]
		private ComboBox _cbxUSBSpeedMode;

		internal virtual ComboBox cbxUSBSpeedMode
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get { return _cbxUSBSpeedMode; }
			[System.Diagnostics.DebuggerNonUserCode]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cbxUSBSpeedMode_SelectedIndexChanged;

				if (_cbxUSBSpeedMode != null)
				{
					_cbxUSBSpeedMode.SelectedIndexChanged -= handler;
				}

				_cbxUSBSpeedMode = value;

				if (_cbxUSBSpeedMode != null)
				{
					_cbxUSBSpeedMode.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("cbxI2CClockMode")]
		private ComboBox _cbxI2CClockMode;

		internal virtual ComboBox cbxI2CClockMode
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get { return _cbxI2CClockMode; }
			[System.Diagnostics.DebuggerNonUserCode]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cbxI2CClockMode_SelectedIndexChanged;

				if (_cbxI2CClockMode != null)
				{
					_cbxI2CClockMode.SelectedIndexChanged -= handler;
				}

				_cbxI2CClockMode = value;

				if (_cbxI2CClockMode != null)
				{
					_cbxI2CClockMode.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("Label2")]
		private Label _Label2;

		internal virtual Label Label2
		{
			get { return _Label2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}

		[field: AccessedThroughProperty("cbxI2CMode")]
		private ComboBox _cbxI2CMode;

		internal virtual ComboBox cbxI2CMode
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get { return _cbxI2CMode; }
			[System.Diagnostics.DebuggerNonUserCode]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cbxI2CMode_SelectedIndexChanged;

				if (_cbxI2CMode != null)
				{
					_cbxI2CMode.SelectedIndexChanged -= handler;
				}

				_cbxI2CMode = value;

				if (_cbxI2CMode != null)
				{
					_cbxI2CMode.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("Label3")]
		private Label _Label3;

		internal virtual Label Label3
		{
			get { return _Label3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}

		[field: AccessedThroughProperty("Lb_internalPU")]
		private Label _Lb_internalPU;

		internal virtual Label Lb_internalPU
		{
			get { return _Lb_internalPU; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Lb_internalPU = value; }
		}

		[field: AccessedThroughProperty("Cb_internalPU")]
		private ComboBox _Cb_internalPU;

		internal virtual ComboBox Cb_internalPU
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get { return _Cb_internalPU; }
			[System.Diagnostics.DebuggerNonUserCode]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Cb_internalPU_SelectedIndexChanged;

				if (_Cb_internalPU != null)
				{
					_Cb_internalPU.SelectedIndexChanged -= handler;
				}

				_Cb_internalPU = value;

				if (_Cb_internalPU != null)
				{
					_Cb_internalPU.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("CbbI2CMode2")]
		private ComboBox _CbbI2CMode2;

		internal virtual ComboBox CbbI2CMode2
		{
			[System.Diagnostics.DebuggerNonUserCode]
			get { return _CbbI2CMode2; }
			[System.Diagnostics.DebuggerNonUserCode]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = cbxI2CMode_SelectedIndexChanged;

				if (_CbbI2CMode2 != null)
				{
					_CbbI2CMode2.SelectedIndexChanged -= handler;
				}

				_CbbI2CMode2 = value;

				if (_CbbI2CMode2 != null)
				{
					_CbbI2CMode2.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("Label4")]
		private Label _Label4;

		internal virtual Label Label4
		{
			get { return _Label4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
	}
}
