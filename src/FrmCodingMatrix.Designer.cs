using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmCodingMatrix
	{
		private System.ComponentModel.IContainer components;
		internal DataGridView DGcoding;
		internal TextBox Tbproductaddress;
		internal TextBox tbproductfullname;
		internal TextBox TbDID;
		internal MenuStrip MenuStrip1;
		internal Panel Panel1;
		internal Label Label1;
		internal Label Label2;
		internal Label Label3;
		private DieBLO _DieCoding;
		private string IACTPath;
		private string TXTPath;
		// One key per row: address + group * 256 + expansion * 65536, as OpenIACT looks them up.
		private List<int> ListAddress = new List<int>();
		private bool isNewFormat;

		public FrmCodingMatrix()
		{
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
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FreezeSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Label1 = new System.Windows.Forms.Label();
			this.Tbproductaddress = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.tbproductfullname = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.TbDID = new System.Windows.Forms.TextBox();
			this.DGcoding = new System.Windows.Forms.DataGridView();
			this.MenuStrip1.SuspendLayout();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DGcoding).BeginInit();
			base.SuspendLayout();
			this.MenuStrip1.Items.AddRange(new ToolStripItem[4] { this.OpenToolStripMenuItem, this.FreezeSaveToolStripMenuItem, this.RefreshToolStripMenuItem, this.PrintToolStripMenuItem });
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(760, 24);
			this.MenuStrip1.TabIndex = 0;
			this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
			this.OpenToolStripMenuItem.Text = "Open";
			this.FreezeSaveToolStripMenuItem.Name = "FreezeSaveToolStripMenuItem";
			this.FreezeSaveToolStripMenuItem.Text = "FreezeSave";
			this.RefreshToolStripMenuItem.Name = "RefreshToolStripMenuItem";
			this.RefreshToolStripMenuItem.Text = "Refresh";
			this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
			this.PrintToolStripMenuItem.Text = "Print";
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Controls.Add(this.Tbproductaddress);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.tbproductfullname);
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.TbDID);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel1.Location = new System.Drawing.Point(0, 24);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(760, 36);
			this.Panel1.TabIndex = 1;
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(8, 10);
			this.Label1.Name = "Label1";
			this.Label1.Text = "Address:";
			this.Tbproductaddress.Location = new System.Drawing.Point(70, 7);
			this.Tbproductaddress.Name = "Tbproductaddress";
			this.Tbproductaddress.Size = new System.Drawing.Size(40, 20);
			this.Tbproductaddress.TabIndex = 1;
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(125, 10);
			this.Label2.Name = "Label2";
			this.Label2.Text = "Product:";
			this.tbproductfullname.Location = new System.Drawing.Point(185, 7);
			this.tbproductfullname.Name = "tbproductfullname";
			this.tbproductfullname.Size = new System.Drawing.Size(200, 20);
			this.tbproductfullname.TabIndex = 2;
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(400, 10);
			this.Label3.Name = "Label3";
			this.Label3.Text = "DID:";
			this.TbDID.Location = new System.Drawing.Point(440, 7);
			this.TbDID.Name = "TbDID";
			this.TbDID.Size = new System.Drawing.Size(120, 20);
			this.TbDID.TabIndex = 3;
			this.DGcoding.AllowUserToAddRows = false;
			this.DGcoding.AllowUserToDeleteRows = false;
			this.DGcoding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGcoding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGcoding.Location = new System.Drawing.Point(0, 60);
			this.DGcoding.Name = "DGcoding";
			this.DGcoding.RowHeadersVisible = false;
			this.DGcoding.Size = new System.Drawing.Size(760, 500);
			this.DGcoding.TabIndex = 4;
			this.DGcoding.ColumnCount = 13;
			string[] headers = { "Byte Name", "Address", "Bit 7", "Bit 6", "Bit 5", "Bit 4", "Bit 3", "Bit 2", "Bit 1", "Bit 0", "Value", "Group", "Exp" };
			for (int i = 0; i <= 12; i++)
			{
				this.DGcoding.Columns[i].HeaderText = headers[i];
				this.DGcoding.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				this.DGcoding.Columns[i].Width = i == 0 ? 140 : 50;
				// Only the bit cells are edited; Refresh recomputes the value from them.
				this.DGcoding.Columns[i].ReadOnly = i < 2 || i > 9;
			}
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(760, 560);
			base.Controls.Add(this.DGcoding);
			base.Controls.Add(this.Panel1);
			base.Controls.Add(this.MenuStrip1);
			base.MainMenuStrip = this.MenuStrip1;
			base.Name = "FrmCodingMatrix";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Coding Matrix";
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.DGcoding).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[field: AccessedThroughProperty("OpenToolStripMenuItem")]
		private ToolStripMenuItem _OpenToolStripMenuItem;

		internal virtual ToolStripMenuItem OpenToolStripMenuItem
		{
			get { return _OpenToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = OpenToolStripMenuItem_Click;
				if (_OpenToolStripMenuItem != null)
				{
					_OpenToolStripMenuItem.Click -= handler;
				}
				_OpenToolStripMenuItem = value;
				if (_OpenToolStripMenuItem != null)
				{
					_OpenToolStripMenuItem.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("FreezeSaveToolStripMenuItem")]
		private ToolStripMenuItem _FreezeSaveToolStripMenuItem;

		internal virtual ToolStripMenuItem FreezeSaveToolStripMenuItem
		{
			get { return _FreezeSaveToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = FreezeSaveToolStripMenuItem_Click;
				if (_FreezeSaveToolStripMenuItem != null)
				{
					_FreezeSaveToolStripMenuItem.Click -= handler;
				}
				_FreezeSaveToolStripMenuItem = value;
				if (_FreezeSaveToolStripMenuItem != null)
				{
					_FreezeSaveToolStripMenuItem.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("RefreshToolStripMenuItem")]
		private ToolStripMenuItem _RefreshToolStripMenuItem;

		internal virtual ToolStripMenuItem RefreshToolStripMenuItem
		{
			get { return _RefreshToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = RefreshToolStripMenuItem_Click;
				if (_RefreshToolStripMenuItem != null)
				{
					_RefreshToolStripMenuItem.Click -= handler;
				}
				_RefreshToolStripMenuItem = value;
				if (_RefreshToolStripMenuItem != null)
				{
					_RefreshToolStripMenuItem.Click += handler;
				}
			}
		}

		[field: AccessedThroughProperty("PrintToolStripMenuItem")]
		private ToolStripMenuItem _PrintToolStripMenuItem;

		internal virtual ToolStripMenuItem PrintToolStripMenuItem
		{
			get { return _PrintToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = PrintToolStripMenuItem_Click;
				if (_PrintToolStripMenuItem != null)
				{
					_PrintToolStripMenuItem.Click -= handler;
				}
				_PrintToolStripMenuItem = value;
				if (_PrintToolStripMenuItem != null)
				{
					_PrintToolStripMenuItem.Click += handler;
				}
			}
		}

		/// <summary>
		/// The product full name, with the DID after an underscore when one is given.
		/// </summary>
		private string GetfileName()
		{
			string name = Strings.Trim(tbproductfullname.Text);
			if (Operators.CompareString(Strings.Trim(TbDID.Text), "", false) != 0)
			{
				name = name + "_" + Strings.Trim(TbDID.Text);
			}
			return name;
		}

		/// <summary>
		/// Builds the byte from the bit cells (columns 2 to 9 = bit 7 to bit 0): a cell whose word
		/// converts to "1" sets its bit; trim and read-only bits stay 0.
		/// </summary>
		private byte ValueOfRow(int row)
		{
			int value = 0;
			for (int i = 0; i <= 7; i++)
			{
				if (Operators.CompareString(ConvertTemplateValue(Conversions.ToString(DGcoding[9 - i, row].Value)), "1", false) == 0)
				{
					value |= Mfunction.Pow2[i];
				}
			}
			return checked((byte)value);
		}

		/// <summary>
		/// The row whose address, group and expansion match, or -1: ListAddress keeps one key per
		/// row, as fillData adds them.
		/// </summary>
		private int GetRowByInfo(byte address, int chip, int page)
		{
			return ListAddress.IndexOf(address + chip * 256 + page * 65536);
		}

		/// <summary>
		/// Puts a value read from a file into its row: every bit word keeps its kind and takes the
		/// new bit. Unknown registers are skipped.
		/// </summary>
		private void SetRegister(byte address, byte value, byte chip, byte page)
		{
			int row = GetRowByInfo(address, chip, page);
			if (row < 0)
			{
				return;
			}
			for (int i = 0; i <= 7; i++)
			{
				DGcoding[9 - i, row].Value = BitWord(Conversions.ToString(DGcoding[9 - i, row].Value), (value & Mfunction.Pow2[i]) != 0);
			}
			DGcoding[10, row].Value = Mfunction.Hexval(value);
		}

		/// <summary>
		/// The bit word for a kind (a setting letter of BitBLO.GetSetting, digits after it are
		/// dropped): a plain bit shows the bit, T and R stay as they are, A P S V take a 1 when set.
		/// </summary>
		private static string BitWord(string kind, bool bit)
		{
			kind = kind.TrimEnd("0123456789".ToCharArray());
			if (Operators.CompareString(kind, "", false) == 0)
			{
				return bit ? "1" : "0";
			}
			if (Operators.CompareString(kind, "T", false) == 0 || Operators.CompareString(kind, "R", false) == 0)
			{
				return kind;
			}
			return bit ? kind + "1" : kind;
		}

		/// <summary>
		/// Writes the matrix to IACTPath and TXTPath. saveiact picks the .iact layout itself; the
		/// .txt layout follows the same format flag.
		/// </summary>
		private void FreezeSave()
		{
			saveiact();
			if (isNewFormat)
			{
				savetxt();
			}
			else
			{
				savetxtOldFormat(TbDID.Text);
			}
		}

		/// <summary>
		/// One row per byte of every tile instance: name, address, bit words (bit 7 first), value,
		/// group and expansion, from the die's current values.
		/// </summary>
		private void fillData(DieBLO die)
		{
			DGcoding.Rows.Clear();
			ListAddress.Clear();
			for (int i = 0; i <= die.instances.count - 1; i++)
			{
				TileInstanceBLO oblo = die.instances.Item[i];
				for (int j = 0; j <= oblo.ByteAddress.Count - 1; j++)
				{
					object[] cells = new object[13];
					cells[0] = oblo.ByteName[j];
					cells[1] = Mfunction.Hexval(oblo.ByteAddress[j]);
					for (int k = 0; k <= 7; k++)
					{
						string kind = k < oblo.BitSetting[j].Count ? BitBLO.BitSettingToString(oblo.BitSetting[j][k]) : "";
						cells[9 - k] = BitWord(kind, (oblo.ByteValue[j] & Mfunction.Pow2[k]) != 0);
					}
					cells[10] = Mfunction.Hexval(oblo.ByteValue[j]);
					cells[11] = oblo.ByteDeviceGroup[j].GroupID;
					cells[12] = oblo.expansion[j];
					DGcoding.Rows.Add(cells);
					ListAddress.Add(oblo.ByteAddress[j] + oblo.ByteDeviceGroup[j].GroupID * 256 + oblo.expansion[j] * 65536);
				}
			}
		}

		/// <summary>
		/// Recomputes the value column from the edited bit cells.
		/// </summary>
		private void Refresh_DG()
		{
			for (int i = 0; i <= DGcoding.RowCount - 1; i++)
			{
				DGcoding[10, i].Value = Mfunction.Hexval(ValueOfRow(i));
			}
		}

		/// <summary>
		/// Shows the die's coding template. Files go to CodingMatrix\&lt;die&gt;\IACT and \TXT; the
		/// .iact layout follows the die's TypeSaveIACT as File › Save does.
		/// </summary>
		public void LoadTemplate(DieBLO die)
		{
			_DieCoding = die;
			IACTPath = Globals.CodingMatrixDir + die.name + "\\IACT";
			TXTPath = Globals.CodingMatrixDir + die.name + "\\TXT";
			isNewFormat = die.TypeSaveIACT != 0;
			Tbproductaddress.Text = Mfunction.Hexval(Files.GetI2Caddress());
			tbproductfullname.Text = die.name;
			fillData(die);
		}
	}
}
