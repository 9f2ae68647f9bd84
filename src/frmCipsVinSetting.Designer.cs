using Microsoft.VisualBasic.CompilerServices;
namespace GARVOVAN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmCipsVinSetting : global::System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblCipsPowerOn")]
		private global::System.Windows.Forms.Label _lblCipsPowerOn;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("lblCipsPowerOnVIN")]
		private global::System.Windows.Forms.Label _lblCipsPowerOnVIN;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("cbxCipsPowerOn")]
		private global::System.Windows.Forms.ComboBox _cbxCipsPowerOn;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("btnCipsPowerOnOk")]
		private global::System.Windows.Forms.Button _btnCipsPowerOnOk;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
		private global::System.Windows.Forms.Label _Label1;

		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var Resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmCipsVinSetting));
			this.lblCipsPowerOn = new global::System.Windows.Forms.Label();
			this.lblCipsPowerOnVIN = new global::System.Windows.Forms.Label();
			this.cbxCipsPowerOn = new global::System.Windows.Forms.ComboBox();
			this.btnCipsPowerOnOk = new global::System.Windows.Forms.Button();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lblCipsPowerOn
			//
			this.lblCipsPowerOn.AutoSize = true;
			this.lblCipsPowerOn.Font = new global::System.Drawing.Font("Arial", Conversions.ToSingle("10"), global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblCipsPowerOn.Location = new global::System.Drawing.Point(80, 23);
			this.lblCipsPowerOn.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCipsPowerOn.Name = "lblCipsPowerOn";
			this.lblCipsPowerOn.Size = new global::System.Drawing.Size(259, 16);
			this.lblCipsPowerOn.TabIndex = 0;
			this.lblCipsPowerOn.Text = "Please enter appropriated Input Voltage";
			this.lblCipsPowerOn.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblCipsPowerOnVIN
			//
			this.lblCipsPowerOnVIN.AutoSize = true;
			this.lblCipsPowerOnVIN.Font = new global::System.Drawing.Font("Arial", Conversions.ToSingle("10"), global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.lblCipsPowerOnVIN.ForeColor = global::System.Drawing.Color.Red;
			this.lblCipsPowerOnVIN.Location = new global::System.Drawing.Point(104, 70);
			this.lblCipsPowerOnVIN.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCipsPowerOnVIN.Name = "lblCipsPowerOnVIN";
			this.lblCipsPowerOnVIN.Size = new global::System.Drawing.Size(43, 16);
			this.lblCipsPowerOnVIN.TabIndex = 1;
			this.lblCipsPowerOnVIN.Text = "VIN= ";
			//
			//cbxCipsPowerOn
			//
			this.cbxCipsPowerOn.Font = new global::System.Drawing.Font("Microsoft Sans Serif", Conversions.ToSingle("9"), global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.cbxCipsPowerOn.FormattingEnabled = true;
			this.cbxCipsPowerOn.Items.AddRange(new object[] { "OFF" });
			this.cbxCipsPowerOn.Location = new global::System.Drawing.Point(169, 69);
			this.cbxCipsPowerOn.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cbxCipsPowerOn.Name = "cbxCipsPowerOn";
			this.cbxCipsPowerOn.Size = new global::System.Drawing.Size(192, 23);
			this.cbxCipsPowerOn.TabIndex = 2;
			//
			//btnCipsPowerOnOk
			//
			this.btnCipsPowerOnOk.Location = new global::System.Drawing.Point(192, 118);
			this.btnCipsPowerOnOk.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnCipsPowerOnOk.Name = "btnCipsPowerOnOk";
			this.btnCipsPowerOnOk.Size = new global::System.Drawing.Size(131, 32);
			this.btnCipsPowerOnOk.TabIndex = 3;
			this.btnCipsPowerOnOk.Text = "OK";
			this.btnCipsPowerOnOk.UseVisualStyleBackColor = true;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Font = new global::System.Drawing.Font("Arial", Conversions.ToSingle("10"), global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label1.Location = new global::System.Drawing.Point(11, 172);
			this.Label1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new global::System.Drawing.Size(366, 32);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Make sure to disconnect power supply to VIN, all external\r\n jumpers and pull up r" + "esistors to SDA, SCL and GPIO5.";
			this.Label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.Label1.Visible = false;
			//
			//frmCipsVinSetting
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF((float)8.0F, (float)16.0F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(508, 234);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.btnCipsPowerOnOk);
			this.Controls.Add(this.cbxCipsPowerOn);
			this.Controls.Add(this.lblCipsPowerOnVIN);
			this.Controls.Add(this.lblCipsPowerOn);
			this.Icon = ((global::System.Drawing.Icon)(Resources.GetObject("$this.Icon")));
			this.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCipsVinSetting";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cips Power On VIN Setting";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal virtual global::System.Windows.Forms.Label lblCipsPowerOn
		{
			get
			{
				return _lblCipsPowerOn;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblCipsPowerOn = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label lblCipsPowerOnVIN
		{
			get
			{
				return _lblCipsPowerOnVIN;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblCipsPowerOnVIN = value;
			}
		}
		internal virtual global::System.Windows.Forms.ComboBox cbxCipsPowerOn
		{
			get
			{
				return _cbxCipsPowerOn;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_cbxCipsPowerOn = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button btnCipsPowerOnOk
		{
			get
			{
				return _btnCipsPowerOnOk;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value_Click = btnCipsPowerOnOk_Click;
				if (_btnCipsPowerOnOk != null)
				{
					_btnCipsPowerOnOk.Click -= value_Click;
				}
				_btnCipsPowerOnOk = value;
				if (_btnCipsPowerOnOk != null)
				{
					_btnCipsPowerOnOk.Click += value_Click;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
	}
}
