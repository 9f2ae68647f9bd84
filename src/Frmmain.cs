/*
 * Declares the state of the main window form. It holds run-state flags and counters, references to
 * the form's menus, toolbars, tabs, panels, lists, timers and dialogs, and three Win32 imports.
 * The imports read the Windows and system directory paths and count a process's GUI objects. The
 * class is partial, and every field is private instance state except Working, which is public.
 * Control fields stay null until assigned, so code that touches them must run after they are
 * created.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GARVOVAN
{
    public partial class Frmmain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public, so code outside the form can read or change it; it starts false, and nothing in
        /// its declaration ties it to UpdateThread or to any timer.
        /// </summary>
        public bool Working = false;

        /// <summary>
        /// Null until a Thread is assigned; code running on that thread must go through Invoke or
        /// BeginInvoke before touching any control field below, because Windows Forms controls
        /// belong to the thread that created them.
        /// </summary>
        private Thread UpdateThread;

        /// <summary>
        /// These four ints start at zero by default, so reading one before it is set yields 0
        /// rather than an error.
        /// </summary>
        int byteIndex;
        int rowIndex;
        int Xc;
        int Yc;
        /// <summary>
        /// Ordinary booleans: setting them does not start or stop _Timer1 or any other Timer by
        /// itself, so code using them as switches has to test them explicitly.
        /// </summary>
        private bool timer1_Enable = false;
        private bool timer2_Enable = false;
        /// <summary>
        /// Starts at 0 like the other int fields, and 0 is also a valid first index, so the value
        /// alone cannot tell "unset" apart from "index 0".
        /// </summary>
        int TileIndexDisposed;

        bool sizeFormMainChanged = false;
        /// <summary>
        /// Null until assigned; string concatenation treats null as empty, but calling a member on
        /// it throws NullReferenceException.
        /// </summary>
        private string timeoutMessage;

        /// <summary>
        /// A Container disposes the components added to it when it is disposed; non-visual
        /// components such as the timers and image lists below are not in the form's Controls
        /// collection, so the form does not release them through that collection.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each underscore-prefixed control field is null until its control is created and
        /// assigned; the declared type fixes which events and properties are available, for example
        /// ToolStripButton versus ToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolTip _ToolTip1;
        private System.Windows.Forms.MenuStrip _MenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem _FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MnuOpen;
        private System.Windows.Forms.ToolStripMenuItem _MnuExport;
        private System.Windows.Forms.ToolStripMenuItem _MnuSave;
        private System.Windows.Forms.ToolStripMenuItem _MnuExit;
        private System.Windows.Forms.ToolStripMenuItem _HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MnuAbout;
        private System.Windows.Forms.ToolStripMenuItem _MnuUserGuide;
        private System.Windows.Forms.ToolStripMenuItem _WriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MnuWriteFilter;
        /// <summary>
        /// An ImageList holds all its images at one shared ImageSize and scales each added image to
        /// that size.
        /// </summary>
        private System.Windows.Forms.ImageList _Imagedongle;
        private System.Windows.Forms.ToolStrip _ToolStrip2;
        private System.Windows.Forms.ToolStripButton _Tsopen;
        private System.Windows.Forms.ToolStripButton _Tssave;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;
        private System.Windows.Forms.ToolStripButton _Tswrite;
        private System.Windows.Forms.ToolStripButton _TsAbout;
        private System.Windows.Forms.ToolStripButton _Tsreadback;
        /// <summary>
        /// _pb1 is a progress bar hosted in a ToolStrip, while _ProgressBar1 is a standalone
        /// control; setting Value outside Minimum..Maximum throws ArgumentOutOfRangeException on
        /// either, so values must be kept in range before assignment.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar _pb1;
        private System.Windows.Forms.ToolStripLabel _Tsstatus;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator6;
        private System.Windows.Forms.ToolStripButton _Tspic;
        private System.Windows.Forms.ToolStripButton _Tsuserguide;
        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms; otherwise Color keeps
        /// its previous value.
        /// </summary>
        private System.Windows.Forms.ColorDialog _ColorDialog1;
        private System.Windows.Forms.ColumnHeader _ColumnHeader1;
        private System.Windows.Forms.PictureBox _PictureBox1;
        private System.Windows.Forms.ListBox _LstTile;
        private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.Label _Label3;
        private System.Windows.Forms.PictureBox _PictureBox2;
        private System.Windows.Forms.ToolStrip _ToolStrip1;
        private System.Windows.Forms.Button _BtnClose;
        private System.Windows.Forms.Button _BtnMin;
        private System.Windows.Forms.ToolStripMenuItem _tsDownload;
        private System.Windows.Forms.ToolStripLabel _ToolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
        private System.Windows.Forms.Panel _Panel1;
        private System.Windows.Forms.ListBox _LstDie;
        private System.Windows.Forms.ToolStripMenuItem _MnuDongleII;
        private System.Windows.Forms.ToolStripMenuItem _CommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel _ToolStripLabel2;
        private System.Windows.Forms.ContextMenuStrip _MnuOption;
        private System.Windows.Forms.ToolStripMenuItem _MnuWriteItem;
        private System.Windows.Forms.ToolStripMenuItem _MnuReadBackItem;
        private System.Windows.Forms.ProgressBar _ProgressBar1;
        /// <summary>
        /// A ContextMenuStrip appears only where a control's ContextMenuStrip property points to it
        /// or where Show is called on it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _MnuAllI2C;
        private System.Windows.Forms.ToolStripMenuItem _MnuWriteAll;
        private System.Windows.Forms.ToolStripMenuItem _MnuReadbackAll;
        private System.Windows.Forms.ToolStripMenuItem _MnuConfirmAll;
        private System.Windows.Forms.ToolStripMenuItem _MnuViewCodingTemplateItem;
        private System.Windows.Forms.ToolStripMenuItem _MnuViewCodingTemplateAll;
        private System.Windows.Forms.ToolStripMenuItem _MnuCodingMatrix;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so
        /// its handlers may touch controls directly, but a slow handler freezes the UI and delays
        /// later ticks.
        /// </summary>
        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.ToolStripMenuItem _TsMaskType;
        private System.Windows.Forms.ToolStripMenuItem _TsNoMask;
        private System.Windows.Forms.ToolStripMenuItem _TsMaskRead;
        private System.Windows.Forms.ToolStripMenuItem _tsMaskWrite;
        private System.Windows.Forms.ToolStripMenuItem _tsMaskRW;
        private System.Windows.Forms.StatusStrip _StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel _ToolStripStatusLabel1;
        private System.Windows.Forms.Button _Button1;
        private System.Windows.Forms.Button _Button2;
        private System.Windows.Forms.ToolStrip _miniToolStrip;
        private System.Windows.Forms.TabPage _TabPage4;
        private System.Windows.Forms.TabPage _TabPage3;
        private System.Windows.Forms.TabPage _TabPage1;
        private System.Windows.Forms.TabPage _TabPage2;
        private CustomTabControl _SIO;
        private System.Windows.Forms.TabPage _TabPage6;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator10;
        private System.Windows.Forms.ToolStripButton _TsSettingWrite;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator11;
        private System.Windows.Forms.ToolStripButton _TsSettingReadback;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator14;
        private System.Windows.Forms.ToolStripButton _TsSettingUpdate;
        private System.Windows.Forms.ToolStripLabel _TsSettingStatus;
        private System.Windows.Forms.Panel _plnSetting;
        private System.Windows.Forms.TabPage _TabPage5;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton _ToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;
        private System.Windows.Forms.ToolStripButton _tsSettingWriteFilter;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator8;
        private System.Windows.Forms.ToolStripButton _TsReadbacksub;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel _lbstatus;
        private System.Windows.Forms.TabPage _TabPage7;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator15;
        private System.Windows.Forms.ToolStripButton _TsInputWrite;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator16;
        private System.Windows.Forms.ToolStripButton _TsInputWriteFilter;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator17;
        private System.Windows.Forms.ToolStripButton _TsInputReadback;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator19;
        private System.Windows.Forms.ToolStripLabel _TsInputStatus;
        private System.Windows.Forms.Panel _pnlInput;
        private System.Windows.Forms.TabPage _TabPage8;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator20;
        private System.Windows.Forms.ToolStripButton _TsOutputWrite;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator21;
        private System.Windows.Forms.ToolStripButton _TsOutputWriteFilter;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator22;
        private System.Windows.Forms.ToolStripButton _TsOutputReadback;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator24;
        private System.Windows.Forms.ToolStripLabel _TsoutputStatus;
        private System.Windows.Forms.Panel _plnOutput;
        private System.Windows.Forms.TabPage _TabPage10;
        private System.Windows.Forms.Panel _Panel3;
        private CustomTabControl _Tabmain;
        private System.Windows.Forms.ToolStripLabel _ToolStripLabel_NameProduct;
        private System.Windows.Forms.PictureBox _PictureBox3;
        private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.ToolStripButton _Tsprogram;
        private System.Windows.Forms.ToolStripButton _Tspower;
        private System.Windows.Forms.ToolStripButton _Tsupdategraph;
        private System.Windows.Forms.ImageList _ImagePower;
        private System.Windows.Forms.ToolStripButton _tsbtnI2CConfig;
        private System.Windows.Forms.Button _btnMaxWindows;
        private System.Windows.Forms.ToolStripButton _tsbtnGraphtoPDF;
        private System.Windows.Forms.ToolStripButton _ToolStripBtConfirm;
        private System.Windows.Forms.ToolStrip _TsSettingROM;
        private System.Windows.Forms.ToolStrip _TsBitmap;
        private System.Windows.Forms.ToolStrip _TsInputROM;
        private System.Windows.Forms.ToolStrip _TsoutputROM;
        private System.Windows.Forms.Panel _Panel2;
        private System.Windows.Forms.Panel _plnBitmap;
        private System.Windows.Forms.ToolStripButton _btnCharger;
        /// <summary>
        /// Same UI-thread Timer type as _Timer1; Tick fires only while Enabled is true and the
        /// message loop is running.
        /// </summary>
        private System.Windows.Forms.Timer _TimerInitFT232;
        private System.Windows.Forms.TabPage _TabPage9;
        private System.Windows.Forms.Timer _TimerBlinkLed;
        private System.Windows.Forms.ToolStripMenuItem _MnuConfirmIACT;
        private System.Windows.Forms.ToolStripMenuItem _ConfirmAllnTrim;
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem _MnuConfirmCodingMatrix;

        /// <summary>
        /// Binds to the ANSI entry point by its exact name. VBByRefStr passes the string as a
        /// writable buffer and copies the changes back, so the caller must pre-fill it to at least
        /// nSize characters. For a 260-space buffer with nSize 260, a return of 10 means the first
        /// 10 characters hold the path and the rest is padding to trim. A return of 0 means
        /// failure, readable through Marshal.GetLastWin32Error because SetLastError is true. A
        /// return above nSize is the buffer size needed.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetWindowsDirectoryA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int GetWinDir([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

        /// <summary>
        /// Same buffer contract as GetWinDir: pre-size the string, cut it to the returned length,
        /// treat 0 as failure, and read a result above nSize as the required size.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetSystemDirectoryA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern int GetSystemDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

        /// <summary>
        /// Returns how many GDI objects (uiFlags 0) or USER objects (uiFlags 1) the process behind
        /// hProcess holds, or 0 on failure. SetLastError is not set in this import, so
        /// Marshal.GetLastWin32Error after this call does not reliably describe a failure.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetGuiResources")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
    }
}
