using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class ACT27110_Chg : Form
	{
		private System.ComponentModel.IContainer components;

		public ACT27110_Chg()
		{
			base.Load += ACT27110_Chg_Load;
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
			this.LbPri = new System.Windows.Forms.Label();
			this.CbbPri = new System.Windows.Forms.ComboBox();
			this.LbSec = new System.Windows.Forms.Label();
			this.CbbSec = new System.Windows.Forms.ComboBox();
			this.UcChgEnable = new GARVOVAN.UserCombobox();
			this.UcChgCurrent = new GARVOVAN.UserCombobox();
			this.UcChgVoltage = new GARVOVAN.UserCombobox();
			this.UcInputLimit = new GARVOVAN.UserCombobox();
			this.UcADC = new GARVOVAN.UserCombobox();
			this.SelCharger = new GARVOVAN.SelConnection();
			this.BtnRead = new System.Windows.Forms.Button();
			this.BtnWrite = new System.Windows.Forms.Button();
			this.LbStatus = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.LbPri.Location = new System.Drawing.Point(12, 15);
			this.LbPri.Name = "LbPri";
			this.LbPri.Size = new System.Drawing.Size(66, 13);
			this.LbPri.TabIndex = 0;
			this.LbPri.Text = "Primary I2C:";
			this.LbPri.AutoSize = true;
			this.CbbPri.Location = new System.Drawing.Point(96, 12);
			this.CbbPri.Name = "CbbPri";
			this.CbbPri.Size = new System.Drawing.Size(80, 21);
			this.CbbPri.TabIndex = 1;
			this.CbbPri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LbSec.Location = new System.Drawing.Point(196, 15);
			this.LbSec.Name = "LbSec";
			this.LbSec.Size = new System.Drawing.Size(80, 13);
			this.LbSec.TabIndex = 2;
			this.LbSec.Text = "Secondary I2C:";
			this.LbSec.AutoSize = true;
			this.CbbSec.Location = new System.Drawing.Point(292, 12);
			this.CbbSec.Name = "CbbSec";
			this.CbbSec.Size = new System.Drawing.Size(80, 21);
			this.CbbSec.TabIndex = 3;
			this.CbbSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UcChgEnable.Location = new System.Drawing.Point(12, 44);
			this.UcChgEnable.Name = "UcChgEnable";
			this.UcChgEnable.Size = new System.Drawing.Size(360, 23);
			this.UcChgEnable.TabIndex = 4;
			this.UcChgEnable.sName = "Charger enable";
			this.UcChgEnable.addr = "0x00[0]";
			this.UcChgEnable.sDevice = GARVOVAN.ModuleACT27110.TypeDev.Pri;
			this.UcChgEnable.sValuesText = new System.Collections.Generic.List<string>(new string[] { "Disable", "Enable" });
			this.UcChgCurrent.Location = new System.Drawing.Point(12, 71);
			this.UcChgCurrent.Name = "UcChgCurrent";
			this.UcChgCurrent.Size = new System.Drawing.Size(360, 23);
			this.UcChgCurrent.TabIndex = 5;
			this.UcChgCurrent.sName = "Charge current";
			this.UcChgCurrent.addr = "0x00[2:1]";
			this.UcChgCurrent.sDevice = GARVOVAN.ModuleACT27110.TypeDev.Pri;
			this.UcChgCurrent.sValuesText = new System.Collections.Generic.List<string>(new string[] { "0.5 A", "1.0 A", "1.5 A", "2.0 A" });
			this.UcChgVoltage.Location = new System.Drawing.Point(12, 98);
			this.UcChgVoltage.Name = "UcChgVoltage";
			this.UcChgVoltage.Size = new System.Drawing.Size(360, 23);
			this.UcChgVoltage.TabIndex = 6;
			this.UcChgVoltage.sName = "Charge voltage";
			this.UcChgVoltage.addr = "0x00[4:3]";
			this.UcChgVoltage.sDevice = GARVOVAN.ModuleACT27110.TypeDev.Pri;
			this.UcChgVoltage.sValuesText = new System.Collections.Generic.List<string>(new string[] { "4.10 V", "4.20 V", "4.35 V", "4.40 V" });
			this.UcInputLimit.Location = new System.Drawing.Point(12, 125);
			this.UcInputLimit.Name = "UcInputLimit";
			this.UcInputLimit.Size = new System.Drawing.Size(360, 23);
			this.UcInputLimit.TabIndex = 7;
			this.UcInputLimit.sName = "Input current limit";
			this.UcInputLimit.addr = "0x00[6:5]";
			this.UcInputLimit.sDevice = GARVOVAN.ModuleACT27110.TypeDev.Pri;
			this.UcInputLimit.sValuesText = new System.Collections.Generic.List<string>(new string[] { "0.5 A", "1.0 A", "1.5 A", "2.0 A" });
			this.UcADC.Location = new System.Drawing.Point(12, 152);
			this.UcADC.Name = "UcADC";
			this.UcADC.Size = new System.Drawing.Size(360, 23);
			this.UcADC.TabIndex = 8;
			this.UcADC.sName = "ADC channel";
			this.UcADC.addr = "0x10[1:0]";
			this.UcADC.sDevice = GARVOVAN.ModuleACT27110.TypeDev.Sec;
			this.SelCharger.CbbON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelCharger.CbbON.Items.AddRange(new object[] { "ON: Always", "ON: GPIO1", "ON: GPIO2", "ON: I2C" });
			this.SelCharger.CbbON.Tag = "0x01[1:0]";
			this.SelCharger.CbbQUAL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelCharger.CbbQUAL.Items.AddRange(new object[] { "QUAL: None", "QUAL: GPIO1", "QUAL: GPIO2", "QUAL: VIN" });
			this.SelCharger.CbbQUAL.Tag = "0x01[3:2]";
			this.SelCharger.CbbOK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelCharger.CbbOK.Items.AddRange(new object[] { "OK: None", "OK: GPIO1", "OK: GPIO2", "OK: nINT" });
			this.SelCharger.CbbOK.Tag = "0x01[5:4]";
			this.SelCharger.tbTile.Text = "CHARGER";
			this.SelCharger.Location = new System.Drawing.Point(12, 182);
			this.SelCharger.Name = "SelCharger";
			this.SelCharger.Size = new System.Drawing.Size(430, 72);
			this.SelCharger.TabIndex = 9;
			this.BtnRead.Location = new System.Drawing.Point(12, 258);
			this.BtnRead.Name = "BtnRead";
			this.BtnRead.Size = new System.Drawing.Size(75, 23);
			this.BtnRead.TabIndex = 10;
			this.BtnRead.Text = "Read";
			this.BtnRead.UseVisualStyleBackColor = true;
			this.BtnWrite.Location = new System.Drawing.Point(93, 258);
			this.BtnWrite.Name = "BtnWrite";
			this.BtnWrite.Size = new System.Drawing.Size(75, 23);
			this.BtnWrite.TabIndex = 11;
			this.BtnWrite.Text = "Write";
			this.BtnWrite.UseVisualStyleBackColor = true;
			this.LbStatus.Location = new System.Drawing.Point(180, 263);
			this.LbStatus.Name = "LbStatus";
			this.LbStatus.Size = new System.Drawing.Size(0, 13);
			this.LbStatus.TabIndex = 12;
			this.LbStatus.Text = "";
			this.LbStatus.AutoSize = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(390, 292);
			base.Controls.AddRange(new System.Windows.Forms.Control[] { this.LbPri, this.CbbPri, this.LbSec, this.CbbSec, this.UcChgEnable, this.UcChgCurrent, this.UcChgVoltage, this.UcInputLimit, this.UcADC, this.SelCharger, this.BtnRead, this.BtnWrite, this.LbStatus });
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ACT27110_Chg";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ACT27110 Charge Controller";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("LbPri")]
		private Label _LbPri;

		internal virtual Label LbPri
		{
			get { return _LbPri; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbPri = value; }
		}

		[field: AccessedThroughProperty("CbbPri")]
		private ComboBox _CbbPri;

		internal virtual ComboBox CbbPri
		{
			[DebuggerNonUserCode]
			get { return _CbbPri; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CbbPri_SelectedIndexChanged;

				if (_CbbPri != null)
				{
					_CbbPri.SelectedIndexChanged -= handler;
				}

				_CbbPri = value;

				if (_CbbPri != null)
				{
					_CbbPri.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbSec")]
		private Label _LbSec;

		internal virtual Label LbSec
		{
			get { return _LbSec; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbSec = value; }
		}

		[field: AccessedThroughProperty("CbbSec")]
		private ComboBox _CbbSec;

		internal virtual ComboBox CbbSec
		{
			[DebuggerNonUserCode]
			get { return _CbbSec; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CbbSec_SelectedIndexChanged;

				if (_CbbSec != null)
				{
					_CbbSec.SelectedIndexChanged -= handler;
				}

				_CbbSec = value;

				if (_CbbSec != null)
				{
					_CbbSec.SelectedIndexChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("UcChgEnable")]
		private UserCombobox _UcChgEnable;

		internal virtual UserCombobox UcChgEnable
		{
			get { return _UcChgEnable; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UcChgEnable = value; }
		}

		[field: AccessedThroughProperty("UcChgCurrent")]
		private UserCombobox _UcChgCurrent;

		internal virtual UserCombobox UcChgCurrent
		{
			get { return _UcChgCurrent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UcChgCurrent = value; }
		}

		[field: AccessedThroughProperty("UcChgVoltage")]
		private UserCombobox _UcChgVoltage;

		internal virtual UserCombobox UcChgVoltage
		{
			get { return _UcChgVoltage; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UcChgVoltage = value; }
		}

		[field: AccessedThroughProperty("UcInputLimit")]
		private UserCombobox _UcInputLimit;

		internal virtual UserCombobox UcInputLimit
		{
			get { return _UcInputLimit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UcInputLimit = value; }
		}

		[field: AccessedThroughProperty("UcADC")]
		private UserCombobox _UcADC;

		internal virtual UserCombobox UcADC
		{
			get { return _UcADC; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UcADC = value; }
		}

		[field: AccessedThroughProperty("SelCharger")]
		private SelConnection _SelCharger;

		internal virtual SelConnection SelCharger
		{
			get { return _SelCharger; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _SelCharger = value; }
		}

		[field: AccessedThroughProperty("BtnRead")]
		private Button _BtnRead;

		internal virtual Button BtnRead
		{
			[DebuggerNonUserCode]
			get { return _BtnRead; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnRead_Click;

				if (_BtnRead != null)
				{
					_BtnRead.Click -= handler;
				}

				_BtnRead = value;

				if (_BtnRead != null)
				{
					_BtnRead.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("BtnWrite")]
		private Button _BtnWrite;

		internal virtual Button BtnWrite
		{
			[DebuggerNonUserCode]
			get { return _BtnWrite; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnWrite_Click;

				if (_BtnWrite != null)
				{
					_BtnWrite.Click -= handler;
				}

				_BtnWrite = value;

				if (_BtnWrite != null)
				{
					_BtnWrite.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbStatus")]
		private Label _LbStatus;

		internal virtual Label LbStatus
		{
			get { return _LbStatus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbStatus = value; }
		}
	}
}
