using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {
        internal virtual System.Windows.Forms.ToolStripButton TsOutputWrite
        {
            get
            {
                return _TsOutputWrite;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TsoutputWrite_Click;
                if (_TsOutputWrite != null)
                {
                    _TsOutputWrite.Click -= handler;
                }
                _TsOutputWrite = value;
                if (_TsOutputWrite != null)
                {
                    _TsOutputWrite.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator21
        {
            get
            {
                return _ToolStripSeparator21;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator21 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton TsOutputWriteFilter
        {
            get
            {
                return _TsOutputWriteFilter;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TsOutputWriteFilter_Click;
                if (_TsOutputWriteFilter != null)
                {
                    _TsOutputWriteFilter.Click -= handler;
                }
                _TsOutputWriteFilter = value;
                if (_TsOutputWriteFilter != null)
                {
                    _TsOutputWriteFilter.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator22
        {
            get
            {
                return _ToolStripSeparator22;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator22 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton TsOutputReadback
        {
            get
            {
                return _TsOutputReadback;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Tsoutputreadback_Click;
                if (_TsOutputReadback != null)
                {
                    _TsOutputReadback.Click -= handler;
                }
                _TsOutputReadback = value;
                if (_TsOutputReadback != null)
                {
                    _TsOutputReadback.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator24
        {
            get
            {
                return _ToolStripSeparator24;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator24 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripLabel TsoutputStatus
        {
            get
            {
                return _TsoutputStatus;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TsoutputStatus = value;
            }
        }
        internal virtual System.Windows.Forms.Panel plnOutput
        {
            get
            {
                return _plnOutput;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                ScrollEventHandler handler = plnSetting_Scroll;
                if (_plnOutput != null)
                {
                    _plnOutput.Scroll -= handler;
                }
                _plnOutput = value;
                if (_plnOutput != null)
                {
                    _plnOutput.Scroll += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.TabPage TabPage10
        {
            get
            {
                return _TabPage10;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage10 = value;
            }
        }
        internal virtual System.Windows.Forms.Panel Panel3
        {
            get
            {
                return _Panel3;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _Panel3 = value;
            }
        }
        internal virtual CustomTabControl Tabmain
        {
            get
            {
                return _Tabmain;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Tabmain_SelectedIndexChanged_1;
                if (_Tabmain != null)
                {
                    _Tabmain.SelectedIndexChanged -= handler;
                }
                _Tabmain = value;
                if (_Tabmain != null)
                {
                    _Tabmain.SelectedIndexChanged += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripLabel ToolStripLabel_NameProduct
        {
            get
            {
                return _ToolStripLabel_NameProduct;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripLabel_NameProduct = value;
            }
        }
        internal virtual System.Windows.Forms.PictureBox PictureBox3
        {
            get
            {
                return _PictureBox3;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox3 = value;
            }
        }
        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton Tsprogram
        {
            get
            {
                return _Tsprogram;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Tsprogram_Click;
                if (_Tsprogram != null)
                {
                    _Tsprogram.Click -= handler;
                }
                _Tsprogram = value;
                if (_Tsprogram != null)
                {
                    _Tsprogram.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton Tspower
        {
            get
            {
                return _Tspower;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Tspower_Click;
                if (_Tspower != null)
                {
                    _Tspower.Click -= handler;
                }
                _Tspower = value;
                if (_Tspower != null)
                {
                    _Tspower.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton Tsupdategraph
        {
            get
            {
                return _Tsupdategraph;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Tsupdategraph_Click;
                if (_Tsupdategraph != null)
                {
                    _Tsupdategraph.Click -= handler;
                }
                _Tsupdategraph = value;
                if (_Tsupdategraph != null)
                {
                    _Tsupdategraph.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ImageList ImagePower
        {
            get
            {
                return _ImagePower;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ImagePower = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton tsbtnI2CConfig
        {
            get
            {
                return _tsbtnI2CConfig;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbtnCipsConfig_Click;
                if (_tsbtnI2CConfig != null)
                {
                    _tsbtnI2CConfig.Click -= handler;
                }
                _tsbtnI2CConfig = value;
                if (_tsbtnI2CConfig != null)
                {
                    _tsbtnI2CConfig.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btnMaxWindows
        {
            get
            {
                return _btnMaxWindows;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMaxWindows_Click;
                if (_btnMaxWindows != null)
                {
                    _btnMaxWindows.Click -= handler;
                }
                _btnMaxWindows = value;
                if (_btnMaxWindows != null)
                {
                    _btnMaxWindows.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton tsbtnGraphtoPDF
        {
            get
            {
                return _tsbtnGraphtoPDF;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbtnGraphtoPDF_Click;
                if (_tsbtnGraphtoPDF != null)
                {
                    _tsbtnGraphtoPDF.Click -= handler;
                }
                _tsbtnGraphtoPDF = value;
                if (_tsbtnGraphtoPDF != null)
                {
                    _tsbtnGraphtoPDF.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton ToolStripBtConfirm
        {
            get
            {
                return _ToolStripBtConfirm;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ToolStripButton2_Click_1;
                if (_ToolStripBtConfirm != null)
                {
                    _ToolStripBtConfirm.Click -= handler;
                }
                _ToolStripBtConfirm = value;
                if (_ToolStripBtConfirm != null)
                {
                    _ToolStripBtConfirm.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStrip TsSettingROM
        {
            get
            {
                return _TsSettingROM;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TsSettingROM = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStrip TsBitmap
        {
            get
            {
                return _TsBitmap;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TsBitmap = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStrip TsInputROM
        {
            get
            {
                return _TsInputROM;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TsInputROM = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStrip TsoutputROM
        {
            get
            {
                return _TsoutputROM;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TsoutputROM = value;
            }
        }
        internal virtual System.Windows.Forms.Panel Panel2
        {
            get
            {
                return _Panel2;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _Panel2 = value;
            }
        }
        internal virtual System.Windows.Forms.Panel plnBitmap
        {
            get
            {
                return _plnBitmap;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _plnBitmap = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripButton btnCharger
        {
            get
            {
                return _btnCharger;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCharger_Click;
                if (_btnCharger != null)
                {
                    _btnCharger.Click -= handler;
                }
                _btnCharger = value;
                if (_btnCharger != null)
                {
                    _btnCharger.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.Timer TimerInitFT232
        {
            get
            {
                return _TimerInitFT232;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TimerInitFT232_Tick;
                if (_TimerInitFT232 != null)
                {
                    _TimerInitFT232.Tick -= handler;
                }
                _TimerInitFT232 = value;
                if (_TimerInitFT232 != null)
                {
                    _TimerInitFT232.Tick += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.TabPage TabPage9
        {
            get
            {
                return _TabPage9;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage9 = value;
            }
        }
        internal virtual System.Windows.Forms.Timer TimerBlinkLed
        {
            get
            {
                return _TimerBlinkLed;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TimerBlinkLed_Tick;
                if (_TimerBlinkLed != null)
                {
                    _TimerBlinkLed.Tick -= handler;
                }
                _TimerBlinkLed = value;
                if (_TimerBlinkLed != null)
                {
                    _TimerBlinkLed.Tick += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem MnuConfirmIACT
        {
            get
            {
                return _MnuConfirmIACT;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = MnuConfirmIACT_Click;
                if (_MnuConfirmIACT != null)
                {
                    _MnuConfirmIACT.Click -= handler;
                }
                _MnuConfirmIACT = value;
                if (_MnuConfirmIACT != null)
                {
                    _MnuConfirmIACT.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem ConfirmAllnTrim
        {
            get
            {
                return _ConfirmAllnTrim;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ConfirmAllToolStripMenuItem_Click;
                if (_ConfirmAllnTrim != null)
                {
                    _ConfirmAllnTrim.Click -= handler;
                }
                _ConfirmAllnTrim = value;
                if (_ConfirmAllnTrim != null)
                {
                    _ConfirmAllnTrim.Click += handler;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator12
        {
            get
            {
                return _ToolStripSeparator12;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator12 = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripMenuItem MnuConfirmCodingMatrix
        {
            get
            {
                return _MnuConfirmCodingMatrix;
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ConfirmCodingMatrixToolStripMenuItem_Click;
                if (_MnuConfirmCodingMatrix != null)
                {
                    _MnuConfirmCodingMatrix.Click -= handler;
                }
                _MnuConfirmCodingMatrix = value;
                if (_MnuConfirmCodingMatrix != null)
                {
                    _MnuConfirmCodingMatrix.Click += handler;
                }
            }
        }
    }
}
