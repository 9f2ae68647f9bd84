using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace GARVOVAN
{
	[DesignerGenerated()]
	public partial class CtrByte : UserControl
	{
		
		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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
		//Required by the Windows Form Designer
		private IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrByte));
			Gregister = new GroupBox();
			lbtype = new Label();
			Txt0 = new TextBox();
			Txthex = new TextBox();
			Txtbin = new TextBox();
			Bt7 = new Button();
			Txt7 = new TextBox();
			Bt6 = new Button();
			Txt6 = new TextBox();
			Bt5 = new Button();
			Txt5 = new TextBox();
			Bt4 = new Button();
			Txt4 = new TextBox();
			Bt3 = new Button();
			Txt3 = new TextBox();
			Bt2 = new Button();
			Txt2 = new TextBox();
			Bt1 = new Button();
			Txt1 = new TextBox();
			Bt0 = new Button();
			Gregister.SuspendLayout();
			this.SuspendLayout();
			//
			//Gregister
			//
			Gregister.BackgroundImage = ((System.Drawing.Image)resources.GetObject("Gregister.BackgroundImage"));
			Gregister.BackgroundImageLayout = ImageLayout.None;
			Gregister.Controls.Add(lbtype);
			Gregister.Controls.Add(Txt0);
			Gregister.Controls.Add(Txthex);
			Gregister.Controls.Add(Txtbin);
			Gregister.Controls.Add(Bt7);
			Gregister.Controls.Add(Txt7);
			Gregister.Controls.Add(Bt6);
			Gregister.Controls.Add(Txt6);
			Gregister.Controls.Add(Bt5);
			Gregister.Controls.Add(Txt5);
			Gregister.Controls.Add(Bt4);
			Gregister.Controls.Add(Txt4);
			Gregister.Controls.Add(Bt3);
			Gregister.Controls.Add(Txt3);
			Gregister.Controls.Add(Bt2);
			Gregister.Controls.Add(Txt2);
			Gregister.Controls.Add(Bt1);
			Gregister.Controls.Add(Txt1);
			Gregister.Controls.Add(Bt0);
			Gregister.Location = new Point(3, 3);
			Gregister.Name = "Gregister";
			Gregister.Size = new Size(167, 299);
			Gregister.TabIndex = 2;
			Gregister.TabStop = false;
			Gregister.Text = "GroupBox1";
			//
			//lbtype
			//
			lbtype.Location = new Point(25, 272);
			lbtype.Name = "lbtype";
			lbtype.Size = new Size(127, 19);
			lbtype.TabIndex = 19;
			lbtype.Text = "Basic";
			lbtype.TextAlign = ContentAlignment.MiddleCenter;
			//
			//Txt0
			//
			Txt0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt0.Location = new Point(143, 217);
			Txt0.Margin = new Padding(3, 4, 3, 4);
			Txt0.MaxLength = 1;
			Txt0.Name = "Txt0";
			Txt0.ReadOnly = true;
			Txt0.Size = new Size(21, 21);
			Txt0.TabIndex = 18;
			Txt0.Text = "0";
			Txt0.TextAlign = HorizontalAlignment.Center;
			//
			//Txthex
			//
			Txthex.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txthex.Location = new Point(142, 244);
			Txthex.MaxLength = 2;
			Txthex.Name = "Txthex";
			Txthex.Size = new Size(23, 21);
			Txthex.TabIndex = 17;
			Txthex.Text = "00";
			Txthex.TextAlign = HorizontalAlignment.Center;
			//
			//Txtbin
			//
			Txtbin.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txtbin.Location = new Point(14, 244);
			Txtbin.MaxLength = 8;
			Txtbin.Name = "Txtbin";
			Txtbin.Size = new Size(125, 21);
			Txtbin.TabIndex = 16;
			Txtbin.Text = "00000000";
			Txtbin.TextAlign = HorizontalAlignment.Center;
			//
			//Bt7
			//
			Bt7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt7.Location = new Point(14, 20);
			Bt7.Margin = new Padding(3, 4, 3, 4);
			Bt7.Name = "Bt7";
			Bt7.Size = new Size(126, 24);
			Bt7.TabIndex = 14;
			Bt7.Text = "Bit7";
			Bt7.UseVisualStyleBackColor = true;
			//
			//Txt7
			//
			Txt7.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt7.Location = new Point(143, 21);
			Txt7.Margin = new Padding(3, 4, 3, 4);
			Txt7.MaxLength = 1;
			Txt7.Name = "Txt7";
			Txt7.ReadOnly = true;
			Txt7.Size = new Size(21, 21);
			Txt7.TabIndex = 15;
			Txt7.Text = "0";
			Txt7.TextAlign = HorizontalAlignment.Center;
			//
			//Bt6
			//
			Bt6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt6.Location = new Point(14, 48);
			Bt6.Margin = new Padding(3, 4, 3, 4);
			Bt6.Name = "Bt6";
			Bt6.Size = new Size(126, 24);
			Bt6.TabIndex = 12;
			Bt6.Text = "Bit6";
			Bt6.UseVisualStyleBackColor = true;
			//
			//Txt6
			//
			Txt6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt6.Location = new Point(143, 49);
			Txt6.Margin = new Padding(3, 4, 3, 4);
			Txt6.MaxLength = 1;
			Txt6.Name = "Txt6";
			Txt6.ReadOnly = true;
			Txt6.Size = new Size(21, 21);
			Txt6.TabIndex = 13;
			Txt6.Text = "0";
			Txt6.TextAlign = HorizontalAlignment.Center;
			//
			//Bt5
			//
			Bt5.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt5.Location = new Point(14, 76);
			Bt5.Margin = new Padding(3, 4, 3, 4);
			Bt5.Name = "Bt5";
			Bt5.Size = new Size(126, 24);
			Bt5.TabIndex = 10;
			Bt5.Text = "Bit5";
			Bt5.UseVisualStyleBackColor = true;
			//
			//Txt5
			//
			Txt5.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt5.Location = new Point(143, 77);
			Txt5.Margin = new Padding(3, 4, 3, 4);
			Txt5.MaxLength = 1;
			Txt5.Name = "Txt5";
			Txt5.ReadOnly = true;
			Txt5.Size = new Size(21, 21);
			Txt5.TabIndex = 11;
			Txt5.Text = "0";
			Txt5.TextAlign = HorizontalAlignment.Center;
			//
			//Bt4
			//
			Bt4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt4.Location = new Point(14, 104);
			Bt4.Margin = new Padding(3, 4, 3, 4);
			Bt4.Name = "Bt4";
			Bt4.Size = new Size(126, 24);
			Bt4.TabIndex = 8;
			Bt4.Text = "Bit4";
			Bt4.UseVisualStyleBackColor = true;
			//
			//Txt4
			//
			Txt4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt4.Location = new Point(143, 105);
			Txt4.Margin = new Padding(3, 4, 3, 4);
			Txt4.MaxLength = 1;
			Txt4.Name = "Txt4";
			Txt4.ReadOnly = true;
			Txt4.Size = new Size(21, 21);
			Txt4.TabIndex = 9;
			Txt4.Text = "0";
			Txt4.TextAlign = HorizontalAlignment.Center;
			//
			//Bt3
			//
			Bt3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt3.Location = new Point(14, 132);
			Bt3.Margin = new Padding(3, 4, 3, 4);
			Bt3.Name = "Bt3";
			Bt3.Size = new Size(126, 24);
			Bt3.TabIndex = 6;
			Bt3.Text = "Bit3";
			Bt3.UseVisualStyleBackColor = true;
			//
			//Txt3
			//
			Txt3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt3.Location = new Point(143, 133);
			Txt3.Margin = new Padding(3, 4, 3, 4);
			Txt3.MaxLength = 1;
			Txt3.Name = "Txt3";
			Txt3.ReadOnly = true;
			Txt3.Size = new Size(21, 21);
			Txt3.TabIndex = 7;
			Txt3.Text = "0";
			Txt3.TextAlign = HorizontalAlignment.Center;
			//
			//Bt2
			//
			Bt2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt2.Location = new Point(14, 160);
			Bt2.Margin = new Padding(3, 4, 3, 4);
			Bt2.Name = "Bt2";
			Bt2.Size = new Size(126, 24);
			Bt2.TabIndex = 4;
			Bt2.Text = "Bit2";
			Bt2.UseVisualStyleBackColor = true;
			//
			//Txt2
			//
			Txt2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt2.Location = new Point(143, 161);
			Txt2.Margin = new Padding(3, 4, 3, 4);
			Txt2.MaxLength = 1;
			Txt2.Name = "Txt2";
			Txt2.ReadOnly = true;
			Txt2.Size = new Size(21, 21);
			Txt2.TabIndex = 5;
			Txt2.Text = "0";
			Txt2.TextAlign = HorizontalAlignment.Center;
			//
			//Bt1
			//
			Bt1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt1.Location = new Point(14, 188);
			Bt1.Margin = new Padding(3, 4, 3, 4);
			Bt1.Name = "Bt1";
			Bt1.Size = new Size(126, 24);
			Bt1.TabIndex = 2;
			Bt1.Text = "Bit1";
			Bt1.UseVisualStyleBackColor = true;
			//
			//Txt1
			//
			Txt1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Txt1.Location = new Point(143, 189);
			Txt1.Margin = new Padding(3, 4, 3, 4);
			Txt1.MaxLength = 1;
			Txt1.Name = "Txt1";
			Txt1.ReadOnly = true;
			Txt1.Size = new Size(21, 21);
			Txt1.TabIndex = 3;
			Txt1.Text = "0";
			Txt1.TextAlign = HorizontalAlignment.Center;
			//
			//Bt0
			//
			Bt0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Bt0.Location = new Point(14, 216);
			Bt0.Margin = new Padding(3, 4, 3, 4);
			Bt0.Name = "Bt0";
			Bt0.Size = new Size(126, 24);
			Bt0.TabIndex = 0;
			Bt0.Text = "Bit0";
			Bt0.UseVisualStyleBackColor = true;
			//
			//CtrByte
			//
			AutoScaleDimensions = new SizeF(7F, 16F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Gregister);
			Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Margin = new Padding(3, 4, 3, 4);
			Name = "CtrByte";
			Size = new Size(173, 301);
			Gregister.ResumeLayout(false);
			Gregister.PerformLayout();
			this.ResumeLayout(false);
		}
		internal virtual Button Bt0 {
			get {
				return _Bt0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt0;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt0 = value;
				value_ = _Bt0;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt0;
		internal virtual GroupBox Gregister {
			get {
				return _Gregister;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Gregister_LostFocus);
				MouseEventHandler val2 = new MouseEventHandler(Gregister_MouseClick);
				EventHandler val3 = new EventHandler(Gregister_Enter);
				var value_ = _Gregister;
				if (value_ != null) {
					value_.LostFocus -= val;
					value_.MouseClick -= val2;
					value_.Enter -= val3;
				}
				_Gregister = value;
				value_ = _Gregister;
				if (value_ != null) {
					value_.LostFocus += val;
					value_.MouseClick += val2;
					value_.Enter += val3;
				}
			}
		}
		private GroupBox _Gregister;
		internal virtual Button Bt3 {
			get {
				return _Bt3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt3;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt3 = value;
				value_ = _Bt3;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt3;
		internal virtual TextBox Txt3 {
			get {
				return _Txt3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt3 = value;
			}
		}
		private TextBox _Txt3;
		internal virtual Button Bt2 {
			get {
				return _Bt2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt2;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt2 = value;
				value_ = _Bt2;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt2;
		internal virtual TextBox Txt2 {
			get {
				return _Txt2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt2 = value;
			}
		}
		private TextBox _Txt2;
		internal virtual Button Bt1 {
			get {
				return _Bt1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt1;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt1 = value;
				value_ = _Bt1;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt1;
		internal virtual TextBox Txt1 {
			get {
				return _Txt1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt1 = value;
			}
		}
		private TextBox _Txt1;
		internal virtual TextBox Txthex {
			get {
				return _Txthex;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyPressEventHandler val = new KeyPressEventHandler(Txthex_KeyPress);
				KeyEventHandler val2 = new KeyEventHandler(TxtHex_Keyup);
				var value_ = _Txthex;
				if (value_ != null) {
					value_.KeyPress -= val;
					value_.KeyUp -= val2;
				}
				_Txthex = value;
				value_ = _Txthex;
				if (value_ != null) {
					value_.KeyPress += val;
					value_.KeyUp += val2;
				}
			}
		}
		private TextBox _Txthex;
		internal virtual TextBox Txtbin {
			get {
				return _Txtbin;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyPressEventHandler val = new KeyPressEventHandler(Txtbin_KeyPress);
				KeyEventHandler val2 = new KeyEventHandler(Txtbin_Keyup);
				var value_ = _Txtbin;
				if (value_ != null) {
					value_.KeyPress -= val;
					value_.KeyUp -= val2;
				}
				_Txtbin = value;
				value_ = _Txtbin;
				if (value_ != null) {
					value_.KeyPress += val;
					value_.KeyUp += val2;
				}
			}
		}
		private TextBox _Txtbin;
		internal virtual Button Bt7 {
			get {
				return _Bt7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt7;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt7 = value;
				value_ = _Bt7;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt7;
		internal virtual TextBox Txt7 {
			get {
				return _Txt7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt7 = value;
			}
		}
		private TextBox _Txt7;
		internal virtual Button Bt6 {
			get {
				return _Bt6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt6;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt6 = value;
				value_ = _Bt6;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt6;
		internal virtual TextBox Txt6 {
			get {
				return _Txt6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt6 = value;
			}
		}
		private TextBox _Txt6;
		internal virtual Button Bt5 {
			get {
				return _Bt5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt5;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt5 = value;
				value_ = _Bt5;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt5;
		internal virtual TextBox Txt5 {
			get {
				return _Txt5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt5 = value;
			}
		}
		private TextBox _Txt5;
		internal virtual Button Bt4 {
			get {
				return _Bt4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler val = new EventHandler(Bt0_Click);
				EventHandler val2 = new EventHandler(Bt0_MouseHover);
				var value_ = _Bt4;
				if (value_ != null) {
					value_.Click -= val;
					value_.MouseHover -= val2;
				}
				_Bt4 = value;
				value_ = _Bt4;
				if (value_ != null) {
					value_.Click += val;
					value_.MouseHover += val2;
				}
			}
		}
		private Button _Bt4;
		internal virtual TextBox Txt4 {
			get {
				return _Txt4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt4 = value;
			}
		}
		private TextBox _Txt4;
		internal virtual TextBox Txt0 {
			get {
				return _Txt0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_Txt0 = value;
			}
		}
		private TextBox _Txt0;
		internal virtual Label lbtype {
			get {
				return _lbtype;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				
				_lbtype = value;
			}
		}
		private Label _lbtype;
	}
}
