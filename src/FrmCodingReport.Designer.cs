using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmCodingReport : Form
	{
		private System.ComponentModel.IContainer components;
		internal Label LbHeader;
		internal DataGridView DGreport;

		public FrmCodingReport()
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
			this.LbHeader = new System.Windows.Forms.Label();
			this.DGreport = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)this.DGreport).BeginInit();
			base.SuspendLayout();
			this.LbHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbHeader.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			this.LbHeader.Name = "LbHeader";
			this.LbHeader.Size = new System.Drawing.Size(640, 60);
			this.LbHeader.TabIndex = 0;
			this.DGreport.AllowUserToAddRows = false;
			this.DGreport.AllowUserToDeleteRows = false;
			this.DGreport.ReadOnly = true;
			this.DGreport.RowHeadersVisible = false;
			this.DGreport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGreport.Name = "DGreport";
			this.DGreport.TabIndex = 1;
			this.DGreport.ColumnCount = 10;
			string[] headers = { "Byte Name", "Address", "Bit 7", "Bit 6", "Bit 5", "Bit 4", "Bit 3", "Bit 2", "Bit 1", "Bit 0" };
			for (int i = 0; i <= 9; i++)
			{
				this.DGreport.Columns[i].HeaderText = headers[i];
				this.DGreport.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				this.DGreport.Columns[i].Width = i == 0 ? 140 : 50;
			}
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(640, 560);
			base.Controls.Add(this.DGreport);
			base.Controls.Add(this.LbHeader);
			base.Name = "FrmCodingReport";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Coding Report";
			((System.ComponentModel.ISupportInitialize)this.DGreport).EndInit();
			base.ResumeLayout(false);
		}
	}
}
