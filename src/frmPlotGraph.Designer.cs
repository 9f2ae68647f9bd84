using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmPlotGraph : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        //Form overrides dispose to clean up the component list.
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

        private frmPlotGraph()
        {
            this.Resize += new EventHandler(frmPlotGraph_SizeChanged);
            this.Disposed += new System.EventHandler(this.frmPlotGraph_Disposed);

            CW = this.Width; //SETS SCALE 1:1 ON COMPONENTS ON A RESIZE EVENT
            CH = this.Height; //SETS SCALE 1:1 ON COMPONENTS ON A RESIZE EVENT
            IW = this.Width;
            IH = this.Height;

            InitializeComponent();
        }

        public static frmPlotGraph GetInstance()
        {
            if (_instance.IsDisposed)
            {
                _instance = new frmPlotGraph();
            }
            return _instance;
        }

        private void frmPlotGraph_SizeChanged(object sender, EventArgs e)
        {
            double xRatio;
            double yRatio;

            xRatio = (double)checked(Width - CW) / CW;
            yRatio = (double)checked(Height - CH) / CH; //A COMPARE PERCENTAGE CACULATOR I BELEIVE

            foreach (Control ctrl in this.Controls)
            {
                ctrl.Width = checked(ctrl.Width + (int)Math.Round(ctrl.Width * xRatio));
                ctrl.Height = checked(ctrl.Height + (int)Math.Round(ctrl.Height * yRatio));
                ctrl.Left = checked(ctrl.Left + (int)Math.Round(ctrl.Left * xRatio));
                ctrl.Top = checked(ctrl.Top + (int)Math.Round(ctrl.Top * yRatio));
            }
            CW = Width;
            CH = Height;
        }

        //Required by the Windows Form Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlotGraph));
            this.SuspendLayout();
            //
            //frmPlotGraph
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(815, 534);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmPlotGraph";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.Text = "Sequence Graph";
            this.ResumeLayout(false);
        }

        private void frmPlotGraph_Disposed(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                this.Hide();
            }
        }

        private int CW; //ORIGINAL FORM CAPTURING WIDTH
        private int CH; //ORIGINAL FORM CAPTURING HEIGHT
        private int IW;
        private int IH;

        private static frmPlotGraph _instance = new frmPlotGraph();
    }
}
