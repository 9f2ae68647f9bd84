using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class Frmdongle : Form
	{
		private System.ComponentModel.IContainer components;

		public Frmdongle()
		{
			base.Load += Frmdongle_Load;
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
			this.GrbSwitch = new System.Windows.Forms.GroupBox();
			this.ChkExternalI2C = new System.Windows.Forms.CheckBox();
			this.ChkInternalI2C = new System.Windows.Forms.CheckBox();
			this.ChkErase = new System.Windows.Forms.CheckBox();
			this.ChkFlash = new System.Windows.Forms.CheckBox();
			this.ChkFEtoSCL = new System.Windows.Forms.CheckBox();
			this.ChkTMtoSDA = new System.Windows.Forms.CheckBox();
			this.ChkTestMode = new System.Windows.Forms.CheckBox();
			this.GrbVoltage = new System.Windows.Forms.GroupBox();
			this.LbVDD = new System.Windows.Forms.Label();
			this.NudVDD = new System.Windows.Forms.NumericUpDown();
			this.BtnVDD = new System.Windows.Forms.Button();
			this.LbFE = new System.Windows.Forms.Label();
			this.NudFE = new System.Windows.Forms.NumericUpDown();
			this.BtnFE = new System.Windows.Forms.Button();
			this.LbTM = new System.Windows.Forms.Label();
			this.NudTM = new System.Windows.Forms.NumericUpDown();
			this.BtnTM = new System.Windows.Forms.Button();
			this.LbPins = new System.Windows.Forms.Label();
			this.GrbID = new System.Windows.Forms.GroupBox();
			this.ChkID0 = new System.Windows.Forms.CheckBox();
			this.ChkID1 = new System.Windows.Forms.CheckBox();
			this.ChkID2 = new System.Windows.Forms.CheckBox();
			this.ChkID3 = new System.Windows.Forms.CheckBox();
			this.ChkID4 = new System.Windows.Forms.CheckBox();
			this.ChkID5 = new System.Windows.Forms.CheckBox();
			this.BtnReset = new System.Windows.Forms.Button();
			this.LbVersion = new System.Windows.Forms.Label();
			this.GrbSwitch.SuspendLayout();
			this.GrbVoltage.SuspendLayout();
			this.GrbID.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.NudVDD).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NudFE).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NudTM).BeginInit();
			base.SuspendLayout();
			this.ChkExternalI2C.Location = new System.Drawing.Point(12, 20);
			this.ChkExternalI2C.Name = "ChkExternalI2C";
			this.ChkExternalI2C.Size = new System.Drawing.Size(120, 20);
			this.ChkExternalI2C.TabIndex = 0;
			this.ChkExternalI2C.Text = "External I2C";
			this.ChkInternalI2C.Location = new System.Drawing.Point(12, 44);
			this.ChkInternalI2C.Name = "ChkInternalI2C";
			this.ChkInternalI2C.Size = new System.Drawing.Size(120, 20);
			this.ChkInternalI2C.TabIndex = 1;
			this.ChkInternalI2C.Text = "Internal I2C";
			this.ChkErase.Location = new System.Drawing.Point(12, 68);
			this.ChkErase.Name = "ChkErase";
			this.ChkErase.Size = new System.Drawing.Size(120, 20);
			this.ChkErase.TabIndex = 2;
			this.ChkErase.Text = "Erase";
			this.ChkFlash.Location = new System.Drawing.Point(12, 92);
			this.ChkFlash.Name = "ChkFlash";
			this.ChkFlash.Size = new System.Drawing.Size(120, 20);
			this.ChkFlash.TabIndex = 3;
			this.ChkFlash.Text = "Flash";
			this.ChkFEtoSCL.Location = new System.Drawing.Point(12, 116);
			this.ChkFEtoSCL.Name = "ChkFEtoSCL";
			this.ChkFEtoSCL.Size = new System.Drawing.Size(120, 20);
			this.ChkFEtoSCL.TabIndex = 4;
			this.ChkFEtoSCL.Text = "FE to SCL";
			this.ChkTMtoSDA.Location = new System.Drawing.Point(12, 140);
			this.ChkTMtoSDA.Name = "ChkTMtoSDA";
			this.ChkTMtoSDA.Size = new System.Drawing.Size(120, 20);
			this.ChkTMtoSDA.TabIndex = 5;
			this.ChkTMtoSDA.Text = "TM to SDA";
			this.ChkTestMode.Location = new System.Drawing.Point(12, 164);
			this.ChkTestMode.Name = "ChkTestMode";
			this.ChkTestMode.Size = new System.Drawing.Size(120, 20);
			this.ChkTestMode.TabIndex = 6;
			this.ChkTestMode.Text = "Test mode";
			this.GrbSwitch.Controls.AddRange(new System.Windows.Forms.Control[] { this.ChkExternalI2C, this.ChkInternalI2C, this.ChkErase, this.ChkFlash, this.ChkFEtoSCL, this.ChkTMtoSDA, this.ChkTestMode });
			this.GrbSwitch.Location = new System.Drawing.Point(12, 12);
			this.GrbSwitch.Name = "GrbSwitch";
			this.GrbSwitch.Size = new System.Drawing.Size(150, 196);
			this.GrbSwitch.TabIndex = 0;
			this.GrbSwitch.Text = "Switches";
			this.LbVDD.Location = new System.Drawing.Point(10, 25);
			this.LbVDD.Name = "LbVDD";
			this.LbVDD.Size = new System.Drawing.Size(70, 13);
			this.LbVDD.TabIndex = 0;
			this.LbVDD.Text = "VDD (V):";
			this.LbVDD.AutoSize = true;
			this.NudVDD.Location = new System.Drawing.Point(84, 22);
			this.NudVDD.Name = "NudVDD";
			this.NudVDD.Size = new System.Drawing.Size(70, 20);
			this.NudVDD.TabIndex = 1;
			this.NudVDD.DecimalPlaces = 2;
			this.NudVDD.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.NudVDD.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.NudVDD.Maximum = new decimal(new int[] { 37, 0, 0, 65536 });
			this.BtnVDD.Location = new System.Drawing.Point(162, 21);
			this.BtnVDD.Name = "BtnVDD";
			this.BtnVDD.Size = new System.Drawing.Size(50, 23);
			this.BtnVDD.TabIndex = 2;
			this.BtnVDD.Text = "Set";
			this.BtnVDD.UseVisualStyleBackColor = true;
			this.LbFE.Location = new System.Drawing.Point(10, 55);
			this.LbFE.Name = "LbFE";
			this.LbFE.Size = new System.Drawing.Size(70, 13);
			this.LbFE.TabIndex = 3;
			this.LbFE.Text = "FE pin (V):";
			this.LbFE.AutoSize = true;
			this.NudFE.Location = new System.Drawing.Point(84, 52);
			this.NudFE.Name = "NudFE";
			this.NudFE.Size = new System.Drawing.Size(70, 20);
			this.NudFE.TabIndex = 4;
			this.NudFE.DecimalPlaces = 2;
			this.NudFE.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.NudFE.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
			this.NudFE.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.BtnFE.Location = new System.Drawing.Point(162, 51);
			this.BtnFE.Name = "BtnFE";
			this.BtnFE.Size = new System.Drawing.Size(50, 23);
			this.BtnFE.TabIndex = 5;
			this.BtnFE.Text = "Set";
			this.BtnFE.UseVisualStyleBackColor = true;
			this.LbTM.Location = new System.Drawing.Point(10, 85);
			this.LbTM.Name = "LbTM";
			this.LbTM.Size = new System.Drawing.Size(70, 13);
			this.LbTM.TabIndex = 6;
			this.LbTM.Text = "TM pin (V):";
			this.LbTM.AutoSize = true;
			this.NudTM.Location = new System.Drawing.Point(84, 82);
			this.NudTM.Name = "NudTM";
			this.NudTM.Size = new System.Drawing.Size(70, 20);
			this.NudTM.TabIndex = 7;
			this.NudTM.DecimalPlaces = 2;
			this.NudTM.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.NudTM.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
			this.NudTM.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
			this.BtnTM.Location = new System.Drawing.Point(162, 81);
			this.BtnTM.Name = "BtnTM";
			this.BtnTM.Size = new System.Drawing.Size(50, 23);
			this.BtnTM.TabIndex = 8;
			this.BtnTM.Text = "Set";
			this.BtnTM.UseVisualStyleBackColor = true;
			this.LbPins.Location = new System.Drawing.Point(10, 116);
			this.LbPins.Name = "LbPins";
			this.LbPins.Size = new System.Drawing.Size(200, 13);
			this.LbPins.TabIndex = 9;
			this.LbPins.Text = "";
			this.LbPins.AutoSize = true;
			this.GrbVoltage.Controls.AddRange(new System.Windows.Forms.Control[] { this.LbVDD, this.LbFE, this.LbTM, this.NudVDD, this.NudFE, this.NudTM, this.BtnVDD, this.BtnFE, this.BtnTM, this.LbPins });
			this.GrbVoltage.Location = new System.Drawing.Point(172, 12);
			this.GrbVoltage.Name = "GrbVoltage";
			this.GrbVoltage.Size = new System.Drawing.Size(224, 140);
			this.GrbVoltage.TabIndex = 1;
			this.GrbVoltage.Text = "Voltages";
			this.ChkID0.Location = new System.Drawing.Point(12, 20);
			this.ChkID0.Name = "ChkID0";
			this.ChkID0.Size = new System.Drawing.Size(60, 20);
			this.ChkID0.TabIndex = 0;
			this.ChkID0.Text = "ID0";
			this.ChkID1.Location = new System.Drawing.Point(82, 20);
			this.ChkID1.Name = "ChkID1";
			this.ChkID1.Size = new System.Drawing.Size(60, 20);
			this.ChkID1.TabIndex = 1;
			this.ChkID1.Text = "ID1";
			this.ChkID2.Location = new System.Drawing.Point(152, 20);
			this.ChkID2.Name = "ChkID2";
			this.ChkID2.Size = new System.Drawing.Size(60, 20);
			this.ChkID2.TabIndex = 2;
			this.ChkID2.Text = "ID2";
			this.ChkID3.Location = new System.Drawing.Point(12, 44);
			this.ChkID3.Name = "ChkID3";
			this.ChkID3.Size = new System.Drawing.Size(60, 20);
			this.ChkID3.TabIndex = 3;
			this.ChkID3.Text = "ID3";
			this.ChkID4.Location = new System.Drawing.Point(82, 44);
			this.ChkID4.Name = "ChkID4";
			this.ChkID4.Size = new System.Drawing.Size(60, 20);
			this.ChkID4.TabIndex = 4;
			this.ChkID4.Text = "ID4";
			this.ChkID5.Location = new System.Drawing.Point(152, 44);
			this.ChkID5.Name = "ChkID5";
			this.ChkID5.Size = new System.Drawing.Size(60, 20);
			this.ChkID5.TabIndex = 5;
			this.ChkID5.Text = "ID5";
			this.GrbID.Controls.AddRange(new System.Windows.Forms.Control[] { this.ChkID0, this.ChkID1, this.ChkID2, this.ChkID3, this.ChkID4, this.ChkID5 });
			this.GrbID.Location = new System.Drawing.Point(172, 158);
			this.GrbID.Name = "GrbID";
			this.GrbID.Size = new System.Drawing.Size(224, 72);
			this.GrbID.TabIndex = 2;
			this.GrbID.Text = "ID pins";
			this.BtnReset.Location = new System.Drawing.Point(12, 214);
			this.BtnReset.Name = "BtnReset";
			this.BtnReset.Size = new System.Drawing.Size(75, 23);
			this.BtnReset.TabIndex = 3;
			this.BtnReset.Text = "Reset";
			this.BtnReset.UseVisualStyleBackColor = true;
			this.LbVersion.Location = new System.Drawing.Point(96, 219);
			this.LbVersion.Name = "LbVersion";
			this.LbVersion.Size = new System.Drawing.Size(70, 13);
			this.LbVersion.TabIndex = 4;
			this.LbVersion.Text = "";
			this.LbVersion.AutoSize = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(408, 244);
			base.Controls.AddRange(new System.Windows.Forms.Control[] { this.GrbSwitch, this.GrbVoltage, this.GrbID, this.BtnReset, this.LbVersion });
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Frmdongle";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dongle II";
			((System.ComponentModel.ISupportInitialize)this.NudVDD).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NudFE).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NudTM).EndInit();
			this.GrbSwitch.ResumeLayout(false);
			this.GrbVoltage.ResumeLayout(false);
			this.GrbVoltage.PerformLayout();
			this.GrbID.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("GrbSwitch")]
		private GroupBox _GrbSwitch;

		internal virtual GroupBox GrbSwitch
		{
			get { return _GrbSwitch; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GrbSwitch = value; }
		}

		[field: AccessedThroughProperty("ChkExternalI2C")]
		private CheckBox _ChkExternalI2C;

		internal virtual CheckBox ChkExternalI2C
		{
			[DebuggerNonUserCode]
			get { return _ChkExternalI2C; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkExternalI2C != null)
				{
					_ChkExternalI2C.CheckedChanged -= handler;
				}

				_ChkExternalI2C = value;

				if (_ChkExternalI2C != null)
				{
					_ChkExternalI2C.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkInternalI2C")]
		private CheckBox _ChkInternalI2C;

		internal virtual CheckBox ChkInternalI2C
		{
			[DebuggerNonUserCode]
			get { return _ChkInternalI2C; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkInternalI2C != null)
				{
					_ChkInternalI2C.CheckedChanged -= handler;
				}

				_ChkInternalI2C = value;

				if (_ChkInternalI2C != null)
				{
					_ChkInternalI2C.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkErase")]
		private CheckBox _ChkErase;

		internal virtual CheckBox ChkErase
		{
			[DebuggerNonUserCode]
			get { return _ChkErase; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkErase != null)
				{
					_ChkErase.CheckedChanged -= handler;
				}

				_ChkErase = value;

				if (_ChkErase != null)
				{
					_ChkErase.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkFlash")]
		private CheckBox _ChkFlash;

		internal virtual CheckBox ChkFlash
		{
			[DebuggerNonUserCode]
			get { return _ChkFlash; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkFlash != null)
				{
					_ChkFlash.CheckedChanged -= handler;
				}

				_ChkFlash = value;

				if (_ChkFlash != null)
				{
					_ChkFlash.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkFEtoSCL")]
		private CheckBox _ChkFEtoSCL;

		internal virtual CheckBox ChkFEtoSCL
		{
			[DebuggerNonUserCode]
			get { return _ChkFEtoSCL; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkFEtoSCL != null)
				{
					_ChkFEtoSCL.CheckedChanged -= handler;
				}

				_ChkFEtoSCL = value;

				if (_ChkFEtoSCL != null)
				{
					_ChkFEtoSCL.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkTMtoSDA")]
		private CheckBox _ChkTMtoSDA;

		internal virtual CheckBox ChkTMtoSDA
		{
			[DebuggerNonUserCode]
			get { return _ChkTMtoSDA; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkTMtoSDA != null)
				{
					_ChkTMtoSDA.CheckedChanged -= handler;
				}

				_ChkTMtoSDA = value;

				if (_ChkTMtoSDA != null)
				{
					_ChkTMtoSDA.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkTestMode")]
		private CheckBox _ChkTestMode;

		internal virtual CheckBox ChkTestMode
		{
			[DebuggerNonUserCode]
			get { return _ChkTestMode; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkSwitch_CheckedChanged;

				if (_ChkTestMode != null)
				{
					_ChkTestMode.CheckedChanged -= handler;
				}

				_ChkTestMode = value;

				if (_ChkTestMode != null)
				{
					_ChkTestMode.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("GrbVoltage")]
		private GroupBox _GrbVoltage;

		internal virtual GroupBox GrbVoltage
		{
			get { return _GrbVoltage; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GrbVoltage = value; }
		}

		[field: AccessedThroughProperty("LbVDD")]
		private Label _LbVDD;

		internal virtual Label LbVDD
		{
			get { return _LbVDD; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbVDD = value; }
		}

		[field: AccessedThroughProperty("NudVDD")]
		private NumericUpDown _NudVDD;

		internal virtual NumericUpDown NudVDD
		{
			get { return _NudVDD; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _NudVDD = value; }
		}

		[field: AccessedThroughProperty("BtnVDD")]
		private Button _BtnVDD;

		internal virtual Button BtnVDD
		{
			[DebuggerNonUserCode]
			get { return _BtnVDD; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnVDD_Click;

				if (_BtnVDD != null)
				{
					_BtnVDD.Click -= handler;
				}

				_BtnVDD = value;

				if (_BtnVDD != null)
				{
					_BtnVDD.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbFE")]
		private Label _LbFE;

		internal virtual Label LbFE
		{
			get { return _LbFE; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbFE = value; }
		}

		[field: AccessedThroughProperty("NudFE")]
		private NumericUpDown _NudFE;

		internal virtual NumericUpDown NudFE
		{
			get { return _NudFE; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _NudFE = value; }
		}

		[field: AccessedThroughProperty("BtnFE")]
		private Button _BtnFE;

		internal virtual Button BtnFE
		{
			[DebuggerNonUserCode]
			get { return _BtnFE; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnFE_Click;

				if (_BtnFE != null)
				{
					_BtnFE.Click -= handler;
				}

				_BtnFE = value;

				if (_BtnFE != null)
				{
					_BtnFE.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbTM")]
		private Label _LbTM;

		internal virtual Label LbTM
		{
			get { return _LbTM; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbTM = value; }
		}

		[field: AccessedThroughProperty("NudTM")]
		private NumericUpDown _NudTM;

		internal virtual NumericUpDown NudTM
		{
			get { return _NudTM; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _NudTM = value; }
		}

		[field: AccessedThroughProperty("BtnTM")]
		private Button _BtnTM;

		internal virtual Button BtnTM
		{
			[DebuggerNonUserCode]
			get { return _BtnTM; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnTM_Click;

				if (_BtnTM != null)
				{
					_BtnTM.Click -= handler;
				}

				_BtnTM = value;

				if (_BtnTM != null)
				{
					_BtnTM.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbPins")]
		private Label _LbPins;

		internal virtual Label LbPins
		{
			get { return _LbPins; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbPins = value; }
		}

		[field: AccessedThroughProperty("GrbID")]
		private GroupBox _GrbID;

		internal virtual GroupBox GrbID
		{
			get { return _GrbID; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GrbID = value; }
		}

		[field: AccessedThroughProperty("ChkID0")]
		private CheckBox _ChkID0;

		internal virtual CheckBox ChkID0
		{
			[DebuggerNonUserCode]
			get { return _ChkID0; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID0 != null)
				{
					_ChkID0.CheckedChanged -= handler;
				}

				_ChkID0 = value;

				if (_ChkID0 != null)
				{
					_ChkID0.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkID1")]
		private CheckBox _ChkID1;

		internal virtual CheckBox ChkID1
		{
			[DebuggerNonUserCode]
			get { return _ChkID1; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID1 != null)
				{
					_ChkID1.CheckedChanged -= handler;
				}

				_ChkID1 = value;

				if (_ChkID1 != null)
				{
					_ChkID1.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkID2")]
		private CheckBox _ChkID2;

		internal virtual CheckBox ChkID2
		{
			[DebuggerNonUserCode]
			get { return _ChkID2; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID2 != null)
				{
					_ChkID2.CheckedChanged -= handler;
				}

				_ChkID2 = value;

				if (_ChkID2 != null)
				{
					_ChkID2.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkID3")]
		private CheckBox _ChkID3;

		internal virtual CheckBox ChkID3
		{
			[DebuggerNonUserCode]
			get { return _ChkID3; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID3 != null)
				{
					_ChkID3.CheckedChanged -= handler;
				}

				_ChkID3 = value;

				if (_ChkID3 != null)
				{
					_ChkID3.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkID4")]
		private CheckBox _ChkID4;

		internal virtual CheckBox ChkID4
		{
			[DebuggerNonUserCode]
			get { return _ChkID4; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID4 != null)
				{
					_ChkID4.CheckedChanged -= handler;
				}

				_ChkID4 = value;

				if (_ChkID4 != null)
				{
					_ChkID4.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("ChkID5")]
		private CheckBox _ChkID5;

		internal virtual CheckBox ChkID5
		{
			[DebuggerNonUserCode]
			get { return _ChkID5; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ChkID_CheckedChanged;

				if (_ChkID5 != null)
				{
					_ChkID5.CheckedChanged -= handler;
				}

				_ChkID5 = value;

				if (_ChkID5 != null)
				{
					_ChkID5.CheckedChanged += handler;
				}
			}
		}

		[field: AccessedThroughProperty("BtnReset")]
		private Button _BtnReset;

		internal virtual Button BtnReset
		{
			[DebuggerNonUserCode]
			get { return _BtnReset; }
			[DebuggerNonUserCode]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = BtnReset_Click;

				if (_BtnReset != null)
				{
					_BtnReset.Click -= handler;
				}

				_BtnReset = value;

				if (_BtnReset != null)
				{
					_BtnReset.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("LbVersion")]
		private Label _LbVersion;

		internal virtual Label LbVersion
		{
			get { return _LbVersion; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LbVersion = value; }
		}
	}
}
