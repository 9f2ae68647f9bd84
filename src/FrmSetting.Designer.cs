using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	[DesignerGenerated]
	public partial class FrmSetting : Form
	{
		private System.ComponentModel.IContainer components;

		public FrmSetting()
		{
			base.Load += FrmSetting_Load;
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
			this.PgSetting = new System.Windows.Forms.PropertyGrid();
			base.SuspendLayout();
			this.PgSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PgSetting.Location = new System.Drawing.Point(0, 0);
			this.PgSetting.Name = "PgSetting";
			this.PgSetting.Size = new System.Drawing.Size(320, 240);
			this.PgSetting.TabIndex = 0;
			this.PgSetting.ToolbarVisible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(320, 240);
			base.Controls.Add(this.PgSetting);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmSetting";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setting";
			base.ResumeLayout(false);
		}

		[field: AccessedThroughProperty("PgSetting")]
		private PropertyGrid _PgSetting;

		internal virtual PropertyGrid PgSetting
		{
			get { return _PgSetting; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _PgSetting = value; }
		}
	}
}
