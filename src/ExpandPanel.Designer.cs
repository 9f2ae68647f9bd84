using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARVOVAN
{
	[DesignerGenerated()]
	public partial class ExpandPanel : UserControl
	{
		private Button _bt_Expand;
		private Label _lb_ModuleName;
		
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
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			bt_Expand = new Button();
			lb_ModuleName = new Label();
			this.SuspendLayout();
			// 
			// bt_Expand
			// 
			bt_Expand.BackColor = Color.FromArgb(238, 238, 238);
			bt_Expand.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			bt_Expand.Location = new Point(4, 4);
			bt_Expand.Name = "bt_Expand";
			bt_Expand.Size = new System.Drawing.Size(25, 25);
			bt_Expand.TabIndex = 0;
			bt_Expand.Text = "-";
			bt_Expand.TextAlign = ContentAlignment.TopCenter;
			bt_Expand.UseVisualStyleBackColor = false;
			// 
			// lb_ModuleName
			// 
			lb_ModuleName.AutoSize = true;
			lb_ModuleName.Font = new Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lb_ModuleName.Location = new Point(39, 8);
			lb_ModuleName.Name = "lb_ModuleName";
			lb_ModuleName.Size = new System.Drawing.Size(100, 16);
			lb_ModuleName.TabIndex = 1;
			lb_ModuleName.Text = "ModuleName";
			// 
			// ExpandPanel
			// 
			BackColor = Color.WhiteSmoke;
			Controls.Add(lb_ModuleName);
			Controls.Add(bt_Expand);
			Name = "ExpandPanel";
			Size = new System.Drawing.Size(886, 164);
			ResumeLayout(false);
			PerformLayout();
		}
		internal virtual Button bt_Expand {
			get { return _bt_Expand; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler obj = this.btExpand_Click;
				if (this._bt_Expand != null) {
					this._bt_Expand.Click -= obj;
				}
				this._bt_Expand = value;
				if (this._bt_Expand != null) {
					this._bt_Expand.Click += obj;
				}
			}
		}
		
		internal virtual Label lb_ModuleName {
			get { return _lb_ModuleName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._lb_ModuleName = value;
			}
		}
	}
}
