/*
 * A Windows Forms control that works an I²C target through one of two dongle paths: the FT232
 * device when Mfunction.FT232DEVICE is connected, otherwise the Usbs.Usb device. Its buttons scan
 * for addresses, read and write single registers, take capacitance readings and toggle an ID0
 * line. It also steps the shared Globals.ProductLevel through four named levels, optionally
 * running matching stages of an XML script held in FactoryScript, and keeps the script choice in
 * Globals.ACStorage through Setup and GetAccessControlToStore. StartScanIO parses a text file of
 * drive and expect columns into cycles, then a worker thread on Globals.thScanIO clocks each line
 * onto GPIO pins, compares read-back bits and writes trace and fail files beside the input. The
 * button handlers talk to the hardware on the UI thread, while the scan reaches the status bar
 * only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GARVOVAN.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated()]
	public class UCAccesscontrol : UserControl
	{

		/// <summary>
		/// Holds ToolTip1 and Timer1, which InitializeComponent creates against it, and is disposed
		/// in Dispose.
		/// </summary>
		private IContainer components;

		private GroupBox _GroupBox3;
		internal virtual GroupBox GroupBox3 {
			get { return _GroupBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox3 = value; }
		}

		private Button _Btr;
		internal virtual Button Btr {
			get { return _Btr; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Moves Btr_Click from the outgoing button to the new one, so assigning this
				// property, as InitializeComponent does, is what connects the Click handler; the
				// other buttons, the two register boxes and the script combo box are wired the
				// same way.
				EventHandler handler = new EventHandler(Btr_Click);
				if (_Btr != null) {
					_Btr.Click -= handler;
				}
				_Btr = value;
				if (_Btr != null) {
					_Btr.Click += handler;
				}
			}
		}

		private Button _Btw;
		internal virtual Button Btw {
			get { return _Btw; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(Btw_Click);
				if (_Btw != null) {
					_Btw.Click -= handler;
				}
				_Btw = value;
				if (_Btw != null) {
					_Btw.Click += handler;
				}
			}
		}

		private TextBox _Tbregistervalue;
		internal virtual TextBox Tbregistervalue {
			get { return _Tbregistervalue; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Both register boxes share txtpasswordaddress_KeyPress; Tbdevicei2c and
				// Tbdetecti2c get no key handler.
				KeyPressEventHandler handler = new KeyPressEventHandler(txtpasswordaddress_KeyPress);
				if (_Tbregistervalue != null) {
					_Tbregistervalue.KeyPress -= handler;
				}
				_Tbregistervalue = value;
				if (_Tbregistervalue != null) {
					_Tbregistervalue.KeyPress += handler;
				}
			}
		}

		private TextBox _Tbregisteradd;
		internal virtual TextBox Tbregisteradd {
			get { return _Tbregisteradd; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyPressEventHandler handler = new KeyPressEventHandler(txtpasswordaddress_KeyPress);
				if (_Tbregisteradd != null) {
					_Tbregisteradd.KeyPress -= handler;
				}
				_Tbregisteradd = value;
				if (_Tbregisteradd != null) {
					_Tbregisteradd.KeyPress += handler;
				}
			}
		}

		private TextBox _Tbdevicei2c;
		internal virtual TextBox Tbdevicei2c {
			get { return _Tbdevicei2c; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Tbdevicei2c = value; }
		}

		private Label _Label2;
		internal virtual Label Label2 {
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}

		private Button _BtnToFactory;
		internal virtual Button BtnToFactory {
			get { return _BtnToFactory; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(BtnToFactory_Click);
				if (_BtnToFactory != null) {
					_BtnToFactory.Click -= handler;
				}
				_BtnToFactory = value;
				if (_BtnToFactory != null) {
					_BtnToFactory.Click += handler;
				}
			}
		}

		private TextBox _txtlevel;
		internal virtual TextBox txtlevel {
			get { return _txtlevel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtlevel = value; }
		}

		private Button _BtnNextLevel;
		internal virtual Button BtnNextLevel {
			get { return _BtnNextLevel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(BtnNextLevel_Click);
				if (_BtnNextLevel != null) {
					_BtnNextLevel.Click -= handler;
				}
				_BtnNextLevel = value;
				if (_BtnNextLevel != null) {
					_BtnNextLevel.Click += handler;
				}
			}
		}

		private GroupBox _GroupBox2;
		internal virtual GroupBox GroupBox2 {
			get { return _GroupBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox2 = value; }
		}

		private TextBox _Tbresult;
		internal virtual TextBox Tbresult {
			get { return _Tbresult; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Tbresult = value; }
		}

		private Button _BtscanDeviceall;
		internal virtual Button BtscanDeviceall {
			get { return _BtscanDeviceall; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(BtscanDeviceall_click);
				if (_BtscanDeviceall != null) {
					_BtscanDeviceall.Click -= handler;
				}
				_BtscanDeviceall = value;
				if (_BtscanDeviceall != null) {
					_BtscanDeviceall.Click += handler;
				}
			}
		}

		private TextBox _Tbdetecti2c;
		internal virtual TextBox Tbdetecti2c {
			get { return _Tbdetecti2c; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Tbdetecti2c = value; }
		}

		private TextBox _Tbstatus;
		internal virtual TextBox Tbstatus {
			get { return _Tbstatus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Tbstatus = value; }
		}

		private Button _BtscanDevice;
		internal virtual Button BtscanDevice {
			get { return _BtscanDevice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(BtscanDevice_Click);
				if (_BtscanDevice != null) {
					_BtscanDevice.Click -= handler;
				}
				_BtscanDevice = value;
				if (_BtscanDevice != null) {
					_BtscanDevice.Click += handler;
				}
			}
		}

		private ToolTip _ToolTip1;
		internal virtual ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}

		private Button _btnResetLevel;
		internal virtual Button btnResetLevel {
			get { return _btnResetLevel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnResetLevel_Click);
				if (_btnResetLevel != null) {
					_btnResetLevel.Click -= handler;
				}
				_btnResetLevel = value;
				if (_btnResetLevel != null) {
					_btnResetLevel.Click += handler;
				}
			}
		}

		private Label _Label14;
		internal virtual Label Label14 {
			get { return _Label14; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label14 = value; }
		}

		private CheckBox _chkUseScript;
		internal virtual CheckBox chkUseScript {
			get { return _chkUseScript; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _chkUseScript = value; }
		}

		private ComboBox _cbxScript;
		internal virtual ComboBox cbxScript {
			get { return _cbxScript; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Each selection change reloads FactoryScript from the chosen file.
				EventHandler handler = new EventHandler(cbxScript_SelectedIndexChanged);
				if (_cbxScript != null) {
					_cbxScript.SelectedIndexChanged -= handler;
				}
				_cbxScript = value;
				if (_cbxScript != null) {
					_cbxScript.SelectedIndexChanged += handler;
				}
			}
		}

		private GroupBox _GroupBox1;
		internal virtual GroupBox GroupBox1 {
			get { return _GroupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox1 = value; }
		}

		private System.Windows.Forms.Timer _Timer1;
		internal virtual System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Timer1 = value; }
		}

		private Label _Label16;
		internal virtual Label Label16 {
			get { return _Label16; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label16 = value; }
		}

		private Button _btnRunScript;
		internal virtual Button btnRunScript {
			get { return _btnRunScript; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnRunScript_Click);
				if (_btnRunScript != null) {
					_btnRunScript.Click -= handler;
				}
				_btnRunScript = value;
				if (_btnRunScript != null) {
					_btnRunScript.Click += handler;
				}
			}
		}

		private Label _Label5;
		internal virtual Label Label5 {
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}

		private Label _Label4;
		internal virtual Label Label4 {
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}

		private Button _Btn_DstCapRead;
		internal virtual Button Btn_DstCapRead {
			get { return _Btn_DstCapRead; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(Btn_DstCapRead_Click);
				if (_Btn_DstCapRead != null) {
					_Btn_DstCapRead.Click -= handler;
				}
				_Btn_DstCapRead = value;
				if (_Btn_DstCapRead != null) {
					_Btn_DstCapRead.Click += handler;
				}
			}
		}

		private Button _Btn_PantrolCapRead;
		internal virtual Button Btn_PantrolCapRead {
			get { return _Btn_PantrolCapRead; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(Btn_PantrolCapRead_Click);
				if (_Btn_PantrolCapRead != null) {
					_Btn_PantrolCapRead.Click -= handler;
				}
				_Btn_PantrolCapRead = value;
				if (_Btn_PantrolCapRead != null) {
					_Btn_PantrolCapRead.Click += handler;
				}
			}
		}

		private GroupBox _Grb_CapRead;
		internal virtual GroupBox Grb_CapRead {
			get { return _Grb_CapRead; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Grb_CapRead = value; }
		}

		private TextBox _Txt_capVal;
		internal virtual TextBox Txt_capVal {
			get { return _Txt_capVal; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Txt_capVal = value; }
		}

		private Label _Label27;
		internal virtual Label Label27 {
			get { return _Label27; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label27 = value; }
		}

		private CMI _Cmi1;
		internal virtual CMI Cmi1 {
			get { return _Cmi1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Cmi1 = value; }
		}

		private Button _Btn_SetID0_High;
		internal virtual Button Btn_SetID0_High {
			get { return _Btn_SetID0_High; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(Btn_SetID0_High_Click);
				if (_Btn_SetID0_High != null) {
					_Btn_SetID0_High.Click -= handler;
				}
				_Btn_SetID0_High = value;
				if (_Btn_SetID0_High != null) {
					_Btn_SetID0_High.Click += handler;
				}
			}
		}

		private GroupBox _Gr_SetGPIO_ForHP34;
		internal virtual GroupBox Gr_SetGPIO_ForHP34 {
			get { return _Gr_SetGPIO_ForHP34; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Gr_SetGPIO_ForHP34 = value; }
		}

		private Button _Btn_SetID0_Low;
		internal virtual Button Btn_SetID0_Low {
			get { return _Btn_SetID0_Low; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(Btn_SetID0_Low_Click);
				if (_Btn_SetID0_Low != null) {
					_Btn_SetID0_Low.Click -= handler;
				}
				_Btn_SetID0_Low = value;
				if (_Btn_SetID0_Low != null) {
					_Btn_SetID0_Low.Click += handler;
				}
			}
		}

		/// <summary>
		/// Script runner used by the level steps and the Run button; GetScript replaces this
		/// instance every time it loads a file.
		/// </summary>
		private ExecProgram FactoryScript;
		/// <summary>
		/// Filled by GetDataToScanIO: each inner list is the run of input lines from one cycle
		/// marker up to the next, and ScanThread walks them in order.
		/// </summary>
		private List<List<string>> test_cycles;
		/// <summary>
		/// Column of the first space in the scan file's first line. After a successful parse it is
		/// 5 (four drive characters plus one expected bit) or 6 (plus two expected bits), and it
		/// decides how many characters CheckFormat_ScanInput checks and which Scan_test overload
		/// ScanThread calls.
		/// </summary>
		private int indexOfFirstSpace;
		/// <summary>
		/// Mismatches in the current scan: Scan zeroes it before starting the worker, Scan_test
		/// raises it on that thread, and the Invoke callbacks read it for the status bar.
		/// </summary>
		private uint numfail;

		/// <summary>
		/// Hooks Load so LoadScript fills the script list when the control loads, and creates the
		/// runner and cycle list before InitializeComponent, whose property assignments wire the
		/// handlers.
		/// </summary>
		public UCAccesscontrol()
		{
			Load += UCAccesscontrol_Load;
			this.FactoryScript = new ExecProgram();
			this.test_cycles = new List<List<string>>();
			this.indexOfFirstSpace = 0;

			this.InitializeComponent();
		}

		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}  finally {
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Designer layout. The hex entry boxes accept two characters, and the Set GPIO and Cap
		/// Read group boxes start hidden, so their buttons only work once other code shows them.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new Container();
			this.GroupBox3 = new GroupBox();
			this.Label5 = new Label();
			this.Btr = new Button();
			this.Btw = new Button();
			this.Tbregistervalue = new TextBox();
			this.Label4 = new Label();
			this.Tbregisteradd = new TextBox();
			this.Tbdevicei2c = new TextBox();
			this.Label2 = new Label();
			this.Label14 = new Label();
			this.btnResetLevel = new Button();
			this.BtnToFactory = new Button();
			this.txtlevel = new TextBox();
			this.BtnNextLevel = new Button();
			this.GroupBox2 = new GroupBox();
			this.Tbstatus = new TextBox();
			this.BtscanDevice = new Button();
			this.BtscanDeviceall = new Button();
			this.Tbdetecti2c = new TextBox();
			this.Tbresult = new TextBox();
			this.ToolTip1 = new ToolTip(this.components);
			this.chkUseScript = new CheckBox();
			this.cbxScript = new ComboBox();
			this.GroupBox1 = new GroupBox();
			this.Gr_SetGPIO_ForHP34 = new GroupBox();
			this.Btn_SetID0_Low = new Button();
			this.Btn_SetID0_High = new Button();
			this.btnRunScript = new Button();
			this.Label16 = new Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.Btn_PantrolCapRead = new Button();
			this.Btn_DstCapRead = new Button();
			this.Grb_CapRead = new GroupBox();
			this.Label27 = new Label();
			this.Txt_capVal = new TextBox();
			this.Cmi1 = new CMI();
			this.GroupBox3.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.Gr_SetGPIO_ForHP34.SuspendLayout();
			this.Grb_CapRead.SuspendLayout();
			((ISupportInitialize)this.Cmi1).BeginInit();
			this.SuspendLayout();
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.Label5);
			this.GroupBox3.Controls.Add(this.Btr);
			this.GroupBox3.Controls.Add(this.Btw);
			this.GroupBox3.Controls.Add(this.Tbregistervalue);
			this.GroupBox3.Controls.Add(this.Label4);
			this.GroupBox3.Controls.Add(this.Tbregisteradd);
			this.GroupBox3.Controls.Add(this.Tbdevicei2c);
			this.GroupBox3.Controls.Add(this.Label2);
			this.GroupBox3.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.GroupBox3.Location = new Point(6, 110);
			this.GroupBox3.Margin = new Padding(3, 4, 3, 4);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Padding = new Padding(3, 4, 3, 4);
			this.GroupBox3.RightToLeft = RightToLeft.No;
			this.GroupBox3.Size = new Size(665, 127);
			this.GroupBox3.TabIndex = 5;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Read/Write I²C";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new Point(279, 28);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(71, 16);
			this.Label5.TabIndex = 9;
			this.Label5.Text = "Value(Hex)";
			//
			//Btr
			//
			this.Btr.Location = new Point(60, 84);
			this.Btr.Margin = new Padding(3, 4, 3, 4);
			this.Btr.Name = "Btr";
			this.Btr.Size = new Size(100, 26);
			this.Btr.TabIndex = 8;
			this.Btr.Text = "Read";
			this.Btr.UseVisualStyleBackColor = true;
			//
			//Btw
			//
			this.Btw.Location = new Point(198, 84);
			this.Btw.Margin = new Padding(3, 4, 3, 4);
			this.Btw.Name = "Btw";
			this.Btw.Size = new Size(100, 26);
			this.Btw.TabIndex = 7;
			this.Btw.Text = "Write";
			this.Btw.UseVisualStyleBackColor = true;
			//
			//Tbregistervalue
			//
			this.Tbregistervalue.Location = new Point(269, 48);
			this.Tbregistervalue.Margin = new Padding(3, 4, 3, 4);
			this.Tbregistervalue.MaxLength = 2;
			this.Tbregistervalue.Name = "Tbregistervalue";
			this.Tbregistervalue.Size = new Size(90, 22);
			this.Tbregistervalue.TabIndex = 6;
			this.Tbregistervalue.Text = "00";
			this.Tbregistervalue.TextAlign = HorizontalAlignment.Center;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new Point(134, 28);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(92, 16);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "Reg Addr(Hex)";
			//
			//Tbregisteradd
			//
			this.Tbregisteradd.Location = new Point(135, 48);
			this.Tbregisteradd.Margin = new Padding(3, 4, 3, 4);
			this.Tbregisteradd.MaxLength = 2;
			this.Tbregisteradd.Name = "Tbregisteradd";
			this.Tbregisteradd.Size = new Size(90, 22);
			this.Tbregisteradd.TabIndex = 4;
			this.Tbregisteradd.Text = "00";
			this.Tbregisteradd.TextAlign = HorizontalAlignment.Center;
			//
			//Tbdevicei2c
			//
			this.Tbdevicei2c.Location = new Point(9, 48);
			this.Tbdevicei2c.Margin = new Padding(3, 4, 3, 4);
			this.Tbdevicei2c.MaxLength = 2;
			this.Tbdevicei2c.Name = "Tbdevicei2c";
			this.Tbdevicei2c.Size = new Size(90, 22);
			this.Tbdevicei2c.TabIndex = 2;
			this.Tbdevicei2c.TextAlign = HorizontalAlignment.Center;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(2, 28);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(114, 16);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "7-bit I²C Addr(Hex)";
			//
			//Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label14.Location = new Point(5, 98);
			this.Label14.Name = "Label14";
			this.Label14.Size = new Size(37, 15);
			this.Label14.TabIndex = 48;
			this.Label14.Text = "Level";
			//
			//btnResetLevel
			//
			this.btnResetLevel.Location = new Point(187, 92);
			this.btnResetLevel.Margin = new Padding(3, 4, 3, 4);
			this.btnResetLevel.Name = "btnResetLevel";
			this.btnResetLevel.Size = new Size(86, 26);
			this.btnResetLevel.TabIndex = 11;
			this.btnResetLevel.Text = "Reset Level";
			this.btnResetLevel.UseVisualStyleBackColor = true;
			//
			//BtnToFactory
			//
			this.BtnToFactory.Location = new Point(281, 92);
			this.BtnToFactory.Margin = new Padding(3, 4, 3, 4);
			this.BtnToFactory.Name = "BtnToFactory";
			this.BtnToFactory.Size = new Size(77, 26);
			this.BtnToFactory.TabIndex = 4;
			this.BtnToFactory.Text = "To Factory";
			this.BtnToFactory.UseVisualStyleBackColor = true;
			//
			//txtlevel
			//
			this.txtlevel.Location = new Point(59, 94);
			this.txtlevel.Margin = new Padding(3, 4, 3, 4);
			this.txtlevel.Name = "txtlevel";
			this.txtlevel.ReadOnly = true;
			this.txtlevel.Size = new Size(72, 22);
			this.txtlevel.TabIndex = 1;
			this.txtlevel.Text = "Basic";
			this.txtlevel.TextAlign = HorizontalAlignment.Center;
			//
			//BtnNextLevel
			//
			this.BtnNextLevel.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.BtnNextLevel.Location = new Point(140, 92);
			this.BtnNextLevel.Margin = new Padding(3, 4, 3, 4);
			this.BtnNextLevel.Name = "BtnNextLevel";
			this.BtnNextLevel.RightToLeft = RightToLeft.No;
			this.BtnNextLevel.Size = new Size(37, 26);
			this.BtnNextLevel.TabIndex = 0;
			this.BtnNextLevel.Text = ">>";
			this.BtnNextLevel.UseVisualStyleBackColor = true;
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.Tbstatus);
			this.GroupBox2.Controls.Add(this.BtscanDevice);
			this.GroupBox2.Controls.Add(this.BtscanDeviceall);
			this.GroupBox2.Controls.Add(this.Tbdetecti2c);
			this.GroupBox2.Controls.Add(this.Tbresult);
			this.GroupBox2.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.GroupBox2.Location = new Point(6, 7);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.RightToLeft = RightToLeft.No;
			this.GroupBox2.Size = new Size(666, 95);
			this.GroupBox2.TabIndex = 7;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Scan 7-bit I²C Address";
			//
			//Tbstatus
			//
			this.Tbstatus.Location = new Point(197, 28);
			this.Tbstatus.Margin = new Padding(3, 4, 3, 4);
			this.Tbstatus.Name = "Tbstatus";
			this.Tbstatus.ReadOnly = true;
			this.Tbstatus.Size = new Size(163, 22);
			this.Tbstatus.TabIndex = 10;
			this.Tbstatus.TextAlign = HorizontalAlignment.Center;
			//
			//BtscanDevice
			//
			this.BtscanDevice.Location = new Point(10, 27);
			this.BtscanDevice.Name = "BtscanDevice";
			this.BtscanDevice.Size = new Size(78, 23);
			this.BtscanDevice.TabIndex = 5;
			this.BtscanDevice.Text = "Scan Addr";
			this.BtscanDevice.UseVisualStyleBackColor = true;
			//
			//BtscanDeviceall
			//
			this.BtscanDeviceall.Location = new Point(10, 63);
			this.BtscanDeviceall.Name = "BtscanDeviceall";
			this.BtscanDeviceall.Size = new Size(78, 23);
			this.BtscanDeviceall.TabIndex = 4;
			this.BtscanDeviceall.Text = "Scan All";
			this.BtscanDeviceall.UseVisualStyleBackColor = true;
			//
			//Tbdetecti2c
			//
			this.Tbdetecti2c.Location = new Point(99, 28);
			this.Tbdetecti2c.Margin = new Padding(3, 4, 3, 4);
			this.Tbdetecti2c.MaxLength = 2;
			this.Tbdetecti2c.Name = "Tbdetecti2c";
			this.Tbdetecti2c.Size = new Size(87, 22);
			this.Tbdetecti2c.TabIndex = 3;
			this.Tbdetecti2c.TextAlign = HorizontalAlignment.Center;
			//
			//Tbresult
			//
			this.Tbresult.Location = new Point(99, 64);
			this.Tbresult.Name = "Tbresult";
			this.Tbresult.Size = new Size(261, 22);
			this.Tbresult.TabIndex = 1;
			//
			//chkUseScript
			//
			this.chkUseScript.AutoSize = true;
			this.chkUseScript.Location = new Point(71, 57);
			this.chkUseScript.Name = "chkUseScript";
			this.chkUseScript.Size = new Size(88, 20);
			this.chkUseScript.TabIndex = 55;
			this.chkUseScript.Text = "Use Script";
			this.chkUseScript.UseVisualStyleBackColor = true;
			//
			//cbxScript
			//
			this.cbxScript.FormattingEnabled = true;
			this.cbxScript.Location = new Point(70, 21);
			this.cbxScript.Name = "cbxScript";
			this.cbxScript.RightToLeft = RightToLeft.No;
			this.cbxScript.Size = new Size(288, 24);
			this.cbxScript.TabIndex = 56;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Gr_SetGPIO_ForHP34);
			this.GroupBox1.Controls.Add(this.btnRunScript);
			this.GroupBox1.Controls.Add(this.Label16);
			this.GroupBox1.Controls.Add(this.cbxScript);
			this.GroupBox1.Controls.Add(this.btnResetLevel);
			this.GroupBox1.Controls.Add(this.chkUseScript);
			this.GroupBox1.Controls.Add(this.BtnToFactory);
			this.GroupBox1.Controls.Add(this.txtlevel);
			this.GroupBox1.Controls.Add(this.Label14);
			this.GroupBox1.Controls.Add(this.BtnNextLevel);
			this.GroupBox1.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.GroupBox1.Location = new Point(6, 247);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.RightToLeft = RightToLeft.No;
			this.GroupBox1.Size = new Size(665, 130);
			this.GroupBox1.TabIndex = 57;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Functions";
			//
			//Gr_SetGPIO_ForHP34
			//
			this.Gr_SetGPIO_ForHP34.Controls.Add(this.Btn_SetID0_Low);
			this.Gr_SetGPIO_ForHP34.Controls.Add(this.Btn_SetID0_High);
			this.Gr_SetGPIO_ForHP34.Location = new Point(501, 15);
			this.Gr_SetGPIO_ForHP34.Name = "Gr_SetGPIO_ForHP34";
			this.Gr_SetGPIO_ForHP34.Size = new Size(136, 105);
			this.Gr_SetGPIO_ForHP34.TabIndex = 61;
			this.Gr_SetGPIO_ForHP34.TabStop = false;
			this.Gr_SetGPIO_ForHP34.Text = "Set GPIO";
			this.Gr_SetGPIO_ForHP34.Visible = false;
			//
			//Btn_SetID0_Low
			//
			this.Btn_SetID0_Low.Location = new Point(10, 65);
			this.Btn_SetID0_Low.Margin = new Padding(3, 4, 3, 4);
			this.Btn_SetID0_Low.Name = "Btn_SetID0_Low";
			this.Btn_SetID0_Low.Size = new Size(115, 26);
			this.Btn_SetID0_Low.TabIndex = 61;
			this.Btn_SetID0_Low.Text = "ID0 = LOW";
			this.Btn_SetID0_Low.UseVisualStyleBackColor = true;
			//
			//Btn_SetID0_High
			//
			this.Btn_SetID0_High.Location = new Point(10, 27);
			this.Btn_SetID0_High.Margin = new Padding(3, 4, 3, 4);
			this.Btn_SetID0_High.Name = "Btn_SetID0_High";
			this.Btn_SetID0_High.Size = new Size(115, 26);
			this.Btn_SetID0_High.TabIndex = 60;
			this.Btn_SetID0_High.Text = "ID0 = HIGH";
			this.Btn_SetID0_High.UseVisualStyleBackColor = true;
			//
			//btnRunScript
			//
			this.btnRunScript.Location = new Point(193, 54);
			this.btnRunScript.Margin = new Padding(3, 4, 3, 4);
			this.btnRunScript.Name = "btnRunScript";
			this.btnRunScript.Size = new Size(165, 26);
			this.btnRunScript.TabIndex = 59;
			this.btnRunScript.Text = "Run";
			this.btnRunScript.UseVisualStyleBackColor = true;
			//
			//Label16
			//
			this.Label16.AutoSize = true;
			this.Label16.Location = new Point(6, 25);
			this.Label16.Name = "Label16";
			this.Label16.Size = new Size(58, 16);
			this.Label16.TabIndex = 57;
			this.Label16.Text = "Function";
			//
			//Btn_PantrolCapRead
			//
			this.Btn_PantrolCapRead.Location = new Point(9, 19);
			this.Btn_PantrolCapRead.Name = "Btn_PantrolCapRead";
			this.Btn_PantrolCapRead.Size = new Size(75, 23);
			this.Btn_PantrolCapRead.TabIndex = 10;
			this.Btn_PantrolCapRead.Text = "Patrol";
			this.Btn_PantrolCapRead.UseVisualStyleBackColor = true;
			//
			//Btn_DstCapRead
			//
			this.Btn_DstCapRead.Location = new Point(97, 19);
			this.Btn_DstCapRead.Name = "Btn_DstCapRead";
			this.Btn_DstCapRead.Size = new Size(75, 23);
			this.Btn_DstCapRead.TabIndex = 11;
			this.Btn_DstCapRead.Text = "DST";
			this.Btn_DstCapRead.UseVisualStyleBackColor = true;
			//
			//Grb_CapRead
			//
			this.Grb_CapRead.Controls.Add(this.Label27);
			this.Grb_CapRead.Controls.Add(this.Txt_capVal);
			this.Grb_CapRead.Controls.Add(this.Btn_DstCapRead);
			this.Grb_CapRead.Controls.Add(this.Btn_PantrolCapRead);
			this.Grb_CapRead.Location = new Point(6, 394);
			this.Grb_CapRead.Name = "Grb_CapRead";
			this.Grb_CapRead.RightToLeft = RightToLeft.No;
			this.Grb_CapRead.Size = new Size(664, 53);
			this.Grb_CapRead.TabIndex = 60;
			this.Grb_CapRead.TabStop = false;
			this.Grb_CapRead.Text = "Cap Read";
			this.Grb_CapRead.Visible = false;
			//
			//Label27
			//
			this.Label27.AutoSize = true;
			this.Label27.Location = new Point(182, 23);
			this.Label27.Name = "Label27";
			this.Label27.Size = new Size(63, 15);
			this.Label27.TabIndex = 13;
			this.Label27.Text = "Cap Value";
			//
			//Txt_capVal
			//
			this.Txt_capVal.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
			this.Txt_capVal.Location = new Point(247, 20);
			this.Txt_capVal.Name = "Txt_capVal";
			this.Txt_capVal.Size = new Size(111, 21);
			this.Txt_capVal.TabIndex = 12;
			this.Txt_capVal.TextAlign = HorizontalAlignment.Center;
			//
			//Cmi1
			//
			this.Cmi1.DataSetName = "CMI";
			this.Cmi1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			//
			//UCAccesscontrol
			//
			this.AutoScaleDimensions = new SizeF(7f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = Color.Transparent;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Controls.Add(this.Grb_CapRead);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox3);
			this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "UCAccesscontrol";
			this.RightToLeft = RightToLeft.Yes;
			this.Size = new Size(690, 902);
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.Gr_SetGPIO_ForHP34.ResumeLayout(false);
			this.Grb_CapRead.ResumeLayout(false);
			this.Grb_CapRead.PerformLayout();
			((ISupportInitialize)this.Cmi1).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds a fresh Globals.ACStorage for the current die. If OpenFile succeeds, the
		/// checkbox, the script name and the password value come from the file; otherwise the
		/// password is taken from Usbs.PassAddress and the script settings from the controls. Dirty
		/// is cleared in both branches, so loading alone does not count as a change. SetScript can
		/// only match names already in cbxScript, which LoadScript fills.
		/// </summary>
		public void Setup()
		{
			Globals.ACStorage = new AccessControlStorage();
			AccessControlStorage msg = Globals.ACStorage;
			// A ProductMaxLevel of 0 leaves both level buttons in their current enabled state; any
			// other value enables them and shows the level.
			if (Globals.ProductMaxLevel != 0) {
				this.BtnToFactory.Enabled = true;
				this.BtnNextLevel.Enabled = true;
				this.DislayLevel();
			}

			msg.DieName = Globals.Die.name;
			if (msg.OpenFile()) {
				this.chkUseScript.Checked = msg.UseScript;
				this.SetScript(msg.ScriptName);
				this.GetScript();
				// Conversion.Val reads only a leading number, so a saved "-1" gives -1, while
				// "FF", which Val reads as 0, goes on to HEX_TO_DEC.
				if (Conversion.Val(msg.PasswordValue) < 0) {
					Usbs.PasswordValue = -1;
				} else {
					Usbs.PasswordValue = Mfunction.HEX_TO_DEC(msg.PasswordValue);
				}

				msg.Dirty = false;
			} else {
				// A non-negative address is stored through Hexval; a negative one is kept as
				// decimal text, so -1 becomes "-1".
				if (Usbs.PassAddress >= 0) {
					msg.Password = Mfunction.Hexval(Usbs.PassAddress);
				} else {
					msg.Password = Conversions.ToString(Usbs.PassAddress);
				}

				this.GetAccessControlToStore();
				msg.Dirty = false;
			}

			msg = null;
		}

		/// <summary>
		/// Copies the Use Script state and the combo text into Globals.ACStorage, which Setup must
		/// have created first.
		/// </summary>
		public void GetAccessControlToStore()
		{
			AccessControlStorage acs = Globals.ACStorage;

			acs.UseScript = this.chkUseScript.Checked;
			acs.ScriptName = this.cbxScript.Text;
			acs = null;
		}

		/// <summary>
		/// Probes every address of every device group in Globals.Die and lists those that answer.
		/// On the FT232 path a probe is a one-byte read of the group's ScanAddress register; on the
		/// USB path it is control message 0x12 with the address, and a zero first reply byte counts
		/// as present. Stored addresses are in doubled form, so each is halved for display: 0x50
		/// shows as "28H". The first hit also goes into Tbdevicei2c as the Read/Write target.
		/// </summary>
		private void BtscanDeviceall_click(object sender, EventArgs e)
		{
			byte value = default(byte);

			List<byte> I2CAddress = new List<byte>();

			Tbstatus.Text = "";

			if (Mfunction.FT232DEVICE.Connected) {
				for (int iGroup = 0; iGroup <= Globals.Die.DeviceGroups.count - 1; iGroup++) {
					for (int iAddress = 0; iAddress <= Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses.Count - 1; iAddress++) {
						if (Mfunction.FT232DEVICE.FT232_ReadSingleByte(
								Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses[iAddress], 
								Globals.Die.DeviceGroups.Item[iGroup].ScanAddress, 
								ref value)) {
							I2CAddress.Add(Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses[iAddress]);
						}
					}
				}
			} else {
				// If the USB device cannot be opened, Tbresult reports it and no probe runs.
				if (Usbs.Usb.OpenDeviceUSB()) {
					byte[] buffers = new byte[64];

					for (int iGroup = 0; iGroup <= Globals.Die.DeviceGroups.count - 1; iGroup++) {
						for (int iAddress = 0; iAddress <= Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses.Count - 1; iAddress++) {
							// The switch to external I²C is sent again before every probe.
							Usbs.Usb.ToExternalI2C();
							Usbs.Usb.eWriteControl(new byte[] {0x12,
							                                   Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses[iAddress],
							                                   0x00});

							Usbs.Usb.ReadNormal(ref buffers);
							if (0 == buffers[0]) {
								I2CAddress.Add(Globals.Die.DeviceGroups.Item[iGroup].I2CAddresses[iAddress]);
							}
						}
					}
				} else {
					Tbresult.Text = "Dongle unplugged";
					return;
				}
			}


			if (I2CAddress.Count > 0) {
				Tbresult.Text = "DeviceI²C's Address: ";

				for (int iAddr = 0; iAddr <= I2CAddress.Count - 1; iAddr++) {
					if (iAddr > 0) {
						Tbresult.AppendText(", ");
					}

					Tbresult.AppendText(Conversion.Hex((int)Math.Round((I2CAddress[iAddr] / 2d))) + "H");
				}

				Tbdevicei2c.Text = Mfunction.Hexval((int)Math.Round((I2CAddress[0] / 2d)));
			} else {
				Tbresult.Text = "Not detected I²C";
			}
		}

		/// <summary>
		/// Checks one 7-bit hex address typed in Tbdetecti2c, doubled before sending, so "28" goes
		/// out as 0x50. A hit copies the address, upper-cased, into Tbdevicei2c. DoEvents lets the
		/// cleared status repaint before the blocking probe.
		/// </summary>
		private void BtscanDevice_Click(object sender, EventArgs e)
		{
			byte[] buffers = new byte[64];

			Tbstatus.Text = "";
			Application.DoEvents();

			if (Mfunction.FT232DEVICE.Connected) {
				try {
					// The (byte) cast keeps only the low 8 bits of the doubled value, so "80"
					// sends 0x00; empty or non-hex text throws in Convert.ToByte and is reported
					// as not detected.
					if (Mfunction.FT232DEVICE.FT232_ScanToDectectI2c((byte)(Convert.ToByte(Tbdetecti2c.Text, 16) * 2))) {
						Tbdevicei2c.Text = Tbdetecti2c.Text.ToUpper();
						Tbstatus.Text = "Detected";
					} else {
						Tbstatus.Text = "Not detected I²C";
					}
				} catch (Exception ex) {
					Tbstatus.Text = "Not detected I²C";
				}
			} else {
				if (Usbs.Usb.OpenDeviceUSB()) {
					Usbs.Usb.ToExternalI2C();
					Usbs.Usb.eWriteControl(new byte[] {0x12,
					                                   (byte)(Mfunction.HEX_TO_DEC(Tbdetecti2c.Text) * 2),
					                                   0x00});

					Usbs.Usb.ReadNormal(ref buffers);
					if (0 == buffers[0]) {
						Tbdevicei2c.Text = Tbdetecti2c.Text.ToUpper();
						Tbstatus.Text = "Detected";
					} else {
						Tbstatus.Text = "Not detected I²C";
					}
				} else {
					Tbstatus.Text = "Dongle unplugged";
				}
			}
		}

		/// <summary>
		/// Writes one register: the device address from Tbdevicei2c (doubled), the register and
		/// value from the two hex boxes. On the FT232 path a false return means no acknowledge, and
		/// parse errors show in the status box. On the USB path message 0 selects the device,
		/// message 1 carries register and value, and the reply is checked for the dongle's
		/// "WriteError" text. With neither device connected nothing happens.
		/// </summary>
		private void Btw_Click(object sender, EventArgs e)
		{

			if (Mfunction.FT232DEVICE.Connected) {
				try {
					if (!Mfunction.FT232DEVICE.FT232_WriteByte(
							(byte)(Convert.ToByte(this.Tbdevicei2c.Text, 16) * 2), 
							Convert.ToByte(this.Tbregisteradd.Text, 16), 
							Convert.ToByte(this.Tbregistervalue.Text, 16))) {
						Tbstatus.Text = "Fault ACK";
					} else {
						Tbstatus.Text = "Write done";
					}
				} catch (Exception ex) {
					Tbstatus.Text = ex.Message;
				}
			} else {
				if (Mfunction.USBDEVICE.Connected) {
					byte[] buffers = new byte[64];

					Usbs.Usb.eWriteControl(new byte[] {0,
					                                   (byte)(Mfunction.HEX_TO_DEC(Tbdevicei2c.Text) * 2),
					                                   0x00});
					Usbs.Usb.eWriteControl(new byte[] {1,
					                                   (byte)Mfunction.HEX_TO_DEC(Tbregisteradd.Text),
					                                   (byte)Mfunction.HEX_TO_DEC(Tbregistervalue.Text)});

					Usbs.Usb.ReadNormal(ref buffers);
					if ("WriteError" == Usbs.Usb.GetMessageDongle(buffers)) {
						Tbstatus.Text = "Fault ACK";

					} else {
						Tbstatus.Text = "";
					}
				} else {
				}
			}

		}

		/// <summary>
		/// Reads one register into Tbregistervalue. On the FT232 path the box is updated whether or
		/// not the read succeeded.
		/// </summary>
		private void Btr_Click(object sender, EventArgs e)
		{

			byte valuere = default(byte);

			if (Mfunction.FT232DEVICE.Connected) {
				try {
					if (!Mfunction.FT232DEVICE.FT232_ReadSingleByte(
							(byte)(Convert.ToByte(this.Tbdevicei2c.Text, 16) * 2), 
							Convert.ToByte(this.Tbregisteradd.Text, 16), 
							ref valuere)) {
						Tbstatus.Text = "Fault ACK";
					} else {
						Tbstatus.Text = "";
					}

					Tbregistervalue.Text = Mfunction.Hexval(valuere);
				} catch (Exception ex) {
					Tbstatus.Text = ex.Message;
				}
			} else {
				if (Mfunction.USBDEVICE.Connected) {
					byte[] buffers = new byte[64];

					Usbs.Usb.eWriteControl(new byte[] {0,
					                                   (byte)(Mfunction.HEX_TO_DEC(Tbdevicei2c.Text) * 2),
					                                   0x00});
					// The reply to the device selection is read and not inspected; the value and
					// the "ReadError" check both come from the reply to message 2.
					Usbs.Usb.ReadNormal(ref buffers);
					Usbs.Usb.eWriteControl(new byte[] {2,
					                                   (byte)Mfunction.HEX_TO_DEC(Tbregisteradd.Text),
					                                   0x00});
					Usbs.Usb.ReadNormal(ref buffers);

					if ("ReadError" == Usbs.Usb.GetMessageDongle(buffers)) {
						Tbstatus.Text = "Fault ACK";
					} else {
						Tbstatus.Text = "";
					}

					Tbregistervalue.Text = Mfunction.Hexval(buffers[0]);

				} else {
				}
			}


		}

		/// <summary>
		/// Maps Globals.ProductLevel 0 to 3 to its name; any other value blanks the box.
		/// </summary>
		public void DislayLevel()
		{
			switch (Globals.ProductLevel) {
				case 0:
					txtlevel.Text = "Basic";
					break;
				case 1:
					txtlevel.Text = "Expert";
					break;
				case 2:
					txtlevel.Text = "Flash Enable";
					break;
				case 3:
					txtlevel.Text = "Factory";
					break;
				default:
					txtlevel.Text = "";
					break;
			}
		}

		/// <summary>
		/// Raises the level by one, running the script stage for the level being entered: 0 to 1
		/// runs ToExpert, 1 to 2 ToFlashEnable, 2 to 3 ToFactory. If ToFactory fails, the level
		/// stays at 2 and the button stays enabled. At level 3 nothing runs.
		/// </summary>
		private void NextLevel()
		{
			switch (Globals.ProductLevel) {
				case 0:
					this.ToExpert();
					break;
				case 1:
					this.ToFlashEnable();
					break;
				case 2:
					if (!this.ToFactory()) {
						return;
					}
					this.BtnNextLevel.Enabled = false;
					break;
			}

			// ToExpert and ToFlashEnable return nothing, so those steps always raise the level;
			// the cap at 3 makes a click at level 3 change nothing.
			if (Globals.ProductLevel < 3) {
				Globals.ProductLevel += 1;
				this.DislayLevel();
			}
		}

		/// <summary>
		/// Runs the script's expert stage only when Use Script is checked; unchecked, NextLevel
		/// still raises the level.
		/// </summary>
		private void ToExpert()
		{
			if (this.chkUseScript.Checked) {
				this.FactoryScript.ExpertExec();
			} else {
				//do nothing
			}
		}

		/// <summary>
		/// Same rule as ToExpert, for the flash-enable stage.
		/// </summary>
		private void ToFlashEnable()
		{
			if (this.chkUseScript.Checked) {
				this.FactoryScript.FlashEnableExec();
			} else {
				//do nothing
			}
		}

		/// <summary>
		/// Returns true even when Use Script is unchecked; only an exception from setting the
		/// switch or from FactoryExec gives false.
		/// </summary>
		public bool ToFactory()
		{
			try {
				// Set even when no script runs; an exception from the script is shown and the
				// level stays where it is.
				Usbs.Usb.SW_ExternalI2C = true;
				if (this.chkUseScript.Checked) {
					this.FactoryScript.FactoryExec();
				}
				return true;
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Re-enables both level buttons, sets level 0 and runs the script's reset stage when Use
		/// Script is checked. It does not reload the script first, so it uses whatever
		/// FactoryScript was last loaded.
		/// </summary>
		private void btnResetLevel_Click(object sender, EventArgs e)
		{
			this.BtnToFactory.Enabled = true;
			this.BtnNextLevel.Enabled = true;

			Globals.ProductLevel = 0;
			this.DislayLevel();
			if (this.chkUseScript.Checked) {
				this.FactoryScript.ResetFactoryExec();
			}
		}

		private void BtnNextLevel_Click(object sender, EventArgs e)
		{
			this.NextLevel();
		}

		/// <summary>
		/// Reloads the selected script, then runs in order each stage still below Factory: from
		/// level 0 expert and then flash-enable, from level 1 flash-enable only, from 2 or 3 none.
		/// The level becomes 3 only if ToFactory succeeds.
		/// </summary>
		private void BtnToFactory_Click(object sender, EventArgs e)
		{
			this.GetScript();
			switch (Globals.ProductLevel) {
				case 0:
					this.ToExpert();
					this.ToFlashEnable();
					break;
				case 1:
					this.ToFlashEnable();
					break;
			}

			if (!this.ToFactory()) {
				return;
			}
			this.BtnNextLevel.Enabled = false;
			Globals.ProductLevel = 3;
			this.DislayLevel();

		}

		/// <summary>
		/// Goes straight to Factory from any level, without the expert and flash-enable stages that
		/// BtnToFactory_Click runs.
		/// </summary>
		public void EnterPassToFactory()
		{
			this.GetScript();
			if (!this.ToFactory()) {
				return;
			}
			this.BtnNextLevel.Enabled = false;
			Globals.ProductLevel = 3;
			this.DislayLevel();
		}

		/// <summary>
		/// Replacing KeyChar before the box takes the key makes hex entries upper-case: typing "a"
		/// enters "A".
		/// </summary>
		private void txtpasswordaddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = Strings.UCase(e.KeyChar);
		}

		/// <summary>
		/// Writes completion to the main form's status bar, adding Mfunction.Confirm_Status when it
		/// is not empty.
		/// </summary>
		public void Finished()
		{
			if (!string.IsNullOrEmpty(Mfunction.Confirm_Status)) {
				MyProject.Forms.Frmmain.Tsstatus.Text = "Completed: " + Mfunction.Confirm_Status;
			} else {
				MyProject.Forms.Frmmain.Tsstatus.Text = "Completed";
			}
		}

		/// <summary>
		/// Rebuilds the list with "None" at index 0, then every file in the script folder whose
		/// extension is .xml in any letter case, by name without extension. Directory.GetFiles
		/// throws if the folder does not exist.
		/// </summary>
		public void LoadScript()
		{
			cbxScript.Items.Clear();
			cbxScript.Items.Add("None");
			string[] files = Directory.GetFiles(FEGlobal.ScriptPath());
			foreach (string file in files) {
				if ((Strings.LCase(Path.GetExtension(file)) == ".xml")) {
					cbxScript.Items.Add(Path.GetFileNameWithoutExtension(file));
				}
			}
		}

		/// <summary>
		/// Falls back to index 0, which is "None" after LoadScript; the empty catch covers an empty
		/// list, where index 0 is out of range.
		/// </summary>
		public void SetScript(string name)
		{
			if (cbxScript.Items.Contains(name)) {
				cbxScript.Text = name;
			} else {
				try {
					cbxScript.SelectedIndex = 0;
				} catch (Exception ex) {
				}
			}
		}

		private void cbxScript_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.GetScript();
			// The tooltip shows the full name of the selected script, for the default time: an
			// AutoPopDelay of 0 makes Mono's tooltip timer throw and end the program.
			ToolTip ToolTip1 = new ToolTip();
			ToolTip1.InitialDelay = 0;
			ToolTip1.ReshowDelay = 0;
			ToolTip1.ShowAlways = true;
			ToolTip1.SetToolTip(cbxScript, cbxScript.Items[cbxScript.SelectedIndex].ToString());
		}

		private void UCAccesscontrol_Load(object sender, EventArgs e)
		{
			this.LoadScript();
		}

		/// <summary>
		/// Builds a fresh runner and loads ScriptPath()\&lt;combo text&gt;.xml, so "Demo" loads
		/// ScriptPath()\Demo.xml. The combo text is used as it stands, so a typed name that is not
		/// in the list is still tried.
		/// </summary>
		public void GetScript()
		{
			this.FactoryScript = new ExecProgram();
			string script_path = FEGlobal.ScriptPath() + "\\" + cbxScript.Text + ".xml";
			this.FactoryScript.LoadFile(script_path);
		}

		/// <summary>
		/// Runs the factory stage of the loaded script without changing the level; exceptions are
		/// shown in a message box.
		/// </summary>
		private void btnRunScript_Click(object sender, EventArgs e)
		{
			try {
				Tbstatus.Text = "";
				this.FactoryScript.FactoryExec();
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Parses the scan file into test_cycles, always starting from an empty list. An unreadable
		/// file returns silently with no cycles, and Scan then reports a format error. Checks run
		/// in passes: the first space must sit at column 5 or 6 in line one and at the same column
		/// in every other line; every line must be 6 to 23 characters long and pass
		/// CheckFormat_ScanInput; only then are cycle markers found.
		/// </summary>
		private void GetDataToScanIO(string linkFile)
		{
			this.test_cycles = new List<List<string>>();
			bool check = true;

			string[] lines;
			try {
				lines = File.ReadAllLines(linkFile);
			} catch (Exception ex) {
				return;
			}

			if (lines.Length > 0) {
				indexOfFirstSpace = lines[0].IndexOf(" ");
			}

			// For example, "1010H rest" has its first space at 5, one expected bit.
			if (indexOfFirstSpace > 6 || indexOfFirstSpace < 5) {
				MessageBox.Show("Can not identify how many bit check");
			} else {
				for (int iLine = 1; iLine <= lines.Length - 1; iLine += 1) {
					if (lines[iLine].IndexOf(" ") != indexOfFirstSpace) {
						MessageBox.Show("Can not identify how many bit check at line " + (iLine + 1));
						check = false;
						break;
					}
				}

				if (check) {
					for (int iLine = 0; iLine <= lines.Length - 1; iLine++) {
						if ((lines[iLine].Length > 23 || lines[iLine].Length < 6) || CheckFormat_ScanInput(lines[iLine]) == false) {
							MessageBox.Show("The format of input text file is incorrect at line " + (iLine + 1));
							check = false;
							break;
						}
					}
				}

				if (check) {
					List<int> IndexOfCycleLine = new List<int>();
					for (int i = 0; i <= lines.Length - 1; i += 1) {
						if (Mfunction.trimall(lines[i]).ToLower().Contains("cycle")) {
							IndexOfCycleLine.Add(i);
							if (IndexOfCycleLine.Count > 1) {
								int dis = IndexOfCycleLine[IndexOfCycleLine.Count - 1] - IndexOfCycleLine[IndexOfCycleLine.Count - 2];
								if (dis == 1 || dis == 2) {
									IndexOfCycleLine.RemoveAt(IndexOfCycleLine.Count - 1);
								}
							}
						}
					}

					// With one marker, the single cycle runs from it to the end of the file. Lines
					// before the first marker are never scanned, and a file with no marker yields
					// no cycles.
					if (IndexOfCycleLine.Count == 1) {
						List<string> cycle_line = new List<string>();
						int start = IndexOfCycleLine[0];
						for (int i = start; i <= lines.Length - 1; i += 1) {
							cycle_line.Add(lines[i]);
						}
						this.test_cycles.Add(cycle_line);
					}

					for (int index = 0; index <= IndexOfCycleLine.Count - 2; index += 1) {
						List<string> cycle_line = new List<string>();
						int start = IndexOfCycleLine[index];
						int stop = IndexOfCycleLine[index + 1] - 1;
						for (int i = start; i <= stop; i += 1) {
							cycle_line.Add(lines[i]);
						}
						this.test_cycles.Add(cycle_line);

						if (index == IndexOfCycleLine.Count - 2) {
							cycle_line = new List<string>();
							start = IndexOfCycleLine[IndexOfCycleLine.Count - 1];
							for (int i = start; i <= lines.Length - 1; i += 1) {
								cycle_line.Add(lines[i]);
							}
							this.test_cycles.Add(cycle_line);
						}
					}
				}
			}
		}

		/// <summary>
		/// True when every character before the first space is 1, 0, X, L or H in either case. It
		/// needs indexOfFirstSpace already set; the inner loop returns false once the last allowed
		/// character fails to match, so "10Z1H" stops at 'Z'.
		/// </summary>
		private bool CheckFormat_ScanInput(string str)
		{
			char[] valuse = new char[] {
				'1',
				'0',
				'X',
				'x',
				'L',
				'H',
				'l',
				'h'
			};
			bool exist = true;
			string input = str.Substring(0, indexOfFirstSpace);

			for (int ii = 0; ii <= input.Length - 1; ii++) {
				for (int jj = 0; jj <= valuse.Length - 1; jj++) {
					if (input[ii] == valuse[jj]) {
						break;

					}
					if (jj == valuse.Length - 1) {
						return false;
					}
				}
			}

			return exist;
		}

		/// <summary>
		/// Parses before scanning; Scan refuses to start when parsing left no cycles.
		/// </summary>
		public void StartScanIO(string linkFile)
		{
			this.GetDataToScanIO(linkFile);
			this.Scan(linkFile);
		}

		/// <summary>
		/// Resets the fail count and starts ScanThread on Globals.thScanIO, so the UI returns at
		/// once and progress arrives through Invoke.
		/// </summary>
		private void Scan(string linkFile)
		{
			if (this.test_cycles.Count > 0) {
				MyProject.Forms.Frmmain.Tsstatus.Text = "Scanning...";
				MyProject.Forms.Frmmain.Tsstatus.ForeColor = Color.Black;
				this.numfail = 0;
				Globals.thScanIO = new Thread(() => this.ScanThread(linkFile));
				Globals.thScanIO.Start();
			} else {
				MessageBox.Show("The format of input text file is incorrect");
			}
		}

		/// <summary>
		/// Runs every line of every cycle through Scan_test, collecting the trace in sb and
		/// failures in sbFail. It then writes SCAN_OUTPUT_&lt;time&gt;.txt beside the input and,
		/// only when something failed, SCAN_FAIL_&lt;time&gt;.txt. Status bar updates go through
		/// Invoke because this runs off the UI thread.
		/// </summary>
		private void ScanThread(string linkFile)
		{
			string outFile = Path.GetDirectoryName(linkFile) + "\\SCAN_OUTPUT_" + DateTime.Now.ToString("dd-MM-yyyy--HH-mm-ss") + ".txt";
			string failFile = Path.GetDirectoryName(linkFile) + "\\SCAN_FAIL_" + DateTime.Now.ToString("dd-MM-yyyy--HH-mm-ss") + ".txt";

			StringBuilder sb = new StringBuilder();
			StringBuilder sbFail = new StringBuilder();
			int i = 0;

			try {
				foreach (List<string> linecycle in this.test_cycles) {
					i += 1;
					this.Invoke(new MethodInvoker(() => {
						// Progress counts cycles, not lines: after cycle 1 of 3 it shows 33%.
						int processV = (int)Math.Round(i / (double)this.test_cycles.Count * 100);
						if (this.numfail > 0) {
							MyProject.Forms.Frmmain.Tsstatus.Text = "Scanning..." + processV + "% (" + this.numfail + " fail)";
						} else {
							MyProject.Forms.Frmmain.Tsstatus.Text = "Scanning..." + processV + "%";
						}
					}));


					foreach (string line in linecycle) {
						// Scan_test takes the whole line first, so here scan_cycle feeds its clk
						// parameter, ps_in its data, ps_en its en, rst_data_out its rst and
						// test_mode its first expected bit.
						string scan_cycle = line.Substring(0, 1);
						string ps_in = line.Substring(1, 1);
						string ps_en = line.Substring(2, 1);
						string rst_data_out = line.Substring(3, 1);
						string test_mode = line.Substring(4, 1);
						// A sixth column adds a second expected bit and selects the two-check
						// overload.
						if (this.indexOfFirstSpace == 6) {
							string check = line.Substring(5, 1);
							this.Scan_test(line, scan_cycle, ps_in, ps_en, rst_data_out, test_mode, check, sb, sbFail);
						} else {
							this.Scan_test(line, scan_cycle, ps_in, ps_en, rst_data_out, test_mode, sb, sbFail);
						}
					}
				}

				// The trace is written on the worker; the fail file is written inside the Invoke,
				// on the UI thread.
				File.WriteAllText(outFile, sb.ToString());

				this.Invoke(new MethodInvoker(() => {
					if (this.numfail > 0) {
						File.WriteAllText(failFile, sbFail.ToString());
						MyProject.Forms.Frmmain.Tsstatus.Text = this.numfail + " Fail Found";
						MyProject.Forms.Frmmain.Tsstatus.ForeColor = Color.Red;
					} else {
						MyProject.Forms.Frmmain.Tsstatus.Text = "SCAN PASS";
						MyProject.Forms.Frmmain.Tsstatus.ForeColor = Color.Green;
					}
				}));
			} catch (Exception ex) {
				// On an error the partial trace is still saved, but the fail file is not.
				File.WriteAllText(outFile, sb.ToString());
				// An abort comes from FormClose, which does not wait for the status bar.
				if (!(ex is ThreadAbortException)) {
					this.Invoke(new MethodInvoker(() => {
						MyProject.Forms.Frmmain.Tsstatus.Text = "Scan failed: " + ex.Message;
						MyProject.Forms.Frmmain.Tsstatus.ForeColor = Color.Red;
					}));
				}
				Globals.thScanIO.Abort();
			}
		}


		/// <summary>
		/// Applies one line to the GPIO pins and checks one read-back bit. X in a drive column
		/// counts as 1. Pins are packed as rst bit 4, en bit 3, data bit 1 and clk bit 0, so rst=1,
		/// en=1, data=0, clk=1 gives 0x18 without the clock and 0x19 with it. The pins are set with
		/// the clock low and sampled, then the clock is pulsed high and back low, so the sample is
		/// taken before the pulse.
		/// </summary>
		private void Scan_test(string scan_cycle, string clk, string data, string en, string rst, string check, StringBuilder sb, StringBuilder sbFail)
		{
			string title = scan_cycle;
			Byte HP34_ID = 27;

			if (clk == "X" || clk == "x") {
				clk = "1";
			}
			if (data == "X" || data == "x") {
				data = "1";
			}
			if (en == "X" || en == "x") {
				en = "1";
			}
			if (rst == "X" || rst == "x") {
				rst = "1";
			}

			// H and L become 1 and 0 so they compare with the read-back text; 0, 1 and X pass
			// through as they are.
			if (check == "H" || check == "h") {
				check = "1";
			} else if (check == "L" || check == "l") {
				check = "0";
			} else {
				//do nothing
			}


			uint or_rest = Convert.ToUInt32(rst) << 4;
			uint or_data = Convert.ToUInt32(data) << 1;
			uint or_en = Convert.ToUInt32(en) << 3;
			uint or_clk = Convert.ToUInt32(clk);
			byte peData = Convert.ToByte(or_rest | or_data | or_en);
			byte positiveData = Convert.ToByte(or_rest | or_data | or_en | or_clk);
			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, peData);

			//get data
			Mfunction.FT232DEVICE.FT232_GetGPIOValuesLow();
			byte dataout = Mfunction.FT232DEVICE.InputBuffer2[0];

			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, positiveData);
			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, peData);

			// The sample as 8 binary digits, most significant first, so index 2 is bit 5: 0x20
			// gives "00100000" and a read-back of "1".
			string dataout_value = Convert.ToString(dataout, 2).PadLeft(8, '0');
			string so_b2 = dataout_value.Substring(2, 1);
			// X accepts any value. Otherwise a mismatch marks the trace line F, adds the expected
			// and actual bit to sbFail and counts a fail.
			if (check == "X" || check == "x") {
				scan_cycle += ">> " + so_b2 + " >> T";
			} else if (check != so_b2) {
				scan_cycle += ">> " + so_b2 + " >> F";
				sbFail.AppendLine(title + "\tExpect=" + check + ", Actual=" + so_b2);
				this.numfail += 1;
			} else {
				scan_cycle += ">> " + so_b2 + " >> T";
			}

			sb.AppendLine(scan_cycle);
		}
		/// <summary>
		/// Same drive and clock sequence as the one-check overload, but compares check0 with bit 5
		/// and check1 with bit 6 of the sample, an X skipping its comparison. The trace shows bit 5
		/// then bit 6, so 0x40 gives "01".
		/// </summary>
		private void Scan_test(string scan_cycle, string clk, string data, string en, string rst, string check0, string check1, StringBuilder sb, StringBuilder sbFail)
		{
			string title = scan_cycle;
			Byte HP34_ID = 27;

			if (clk == "X" || clk == "x") {
				clk = "1";
			}
			if (data == "X" || data == "x") {
				data = "1";
			}
			if (en == "X" || en == "x") {
				en = "1";
			}
			if (rst == "X" || rst == "x") {
				rst = "1";
			}

			if (check0 == "H" || check0 == "h") {
				check0 = "1";
			} else if (check0 == "L" || check0 == "l") {
				check0 = "0";
			} else {
				//do nothing
			}
			if (check1 == "H" || check1 == "h") {
				check1 = "1";
			} else if (check1 == "L" || check1 == "l") {
				check1 = "0";
			} else {
				//do nothing
			}

			uint or_rest = Convert.ToUInt32(rst) << 4;
			uint or_data = Convert.ToUInt32(data) << 1;
			uint or_en = Convert.ToUInt32(en) << 3;
			uint or_clk = Convert.ToUInt32(clk);
			byte peData = Convert.ToByte(or_rest | or_data | or_en);
			byte positiveData = Convert.ToByte(or_rest | or_data | or_en | or_clk);
			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, peData);

			//get data
			Mfunction.FT232DEVICE.FT232_GetGPIOValuesLow();
			byte dataout = Mfunction.FT232DEVICE.InputBuffer2[0];

			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, positiveData);
			Mfunction.FT232DEVICE.FT232_SetGPIOValuesLow(HP34_ID, peData);

			string dataout_value = Convert.ToString(dataout, 2).PadLeft(8, '0');
			string so_b0 = dataout_value.Substring(2, 1);
			string so_b1 = dataout_value.Substring(1, 1);
			// The four branches cover both X, only check0 X, only check1 X and neither; any fail
			// records both expected and both actual bits.
			if (check0.ToLower() == "x" && check1.ToLower() == "x") {
				scan_cycle += ">> " + so_b0 + so_b1 + " >> T";
			} else if (check0.ToLower() == "x" & check1.ToLower() != "x") {
				if (check1 != so_b1) {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> F";
					sbFail.AppendLine(title + "\tExpect=" + check0 + check1 + ", Actual=" + so_b0 + so_b1);
					this.numfail += 1;
				} else {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> T";
				}
			} else if (check0.ToLower() != "x" && check1.ToLower() == "x") {
				if (check0 != so_b0) {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> F";
					sbFail.AppendLine(title + "\tExpect=" + check0 + check1 + ", Actual=" + so_b0 + so_b1);
					this.numfail += 1;
				} else {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> T";
				}
			} else {
				if (check0 != so_b0 || check1 != so_b1) {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> F";
					sbFail.AppendLine(title + "\tExpect=" + check0 + check1 + ", Actual=" + so_b0 + so_b1);
					this.numfail += 1;
				} else {
					scan_cycle += ">> " + so_b0 + so_b1 + " >> T";
				}
			}

			sb.AppendLine(scan_cycle);
		}

		/// <summary>
		/// Measures capacitance with the patrol function of the parts at 0x4a and 0x4c, over the
		/// FT232 device if connected, else the USB device. It writes 0xaa to register 0x0a on each
		/// part where it reads otherwise, sets bit 3 of 0xed to start, then polls bit 5 of 0xeb up
		/// to six times and shows "Not Found" if it never sets. The FT232 loop polls without delay;
		/// the USB loop waits 10 ms before and between reads.
		/// </summary>
		private void Btn_PantrolCapRead_Click(object sender, EventArgs e)
		{
			byte _data = default(byte);
			byte _count_b0 = default(byte);
			byte _count_b1 = default(byte);
			byte _count_b2 = default(byte);

			if (Mfunction.FT232DEVICE.Connected) {
				// Only this first read is checked for an acknowledge on this path.
				if (!Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4a, 0x0a, ref _data)) {
					Txt_capVal.Text = "Not detected I²C";
					return;
				}
				if (_data != 0xaa) {
					Mfunction.FT232DEVICE.FT232_WriteByte(0x4a, 0x0a, 0xaa);
				}
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0x0a, ref _data);
				if (_data != 0xaa) {
					Mfunction.FT232DEVICE.FT232_WriteByte(0x4c, 0x0a, 0xaa);
				}

				Txt_capVal.Text = "Patrol Reading";
				Application.DoEvents();

				// Enable Patrol
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xed, ref _data);
				_data = (byte)(_data | 0x08);
				Mfunction.FT232DEVICE.FT232_WriteByte(0x4c, 0xed, _data);

				//Check patrol busy
				//Polling patrol busy in register b5 , if bus5 = 1 that mean patrol run done.
				for (int i = 0; i <= 5; i++) {
					Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xeb, ref _data);
					if (((_data & 0x20) >> 5) == 1) {
						break;
					}
					if (i == 5) {
						Txt_capVal.Text = "Not Found";
						return;
						//Patrol count is not completed. So please retest again.
					}
				}

				//Get patrol Duration
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0x28, ref _data);
				// Bit 3 of 0x28 picks the divisor factor (0.20 or 1) and bits 0–2 pick the time:
				// 0–3 give (n+1)×10, so 10 to 40, and 4–7 give 50.
				double patrol_precent;
				if (((_data & 0x08) >> 3) == 0) {
					patrol_precent = 0.20;
					//mean 20% duty cycle
				} else {
					patrol_precent = 1;
					//mean 100% duty cycle
				}
				double patrol_us;
				if ((_data & 0x07) > 3) {
					patrol_us = 50;
				} else {
					patrol_us = (((_data & 0x07) + 1) * 10);
				}

				//Get patrol result count from amux bus
				//Count => C = {b2[7:0], b1[7:0], b0[7:0]}
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe5, ref _count_b0);
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe6, ref _count_b1);
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe7, ref _count_b2);
				// Only bit 7 of 0xe7 is kept, as bit 16 of the count, so count runs from 0 to
				// 131071: b2=0x80, b1=0x01, b0=0x2C gives 65536+256+44 = 65836.
				_count_b2 = (byte)((_count_b2 & 0x80) >> 7);
				int count = (_count_b2 * 256 * 256) + (_count_b1 * 256) + _count_b0;

				//calculate value
				double cal_value = ((patrol_us * count) / (10 * (patrol_precent)));
				Txt_capVal.Text = Convert.ToInt32(cal_value) + "uF";
			} else if (Mfunction.USBDEVICE.Connected) {
				// The USB path checks for a target with DetectI2C before touching any register.
				if (!Usbs.Usb.DetectI2C()) {
					Txt_capVal.Text = "Not detected I²C";
					return;
				}
				Usbs.Usb.eReadByte(0x4a, 0x0a, ref _data);
				if (_data != 0xaa) {
					Usbs.Usb.eWriteByte(0x4a, 0x0a, 0xaa);
				}
				Usbs.Usb.eReadByte(0x4c, 0x0a, ref _data);
				if (_data != 0xaa) {
					Usbs.Usb.eWriteByte(0x4c, 0x0a, 0xaa);
				}

				Txt_capVal.Text = "Patrol Reading";
				Application.DoEvents();

				// Enable Patrol
				Usbs.Usb.eReadByte(0x4c, 0xed, ref _data);
				_data = (byte)(_data | 0x08);
				Usbs.Usb.eWriteByte(0x4c, 0xed, _data);

				//Check patrol busy
				//Polling patrol busy in register b5 , if bus5 = 1 that mean patrol run done.
				Thread.Sleep(10);
				for (int i = 0; i <= 5; i++) {
					Usbs.Usb.eReadByte(0x4c, 0xeb, ref _data);
					if (((_data & 0x20) >> 5) == 1) {
						break;
					}
					if (i == 5) {
						Txt_capVal.Text = "Not Found";
						return;
					}
					Thread.Sleep(10);
					//Patrol count is not completed. So please retest again.
				}

				//Get patrol Duration
				Usbs.Usb.eReadByte(0x4C, 0x28, ref _data);
				double _patrol_precent;
				if (((_data & 0x08) >> 3) == 0) {
					_patrol_precent = 0.20;
					//mean 20% duty cycle
				} else {
					_patrol_precent = 1;
					//mean 100% duty cycle
				}
				double _patrol_us;
				if ((_data & 0x07) > 3) {
					_patrol_us = 50;
				} else {
					_patrol_us = (((_data & 0x07) + 1) * 10);
				}

				//Get patrol result count from amux bus
				//Count => C = {b2[7:0], b1[7:0], b0[7:0]}
				Usbs.Usb.eReadByte(0x4c, 0xe5, ref _count_b0);
				Usbs.Usb.eReadByte(0x4c, 0xe6, ref _count_b1);
				Usbs.Usb.eReadByte(0x4c, 0xe7, ref _count_b2);
				_count_b2 = (byte)((_count_b2 & 0x80) >> 7);
				int count = (_count_b2 * 256 * 256) + (_count_b1 * 256) + _count_b0;

				//calculate value
				double cal_value = ((_patrol_us * count) / (10 * (_patrol_precent)));
				Txt_capVal.Text = Convert.ToInt32(cal_value) + "uF";
			} else {
				Txt_capVal.Text = "Dongle Unplugged";
			}
		}

		/// <summary>
		/// Measures capacitance with the DST function of the same two parts, after the same 0xaa
		/// setup as the patrol read. It sets bit 4 of 0xed, waits 10 ms, then polls bit 6 of 0xeb
		/// up to eleven times, 10 ms apart. Both device paths take the same steps.
		/// </summary>
		private void Btn_DstCapRead_Click(object sender, EventArgs e)
		{
			byte _data = default(byte);
			byte _count_b0 = default(byte);
			byte _count_b1 = default(byte);
			byte _count_b2 = default(byte);
			double _comp12;
			double _comp2i;

			if (Mfunction.FT232DEVICE.Connected) {
				if (!Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4a, 0x0a, ref _data)) {
					Txt_capVal.Text = "Not detected I²C";
					return;
				}
				if (_data != 0xaa) {
					Mfunction.FT232DEVICE.FT232_WriteByte(0x4a, 0x0a, 0xaa);
				}
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0x0a, ref _data);
				if (_data != 0xaa) {
					Mfunction.FT232DEVICE.FT232_WriteByte(0x4c, 0x0a, 0xaa);
				}

				Txt_capVal.Text = "DST Reading";
				Application.DoEvents();

				// Enable DST
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xed, ref _data);
				_data = (byte)(_data | 0x10);
				Mfunction.FT232DEVICE.FT232_WriteByte(0x4c, 0xed, _data);
				Thread.Sleep(10);
				//Check DST busy
				//Polling DST busy in register b6 , if bus6 = 1 that mean DST run done.
				for (int i = 0; i <= 10; i++) {
					Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xeb, ref _data);
					if (((_data & 0x40) >> 6) == 1) {
						break;
					}
					if (i == 10) {
						Txt_capVal.Text = "Not Found";
						return;
						//DST count is not completed. So please retest again.
					}
					Thread.Sleep(10);
				}

				//Get DST Duration
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0x28, ref _data);
				// Bits 0–2 of 0x28 set the time as in the patrol read; bit 3 is not used here.
				double DST_us;
				if ((_data & 0x07) > 3) {
					DST_us = 50;
				} else {
					DST_us = (((_data & 0x07) + 1) * 10);
				}

				//Get DST result count from amux bus
				//Count => C = {b2[7:0], b1[7:0], b0[7:0]}
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe5, ref _count_b0);
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe6, ref _count_b1);
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4c, 0xe7, ref _count_b2);
				_count_b2 = (byte)((_count_b2 & 0x80) >> 7);
				int count = (_count_b2 * 256 * 256) + (_count_b1 * 256) + _count_b0;

				//IV tester pins parameters
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4A, 0x40, ref _data);
				// comp12 is (low 6 bits of 0x40 + 1) × 0.25 + 15, range 15.25 to 31; comp2i is
				// (low 4 bits of 0x42) × 0.25 + 12, range 12 to 15.75. Register values 0x07 and
				// 0x04 give 17 and 13.
				_comp12 = (((_data & 0x3f) + 1) * 0.25 + 15);
				Mfunction.FT232DEVICE.FT232_ReadSingleByte(0x4A, 0x42, ref _data);
				_comp2i = (((_data & 0x0f) * 0.25) + 12);

				//calcutation =  DST_us * Count/(10 * (V_comp12 - V_comp2i))
				double cal_value = ((DST_us * count) / (10 * (_comp12 - _comp2i)));
				Txt_capVal.Text = Convert.ToInt32(cal_value) + "uF";
			} else if (Mfunction.USBDEVICE.Connected) {
				if (!Usbs.Usb.DetectI2C()) {
					Txt_capVal.Text = "Not detected I²C";
					return;
				}
				Usbs.Usb.eReadByte(0x4a, 0x0a, ref _data);
				if (_data != 0xaa) {
					Usbs.Usb.eWriteByte(0x4a, 0x0a, 0xaa);
				}

				Usbs.Usb.eReadByte(0x4c, 0x0a, ref _data);
				if (_data != 0xaa) {
					Usbs.Usb.eWriteByte(0x4c, 0x0a, 0xaa);
				}

				Txt_capVal.Text = "DST Reading";
				Application.DoEvents();

				// Enable DST
				Usbs.Usb.eReadByte(0x4c, 0xed, ref _data);
				_data = (byte)(_data | 0x10);
				Usbs.Usb.eWriteByte(0x4c, 0xed, _data);
				Thread.Sleep(10);
				//Check DST busy
				//Polling DST busy in register b6 , if bus6 = 1 that mean DST run done.
				for (int i = 0; i <= 10; i++) {
					Usbs.Usb.eReadByte(0x4c, 0xeb, ref _data);
					if (((_data & 0x40) >> 6) == 1) {
						break;
					}
					if (i == 10) {
						Txt_capVal.Text = "Not Found";
						return;
						//DST count is not completed. So please retest again.
					}
					Thread.Sleep(10);
				}

				//Get DST Duration
				Usbs.Usb.eReadByte(0x4c, 0x28, ref _data);
				double DST_us;
				if ((_data & 0x07) > 3) {
					DST_us = 50;
				} else {
					DST_us = (((_data & 0x07) + 1) * 10);
				}

				//Get DST result count from amux bus
				//Count => C = {b2[7:0], b1[7:0], b0[7:0]}
				Usbs.Usb.eReadByte(0x4c, 0xe5, ref _count_b0);
				Usbs.Usb.eReadByte(0x4c, 0xe6, ref _count_b1);
				Usbs.Usb.eReadByte(0x4c, 0xe7, ref _count_b2);
				_count_b2 = (byte)((_count_b2 & 0x80) >> 7);
				int count = (_count_b2 * 256 * 256) + (_count_b1 * 256) + _count_b0;

				//IV tester pins parameters
				Usbs.Usb.eReadByte(0x4a, 0x40, ref _data);
				_comp12 = (((_data & 0x3f) + 1) * 0.25 + 15);
				Usbs.Usb.eReadByte(0x4a, 0x42, ref _data);
				_comp2i = (((_data & 0x0f) * 0.25) + 12);

				//calcutation =  DST_us * Count/(10 * (V_comp12 - V_comp2i))
				double cal_value = ((DST_us * count) / (10 * (_comp12 - _comp2i)));
				Txt_capVal.Text = Convert.ToInt32(cal_value) + "uF";
			} else {
				Txt_capVal.Text = "Dongle Unplugged";
			}
		}

		/// <summary>
		/// Drives ID0 high: ACBUS pin 5 on the FT232 device, or ID 0 on the USB device. Afterwards
		/// only the opposite button is enabled; with no dongle both buttons keep their state.
		/// </summary>
		private void Btn_SetID0_High_Click(object sender, EventArgs e)
		{
			if (Mfunction.FT232DEVICE.Connected) {
				Mfunction.FT232DEVICE.set_ACBUS(5, true);
			} else if (Mfunction.USBDEVICE.Connected) {
				Usbs.Usb.set_ID(0, true);
			} else {
				MessageBox.Show("Dongle is not connected");
				return;
			}

			Btn_SetID0_High.Enabled = false;
			Btn_SetID0_Low.Enabled = true;
		}

		/// <summary>
		/// Drives the same line low, then enables only the high button.
		/// </summary>
		private void Btn_SetID0_Low_Click(object sender, EventArgs e)
		{
			if (Mfunction.FT232DEVICE.Connected) {
				Mfunction.FT232DEVICE.set_ACBUS(5, false);
			} else if (Mfunction.USBDEVICE.Connected) {
				Usbs.Usb.set_ID(0, false);
			} else {
				MessageBox.Show("Dongle is not connected");
				return;
			}

			Btn_SetID0_High.Enabled = true;
			Btn_SetID0_Low.Enabled = false;
		}
	}

}
