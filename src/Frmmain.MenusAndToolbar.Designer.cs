using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARVOVAN
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Frmmain : Form
	{
		internal virtual ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}
		internal virtual MenuStrip MenuStrip1 {
			get { return _MenuStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				MouseEventHandler MenuStrip1_MouseDownEventHandler = new MouseEventHandler(MenuStrip1_MouseDown);
				if (_MenuStrip1 != null) {
					_MenuStrip1.MouseDown -= MenuStrip1_MouseDownEventHandler;
				}

				_MenuStrip1 = value;
				if (_MenuStrip1 != null) {
					_MenuStrip1.MouseDown += MenuStrip1_MouseDownEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem FileToolStripMenuItem {
			get { return _FileToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem = value; }
		}
		internal virtual ToolStripMenuItem MnuOpen {
			get { return _MnuOpen; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuOpen_ClickEventHandler = new EventHandler(MnuOpen_Click);
				if (_MnuOpen != null) {
					_MnuOpen.Click -= MnuOpen_ClickEventHandler;
				}

				_MnuOpen = value;
				if (_MnuOpen != null) {
					_MnuOpen.Click += MnuOpen_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuExport {
			get { return _MnuExport; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuExport_ClickEventHandler = new EventHandler(MnuExport_Click);
				if (_MnuExport != null) {
					_MnuExport.Click -= MnuExport_ClickEventHandler;
				}

				_MnuExport = value;
				if (_MnuExport != null) {
					_MnuExport.Click += MnuExport_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuSave {
			get { return _MnuSave; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler SaveToolStripMenuItem_ClickEventHandler = new EventHandler(SaveToolStripMenuItem_Click);
				if (_MnuSave != null) {
					_MnuSave.Click -= SaveToolStripMenuItem_ClickEventHandler;
				}

				_MnuSave = value;
				if (_MnuSave != null) {
					_MnuSave.Click += SaveToolStripMenuItem_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuExit {
			get { return _MnuExit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuExit_ClickEventHandler = new EventHandler(MnuExit_Click);
				if (_MnuExit != null) {
					_MnuExit.Click -= MnuExit_ClickEventHandler;
				}

				_MnuExit = value;
				if (_MnuExit != null) {
					_MnuExit.Click += MnuExit_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem HelpToolStripMenuItem {
			get { return _HelpToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HelpToolStripMenuItem = value; }
		}
		internal virtual ToolStripMenuItem MnuAbout {
			get { return _MnuAbout; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler AboutToolStripMenuItem_ClickEventHandler = new EventHandler(AboutToolStripMenuItem_Click);
				if (_MnuAbout != null) {
					_MnuAbout.Click -= AboutToolStripMenuItem_ClickEventHandler;
				}

				_MnuAbout = value;
				if (_MnuAbout != null) {
					_MnuAbout.Click += AboutToolStripMenuItem_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuUserGuide {
			get { return _MnuUserGuide; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuUserGuide_ClickEventHandler = new EventHandler(MnuUserGuide_Click);
				if (_MnuUserGuide != null) {
					_MnuUserGuide.Click -= MnuUserGuide_ClickEventHandler;
				}

				_MnuUserGuide = value;
				if (_MnuUserGuide != null) {
					_MnuUserGuide.Click += MnuUserGuide_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem WriteToolStripMenuItem {
			get { return _WriteToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _WriteToolStripMenuItem = value; }
		}
		internal virtual ToolStripMenuItem MnuWriteFilter {
			get { return _MnuWriteFilter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuRead_ClickEventHandler = new EventHandler(MnuRead_Click);
				if (_MnuWriteFilter != null) {
					_MnuWriteFilter.Click -= MnuRead_ClickEventHandler;
				}

				_MnuWriteFilter = value;
				if (_MnuWriteFilter != null) {
					_MnuWriteFilter.Click += MnuRead_ClickEventHandler;
				}
			}
		}
		internal virtual ImageList Imagedongle {
			get { return _Imagedongle; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Imagedongle = value; }
		}
		internal virtual ToolStrip ToolStrip2 {
			get { return _ToolStrip2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStrip2 = value; }
		}
		internal virtual ToolStripButton Tsopen {
			get { return _Tsopen; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Tsopen_ClickEventHandler = new EventHandler(Tsopen_Click);
				if (_Tsopen != null) {
					_Tsopen.Click -= Tsopen_ClickEventHandler;
				}

				_Tsopen = value;
				if (_Tsopen != null) {
					_Tsopen.Click += Tsopen_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripButton Tssave {
			get { return _Tssave; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Tssave_ClickEventHandler = new EventHandler(Tssave_Click);
				if (_Tssave != null) {
					_Tssave.Click -= Tssave_ClickEventHandler;
				}

				_Tssave = value;
				if (_Tssave != null) {
					_Tssave.Click += Tssave_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripSeparator ToolStripSeparator3 {
			get { return _ToolStripSeparator3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator3 = value; }
		}
		internal virtual ToolStripButton Tswrite {
			get { return _Tswrite; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Tswrite_ClickEventHandler = new EventHandler(Tswrite_Click);
				if (_Tswrite != null) {
					_Tswrite.Click -= Tswrite_ClickEventHandler;
				}

				_Tswrite = value;
				if (_Tswrite != null) {
					_Tswrite.Click += Tswrite_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripButton TsAbout {
			get { return _TsAbout; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler TsAbout_ClickEventHandler = new EventHandler(TsAbout_Click);
				if (_TsAbout != null) {
					_TsAbout.Click -= TsAbout_ClickEventHandler;
				}

				_TsAbout = value;
				if (_TsAbout != null) {
					_TsAbout.Click += TsAbout_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripButton Tsreadback {
			get { return _Tsreadback; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Tsreadback_ClickEventHandler = new EventHandler(Tsreadback_Click);
				if (_Tsreadback != null) {
					_Tsreadback.Click -= Tsreadback_ClickEventHandler;
				}

				_Tsreadback = value;
				if (_Tsreadback != null) {
					_Tsreadback.Click += Tsreadback_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripProgressBar pb1 {
			get { return _pb1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pb1 = value; }
		}
		internal virtual ToolStripLabel Tsstatus {
			get { return _Tsstatus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Tsstatus = value; }
		}
		internal virtual ToolStripSeparator ToolStripSeparator6 {
			get { return _ToolStripSeparator6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator6 = value; }
		}
		internal virtual ToolStripButton Tspic {
			get { return _Tspic; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				MouseEventHandler Tspic_MouseDownEventHandler = new MouseEventHandler(Tspic_MouseUp);
				if (_Tspic != null) {
					_Tspic.MouseDown -= Tspic_MouseDownEventHandler;
				}

				_Tspic = value;
				if (_Tspic != null) {
					_Tspic.MouseDown += Tspic_MouseDownEventHandler;
				}
			}
		}
		internal virtual ToolStripButton Tsuserguide {
			get { return _Tsuserguide; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuUserGuide_ClickEventHandler = new EventHandler(MnuUserGuide_Click);
				if (_Tsuserguide != null) {
					_Tsuserguide.Click -= MnuUserGuide_ClickEventHandler;
				}

				_Tsuserguide = value;
				if (_Tsuserguide != null) {
					_Tsuserguide.Click += MnuUserGuide_ClickEventHandler;
				}
			}
		}
		internal virtual ColorDialog ColorDialog1 {
			get { return _ColorDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ColorDialog1 = value; }
		}
		internal virtual ColumnHeader ColumnHeader1 {
			get { return _ColumnHeader1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ColumnHeader1 = value; }
		}
		internal virtual PictureBox PictureBox1 {
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _PictureBox1 = value; }
		}
		internal virtual ListBox LstTile {
			get { return _LstTile; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler LstTile_SelectedIndexChangedEventHandler = new EventHandler(LstTile_SelectedIndexChanged);
				if (_LstTile != null) {
					_LstTile.SelectedIndexChanged -= LstTile_SelectedIndexChangedEventHandler;
				}

				_LstTile = value;
				if (_LstTile != null) {
					_LstTile.SelectedIndexChanged += LstTile_SelectedIndexChangedEventHandler;
				}
			}
		}
		internal virtual Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		internal virtual Label Label3 {
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		internal virtual PictureBox PictureBox2 {

			get { return _PictureBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _PictureBox2 = value; }
		}
		internal virtual ToolStrip ToolStrip1 {
			get { return _ToolStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStrip1 = value; }
		}
		internal virtual Button BtnClose {
			get { return _BtnClose; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Button1_ClickEventHandler = new EventHandler(Button1_Click);
				if (_BtnClose != null) {
					_BtnClose.Click -= Button1_ClickEventHandler;
				}

				_BtnClose = value;
				if (_BtnClose != null) {
					_BtnClose.Click += Button1_ClickEventHandler;
				}
			}
		}
		internal virtual Button BtnMin {
			get { return _BtnMin; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler Button2_ClickEventHandler = new EventHandler(Button2_Click);
				if (_BtnMin != null) {
					_BtnMin.Click -= Button2_ClickEventHandler;
				}

				_BtnMin = value;
				if (_BtnMin != null) {
					_BtnMin.Click += Button2_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem tsDownload {
			get { return _tsDownload; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tsDownload = value; }
		}
		internal virtual ToolStripLabel ToolStripLabel1 {
			get { return _ToolStripLabel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripLabel1 = value; }
		}
		internal virtual ToolStripSeparator ToolStripSeparator1 {
			get { return _ToolStripSeparator1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator1 = value; }
		}
		internal virtual Panel Panel1 {
			get { return _Panel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel1 = value; }
		}

		internal virtual ListBox LstDie {
			get { return _LstDie; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler lstDie_SelectedIndexChangedEventHandler = new EventHandler(LstDie_SelectedIndexChanged);
				if (_LstDie != null) {
					_LstDie.SelectedIndexChanged -= lstDie_SelectedIndexChangedEventHandler;
				}

				_LstDie = value;
				if (_LstDie != null) {
					_LstDie.SelectedIndexChanged += lstDie_SelectedIndexChangedEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuDongleII {
			get { return _MnuDongleII; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler DongleIIToolStripMenuItem_ClickEventHandler = new EventHandler(DongleIIToolStripMenuItem_Click);
				if (_MnuDongleII != null) {
					_MnuDongleII.Click -= DongleIIToolStripMenuItem_ClickEventHandler;
				}

				_MnuDongleII = value;
				if (_MnuDongleII != null) {
					_MnuDongleII.Click += DongleIIToolStripMenuItem_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem CommandToolStripMenuItem {
			get { return _CommandToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _CommandToolStripMenuItem = value; }
		}
		internal virtual ToolStripLabel ToolStripLabel2 {
			get { return _ToolStripLabel2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripLabel2 = value; }
		}
		internal virtual ContextMenuStrip MnuOption {
			get { return _MnuOption; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MnuOption = value; }
		}
		internal virtual ToolStripMenuItem MnuWriteItem {
			get { return _MnuWriteItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler WriteToolStripMenuItem1_ClickEventHandler = new EventHandler(WriteToolStripMenuItem1_Click);
				if (_MnuWriteItem != null) {
					_MnuWriteItem.Click -= WriteToolStripMenuItem1_ClickEventHandler;
				}

				_MnuWriteItem = value;
				if (_MnuWriteItem != null) {
					_MnuWriteItem.Click += WriteToolStripMenuItem1_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuReadBackItem {
			get { return _MnuReadBackItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler ReadBackToolStripMenuItem_ClickEventHandler = new EventHandler(ReadBackToolStripMenuItem_Click);
				if (_MnuReadBackItem != null) {
					_MnuReadBackItem.Click -= ReadBackToolStripMenuItem_ClickEventHandler;
				}

				_MnuReadBackItem = value;
				if (_MnuReadBackItem != null) {
					_MnuReadBackItem.Click += ReadBackToolStripMenuItem_ClickEventHandler;
				}
			}
		}



		internal virtual ProgressBar ProgressBar1 {
			get { return _ProgressBar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ProgressBar1 = value; }
		}
		internal virtual ContextMenuStrip MnuAllI2C {
			get { return _MnuAllI2C; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MnuAllI2C = value; }
		}
		internal virtual ToolStripMenuItem MnuWriteAll {
			get { return _MnuWriteAll; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuWriteAll_ClickEventHandler = new EventHandler(MnuWriteAll_Click);
				if (_MnuWriteAll != null) {
					_MnuWriteAll.Click -= MnuWriteAll_ClickEventHandler;
				}

				_MnuWriteAll = value;
				if (_MnuWriteAll != null) {
					_MnuWriteAll.Click += MnuWriteAll_ClickEventHandler;
				}
			}
		}
		internal virtual ToolStripMenuItem MnuReadbackAll {
			get { return _MnuReadbackAll; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler MnuReadbackAll_ClickEventHandler = new EventHandler(MnuReadbackAll_Click);
				if (_MnuReadbackAll != null) {
					_MnuReadbackAll.Click -= MnuReadbackAll_ClickEventHandler;
				}

				_MnuReadbackAll = value;
				if (_MnuReadbackAll != null) {
					_MnuReadbackAll.Click += MnuReadbackAll_ClickEventHandler;
				}
			}
		}

	}
}
