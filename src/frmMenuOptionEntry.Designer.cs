using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmMenuOptionEntry : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public frmMenuOptionEntry()
        {
            this.Deactivate += new System.EventHandler(this.frmMenuOptionEntry_LostFocus);
            InitializeComponent();
        }

        //Form overrides dispose to hide the form instead.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
            }
            finally
            {
                this.Hide();
            }
        }

        //Required by the Windows Form Designer
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuOptionEntry));
            this.SuspendLayout();
            //
            //frmMenuOptionEntry
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMenuOptionEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private void frmMenuOptionEntry_LostFocus(object sender, EventArgs e)
        {
            Application.DoEvents();
        }
    }
}
