using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {
        internal virtual System.Windows.Forms.ToolStripMenuItem MnuConfirmAll {
            get {
                return _MnuConfirmAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(MnuConfirmAll_Click);
                if (_MnuConfirmAll != null) {
                    _MnuConfirmAll.Click -= withEventsField_click;
                }

                _MnuConfirmAll = value;
                if (_MnuConfirmAll != null) {
                    _MnuConfirmAll.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem MnuViewCodingTemplateItem {
            get {
                return _MnuViewCodingTemplateItem;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(ViewCodingTemplateItem_Click);
                if (_MnuViewCodingTemplateItem != null) {
                    _MnuViewCodingTemplateItem.Click -= withEventsField_click;
                }

                _MnuViewCodingTemplateItem = value;
                if (_MnuViewCodingTemplateItem != null) {
                    _MnuViewCodingTemplateItem.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem MnuViewCodingTemplateAll {
            get {
                return _MnuViewCodingTemplateAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(MnuViewCodingTemplateAll_Click);
                if (_MnuViewCodingTemplateAll != null) {
                    _MnuViewCodingTemplateAll.Click -= withEventsField_click;
                }

                _MnuViewCodingTemplateAll = value;
                if (_MnuViewCodingTemplateAll != null) {
                    _MnuViewCodingTemplateAll.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem MnuCodingMatrix {
            get {
                return _MnuCodingMatrix;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(MnuCodingMatrix_Click);
                if (_MnuCodingMatrix != null) {
                    _MnuCodingMatrix.Click -= withEventsField_click;
                }

                _MnuCodingMatrix = value;
                if (_MnuCodingMatrix != null) {
                    _MnuCodingMatrix.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1 {
            get {
                return _Timer1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Tick = new EventHandler(Timer1_Tick);
                if (_Timer1 != null) {
                    _Timer1.Tick -= withEventsField_Tick;
                }

                _Timer1 = value;
                if (_Timer1 != null) {
                    _Timer1.Tick += withEventsField_Tick;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem TsMaskType {
            get {
                return _TsMaskType;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TsMaskType = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem TsNoMask {
            get {
                return _TsNoMask;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(TsNoMask_Click);
                if (_TsNoMask != null) {
                    _TsNoMask.Click -= withEventsField_click;
                }

                _TsNoMask = value;
                if (_TsNoMask != null) {
                    _TsNoMask.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem TsMaskRead {
            get {
                return _TsMaskRead;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(TsNoMask_Click);
                if (_TsMaskRead != null) {
                    _TsMaskRead.Click -= withEventsField_click;
                }

                _TsMaskRead = value;
                if (_TsMaskRead != null) {
                    _TsMaskRead.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsMaskWrite {
            get {
                return _tsMaskWrite;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(TsNoMask_Click);
                if (_tsMaskWrite != null) {
                    _tsMaskWrite.Click -= withEventsField_click;
                }

                _tsMaskWrite = value;
                if (_tsMaskWrite != null) {
                    _tsMaskWrite.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsMaskRW {
            get {
                return _tsMaskRW;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_click = new EventHandler(TsNoMask_Click);
                if (_tsMaskRW != null) {
                    _tsMaskRW.Click -= withEventsField_click;
                }

                _tsMaskRW = value;
                if (_tsMaskRW != null) {
                    _tsMaskRW.Click += withEventsField_click;
                }
            }
        }

        internal virtual System.Windows.Forms.StatusStrip StatusStrip1 {
            get {
                return _StatusStrip1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _StatusStrip1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1 {
            get {
                return _ToolStripStatusLabel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripStatusLabel1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button1 {
            get {
                return _Button1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(Button1_Click_1);
                if (_Button1 != null) {
                    _Button1.Click -= withEventsField_Click;
                }

                _Button1 = value;
                if (_Button1 != null) {
                    _Button1.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button2 {
            get {
                return _Button2;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(Button2_Click_1);
                if (_Button2 != null) {
                    _Button2.Click -= withEventsField_Click;
                }

                _Button2 = value;
                if (_Button2 != null) {
                    _Button2.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStrip miniToolStrip {
            get {
                return _miniToolStrip;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _miniToolStrip = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage4 {
            get {
                return _TabPage4;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage4 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage3 {
            get {
                return _TabPage3;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage3 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage1 {
            get {
                return _TabPage1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage2 {
            get {
                return _TabPage2;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage2 = value;
            }
        }

        internal virtual CustomTabControl SIO {
            get {
                return _SIO;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_SelectedIndexChanged = new EventHandler(SetTabRegulator_SelectedIndexChanged);
                if (_SIO != null) {
                    _SIO.SelectedIndexChanged -= withEventsField_SelectedIndexChanged;
                }

                _SIO = value;
                if (_SIO != null) {
                    _SIO.SelectedIndexChanged += withEventsField_SelectedIndexChanged;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage6 {
            get {
                return _TabPage6;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage6 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator10 {
            get {
                return _ToolStripSeparator10;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator10 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsSettingWrite {
            get {
                return _TsSettingWrite;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsSettingWrite_Click);
                if (_TsSettingWrite != null) {
                    _TsSettingWrite.Click -= withEventsField_Click;
                }

                _TsSettingWrite = value;
                if (_TsSettingWrite != null) {
                    _TsSettingWrite.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator11 {
            get {
                return _ToolStripSeparator11;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator11 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsSettingReadback {
            get {
                return _TsSettingReadback;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsSettingreadback_Click);
                if (_TsSettingReadback != null) {
                    _TsSettingReadback.Click -= withEventsField_Click;
                }

                _TsSettingReadback = value;
                if (_TsSettingReadback != null) {
                    _TsSettingReadback.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator14 {
            get {
                return _ToolStripSeparator14;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator14 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsSettingUpdate {
            get {
                return _TsSettingUpdate;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsSettingupdate_Click);
                if (_TsSettingUpdate != null) {
                    _TsSettingUpdate.Click -= withEventsField_Click;
                }

                _TsSettingUpdate = value;
                if (_TsSettingUpdate != null) {
                    _TsSettingUpdate.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripLabel TsSettingStatus {
            get {
                return _TsSettingStatus;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TsSettingStatus = value;
            }
        }

        internal virtual System.Windows.Forms.Panel plnSetting {
            get {
                return _plnSetting;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                ScrollEventHandler withEventsField_Scroll = new ScrollEventHandler(plnSetting_Scroll);
                if (_plnSetting != null) {
                    _plnSetting.Scroll -= withEventsField_Scroll;
                }

                _plnSetting = value;
                if (_plnSetting != null) {
                    _plnSetting.Scroll += withEventsField_Scroll;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage5 {
            get {
                return _TabPage5;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage5 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2 {
            get {
                return _ToolStripSeparator2;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator2 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton ToolStripButton1 {
            get {
                return _ToolStripButton1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(ToolStripButton1_Click);
                if (_ToolStripButton1 != null) {
                    _ToolStripButton1.Click -= withEventsField_Click;
                }

                _ToolStripButton1 = value;
                if (_ToolStripButton1 != null) {
                    _ToolStripButton1.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator4 {
            get {
                return _ToolStripSeparator4;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator4 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton tsSettingWriteFilter {
            get {
                return _tsSettingWriteFilter;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(ToolStripButton2_Click);
                if (_tsSettingWriteFilter != null) {
                    _tsSettingWriteFilter.Click -= withEventsField_Click;
                }

                _tsSettingWriteFilter = value;
                if (_tsSettingWriteFilter != null) {
                    _tsSettingWriteFilter.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator8 {
            get {
                return _ToolStripSeparator8;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator8 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsReadbacksub {
            get {
                return _TsReadbacksub;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(ReadbackCurrentTile_Click);
                if (_TsReadbacksub != null) {
                    _TsReadbacksub.Click -= withEventsField_Click;
                }

                _TsReadbacksub = value;
                if (_TsReadbacksub != null) {
                    _TsReadbacksub.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator9 {
            get {
                return _ToolStripSeparator9;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator9 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripLabel lbstatus {
            get {
                return _lbstatus;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lbstatus = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage7 {
            get {
                return _TabPage7;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage7 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator15 {
            get {
                return _ToolStripSeparator15;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator15 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsInputWrite {
            get {
                return _TsInputWrite;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsInputWrite_Click);
                if (_TsInputWrite != null) {
                    _TsInputWrite.Click -= withEventsField_Click;
                }

                _TsInputWrite = value;
                if (_TsInputWrite != null) {
                    _TsInputWrite.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator16 {
            get {
                return _ToolStripSeparator16;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator16 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsInputWriteFilter {
            get {
                return _TsInputWriteFilter;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsInputread_Click);
                if (_TsInputWriteFilter != null) {
                    _TsInputWriteFilter.Click -= withEventsField_Click;
                }

                _TsInputWriteFilter = value;
                if (_TsInputWriteFilter != null) {
                    _TsInputWriteFilter.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator17 {
            get {
                return _ToolStripSeparator17;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator17 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripButton TsInputReadback {
            get {
                return _TsInputReadback;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler withEventsField_Click = new EventHandler(TsInputreadback_Click);
                if (_TsInputReadback != null) {
                    _TsInputReadback.Click -= withEventsField_Click;
                }

                _TsInputReadback = value;
                if (_TsInputReadback != null) {
                    _TsInputReadback.Click += withEventsField_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator19 {
            get {
                return _ToolStripSeparator19;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator19 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripLabel TsInputStatus {
            get {
                return _TsInputStatus;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TsInputStatus = value;
            }
        }

        internal virtual System.Windows.Forms.Panel pnlInput {
            get {
                return _pnlInput;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                ScrollEventHandler withEventsField_Scroll = new ScrollEventHandler(plnSetting_Scroll);
                if (_pnlInput != null) {
                    _pnlInput.Scroll -= withEventsField_Scroll;
                }

                _pnlInput = value;
                if (_pnlInput != null) {
                    _pnlInput.Scroll += withEventsField_Scroll;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage8 {
            get {
                return _TabPage8;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TabPage8 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator20 {
            get {
                return _ToolStripSeparator20;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ToolStripSeparator20 = value;
            }
        }
    }
}
