using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN
{
    public partial class Frmmain : Form
    {
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frmmain));
            ToolTip1 = new ToolTip(components);
            ToolStrip2 = new ToolStrip();
            Tsopen = new ToolStripButton();
            Tssave = new ToolStripButton();
            ToolStripSeparator3 = new ToolStripSeparator();
            Tsreadback = new ToolStripButton();
            Tswrite = new ToolStripButton();
            ToolStripBtConfirm = new ToolStripButton();
            Tsprogram = new ToolStripButton();
            Tspower = new ToolStripButton();
            tsbtnI2CConfig = new ToolStripButton();
            Tsupdategraph = new ToolStripButton();
            btnCharger = new ToolStripButton();
            tsbtnGraphtoPDF = new ToolStripButton();
            TsAbout = new ToolStripButton();
            Tsuserguide = new ToolStripButton();
            ToolStripLabel2 = new ToolStripLabel();
            ToolStripLabel_NameProduct = new ToolStripLabel();
            Tspic = new ToolStripButton();
            pb1 = new ToolStripProgressBar();
            ToolStripSeparator1 = new ToolStripSeparator();
            ToolStripLabel1 = new ToolStripLabel();
            ToolStripSeparator6 = new ToolStripSeparator();
            Tsstatus = new ToolStripLabel();
            MenuStrip1 = new MenuStrip();
            FileToolStripMenuItem = new ToolStripMenuItem();
            MnuOpen = new ToolStripMenuItem();
            MnuSave = new ToolStripMenuItem();
            MnuExport = new ToolStripMenuItem();
            MnuExit = new ToolStripMenuItem();
            WriteToolStripMenuItem = new ToolStripMenuItem();
            MnuWriteFilter = new ToolStripMenuItem();
            tsDownload = new ToolStripMenuItem();
            MnuCodingMatrix = new ToolStripMenuItem();
            MnuDongleII = new ToolStripMenuItem();
            HelpToolStripMenuItem = new ToolStripMenuItem();
            MnuAbout = new ToolStripMenuItem();
            MnuUserGuide = new ToolStripMenuItem();
            CommandToolStripMenuItem = new ToolStripMenuItem();
            Imagedongle = new ImageList(components);
            ColorDialog1 = new ColorDialog();
            ColumnHeader1 = new ColumnHeader();
            PictureBox1 = new PictureBox();
            LstTile = new ListBox();
            Label1 = new Label();
            Label3 = new Label();
            PictureBox2 = new PictureBox();
            ToolStrip1 = new ToolStrip();
            BtnClose = new Button();
            BtnMin = new Button();
            Panel1 = new Panel();
            LstDie = new ListBox();
            MnuOption = new ContextMenuStrip(components);
            MnuWriteItem = new ToolStripMenuItem();
            MnuReadBackItem = new ToolStripMenuItem();
            MnuConfirmCodingMatrix = new ToolStripMenuItem();
            MnuViewCodingTemplateItem = new ToolStripMenuItem();
            TsMaskType = new ToolStripMenuItem();
            TsNoMask = new ToolStripMenuItem();
            TsMaskRead = new ToolStripMenuItem();
            tsMaskWrite = new ToolStripMenuItem();
            tsMaskRW = new ToolStripMenuItem();
            ProgressBar1 = new ProgressBar();
            MnuAllI2C = new ContextMenuStrip(components);
            MnuWriteAll = new ToolStripMenuItem();
            MnuReadbackAll = new ToolStripMenuItem();
            MnuConfirmAll = new ToolStripMenuItem();
            MnuConfirmIACT = new ToolStripMenuItem();
            ConfirmAllnTrim = new ToolStripMenuItem();
            MnuViewCodingTemplateAll = new ToolStripMenuItem();
            Timer1 = new Timer(components);
            StatusStrip1 = new StatusStrip();
            ToolStripStatusLabel1 = new ToolStripStatusLabel();
            Button1 = new Button();
            Button2 = new Button();
            miniToolStrip = new ToolStrip();
            PictureBox3 = new PictureBox();
            Label2 = new Label();
            ImagePower = new ImageList(components);
            btnMaxWindows = new Button();
            Panel2 = new Panel();
            TimerInitFT232 = new Timer(components);
            TimerBlinkLed = new Timer(components);
            Tabmain = new CustomTabControl();
            TabPage10 = new TabPage();
            Panel3 = new Panel();
            TabPage2 = new TabPage();
            SIO = new CustomTabControl();
            TabPage6 = new TabPage();
            TsSettingROM = new ToolStrip();
            ToolStripSeparator10 = new ToolStripSeparator();
            TsSettingWrite = new ToolStripButton();
            ToolStripSeparator11 = new ToolStripSeparator();
            TsSettingUpdate = new ToolStripButton();
            ToolStripSeparator12 = new ToolStripSeparator();
            TsSettingReadback = new ToolStripButton();
            ToolStripSeparator14 = new ToolStripSeparator();
            TsSettingStatus = new ToolStripLabel();
            plnSetting = new Panel();
            TabPage5 = new TabPage();
            TsBitmap = new ToolStrip();
            ToolStripSeparator2 = new ToolStripSeparator();
            ToolStripButton1 = new ToolStripButton();
            ToolStripSeparator4 = new ToolStripSeparator();
            tsSettingWriteFilter = new ToolStripButton();
            ToolStripSeparator8 = new ToolStripSeparator();
            TsReadbacksub = new ToolStripButton();
            ToolStripSeparator9 = new ToolStripSeparator();
            lbstatus = new ToolStripLabel();
            plnBitmap = new Panel();
            TabPage7 = new TabPage();
            TsInputROM = new ToolStrip();
            ToolStripSeparator15 = new ToolStripSeparator();
            TsInputWrite = new ToolStripButton();
            ToolStripSeparator16 = new ToolStripSeparator();
            TsInputWriteFilter = new ToolStripButton();
            ToolStripSeparator17 = new ToolStripSeparator();
            TsInputReadback = new ToolStripButton();
            ToolStripSeparator19 = new ToolStripSeparator();
            TsInputStatus = new ToolStripLabel();
            pnlInput = new Panel();
            TabPage8 = new TabPage();
            TsoutputROM = new ToolStrip();
            ToolStripSeparator20 = new ToolStripSeparator();
            TsOutputWrite = new ToolStripButton();
            ToolStripSeparator21 = new ToolStripSeparator();
            TsOutputWriteFilter = new ToolStripButton();
            ToolStripSeparator22 = new ToolStripSeparator();
            TsOutputReadback = new ToolStripButton();
            ToolStripSeparator24 = new ToolStripSeparator();
            TsoutputStatus = new ToolStripLabel();
            plnOutput = new Panel();
            TabPage1 = new TabPage();
            TabPage3 = new TabPage();
            TabPage4 = new TabPage();
            TabPage9 = new TabPage();
            ToolStrip2.SuspendLayout();
            MenuStrip1.SuspendLayout();
            ((ISupportInitialize)PictureBox1).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            Panel1.SuspendLayout();
            MnuOption.SuspendLayout();
            MnuAllI2C.SuspendLayout();
            StatusStrip1.SuspendLayout();
            ((ISupportInitialize)PictureBox3).BeginInit();
            Tabmain.SuspendLayout();
            TabPage10.SuspendLayout();
            TabPage2.SuspendLayout();
            SIO.SuspendLayout();
            TabPage6.SuspendLayout();
            TsSettingROM.SuspendLayout();
            TabPage5.SuspendLayout();
            TsBitmap.SuspendLayout();
            TabPage7.SuspendLayout();
            TsInputROM.SuspendLayout();
            TabPage8.SuspendLayout();
            TsoutputROM.SuspendLayout();
            SuspendLayout();
            // 
            // ToolStrip2
            // 
            ToolStrip2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ToolStrip2.AutoSize = false;
            ToolStrip2.Dock = DockStyle.None;
            ToolStrip2.GripMargin = new Padding(0);
            ToolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            ToolStrip2.ImageScalingSize = new Size(20, 20);
            ToolStrip2.Items.AddRange(new ToolStripItem[] { Tsopen, Tssave, ToolStripSeparator3, Tsreadback, Tswrite, ToolStripBtConfirm, Tsprogram, Tspower, tsbtnI2CConfig, Tsupdategraph, btnCharger, tsbtnGraphtoPDF, TsAbout, Tsuserguide, ToolStripLabel2, ToolStripLabel_NameProduct, Tspic, pb1, ToolStripSeparator1, ToolStripLabel1, ToolStripSeparator6, Tsstatus });
            ToolStrip2.Location = new Point(2, 26);
            ToolStrip2.Name = "ToolStrip2";
            ToolStrip2.Size = new Size(1083, 30);
            ToolStrip2.TabIndex = 15;
            ToolStrip2.Text = "ToolStrip2";
            // 
            // Tsopen
            // 
            Tsopen.AutoSize = false;
            Tsopen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tsopen.Image = (Image)resources.GetObject("Tsopen.Image");
            Tsopen.ImageTransparentColor = Color.Magenta;
            Tsopen.Name = "Tsopen";
            Tsopen.Size = new Size(32, 28);
            Tsopen.Text = "ToolStripButton2";
            Tsopen.ToolTipText = "Open";
            // 
            // Tssave
            // 
            Tssave.AutoSize = false;
            Tssave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tssave.Image = (Image)resources.GetObject("Tssave.Image");
            Tssave.ImageTransparentColor = Color.Magenta;
            Tssave.Name = "Tssave";
            Tssave.Size = new Size(32, 28);
            Tssave.Text = "ToolStripButton3";
            Tssave.ToolTipText = "Save";
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new Size(6, 30);
            // 
            // Tsreadback
            // 
            Tsreadback.AutoSize = false;
            Tsreadback.BackgroundImageLayout = ImageLayout.Stretch;
            Tsreadback.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tsreadback.Image = (Image)resources.GetObject("Tsreadback.Image");
            Tsreadback.ImageTransparentColor = Color.Magenta;
            Tsreadback.Name = "Tsreadback";
            Tsreadback.Size = new Size(32, 28);
            Tsreadback.Text = "Read";
            Tsreadback.ToolTipText = "Read";
            // 
            // Tswrite
            // 
            Tswrite.AutoSize = false;
            Tswrite.BackgroundImageLayout = ImageLayout.Stretch;
            Tswrite.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tswrite.Image = (Image)resources.GetObject("Tswrite.Image");
            Tswrite.ImageTransparentColor = Color.Magenta;
            Tswrite.Margin = new Padding(0);
            Tswrite.Name = "Tswrite";
            Tswrite.Size = new Size(32, 28);
            Tswrite.ToolTipText = "Write";
            // 
            // ToolStripBtConfirm
            // 
            ToolStripBtConfirm.AutoSize = false;
            ToolStripBtConfirm.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripBtConfirm.Image = (Image)resources.GetObject("ToolStripBtConfirm.Image");
            ToolStripBtConfirm.ImageTransparentColor = Color.Magenta;
            ToolStripBtConfirm.Name = "ToolStripBtConfirm";
            ToolStripBtConfirm.Size = new Size(24, 27);
            ToolStripBtConfirm.Text = "Confirm";
            // 
            // Tsprogram
            // 
            Tsprogram.BackgroundImageLayout = ImageLayout.Stretch;
            Tsprogram.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tsprogram.Image = (Image)resources.GetObject("Tsprogram.Image");
            Tsprogram.ImageTransparentColor = Color.Magenta;
            Tsprogram.Name = "Tsprogram";
            Tsprogram.Size = new Size(24, 27);
            Tsprogram.Text = "Program";
            // 
            // Tspower
            // 
            Tspower.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tspower.Image = (Image)resources.GetObject("Tspower.Image");
            Tspower.ImageTransparentColor = Color.Magenta;
            Tspower.Name = "Tspower";
            Tspower.Size = new Size(24, 27);
            Tspower.Text = "Power ON";
            // 
            // tsbtnI2CConfig
            // 
            tsbtnI2CConfig.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnI2CConfig.Image = (Image)resources.GetObject("tsbtnI2CConfig.Image");
            tsbtnI2CConfig.ImageTransparentColor = Color.Magenta;
            tsbtnI2CConfig.Name = "tsbtnI2CConfig";
            tsbtnI2CConfig.Size = new Size(24, 27);
            tsbtnI2CConfig.Text = "I2C Configuration";
            // 
            // Tsupdategraph
            // 
            Tsupdategraph.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tsupdategraph.Image = (Image)resources.GetObject("Tsupdategraph.Image");
            Tsupdategraph.ImageTransparentColor = Color.Magenta;
            Tsupdategraph.Name = "Tsupdategraph";
            Tsupdategraph.Size = new Size(24, 27);
            Tsupdategraph.Text = "Update Graph";
            // 
            // btnCharger
            // 
            btnCharger.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCharger.Image = (Image)resources.GetObject("btnCharger.Image");
            btnCharger.ImageTransparentColor = Color.Magenta;
            btnCharger.Name = "btnCharger";
            btnCharger.Size = new Size(24, 27);
            btnCharger.Text = "Charge Controller";
            btnCharger.Visible = false;
            // 
            // tsbtnGraphtoPDF
            // 
            tsbtnGraphtoPDF.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbtnGraphtoPDF.Image = (Image)resources.GetObject("tsbtnGraphtoPDF.Image");
            tsbtnGraphtoPDF.ImageTransparentColor = Color.Magenta;
            tsbtnGraphtoPDF.Name = "tsbtnGraphtoPDF";
            tsbtnGraphtoPDF.Size = new Size(24, 27);
            tsbtnGraphtoPDF.Text = "Export Graph to PDF";
            // 
            // TsAbout
            // 
            TsAbout.AutoSize = false;
            TsAbout.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TsAbout.Image = (Image)resources.GetObject("TsAbout.Image");
            TsAbout.ImageTransparentColor = Color.Magenta;
            TsAbout.Margin = new Padding(0);
            TsAbout.Name = "TsAbout";
            TsAbout.Size = new Size(32, 28);
            TsAbout.Text = "About";
            TsAbout.ToolTipText = "About";
            // 
            // Tsuserguide
            // 
            Tsuserguide.AutoSize = false;
            Tsuserguide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tsuserguide.Image = (Image)resources.GetObject("Tsuserguide.Image");
            Tsuserguide.ImageTransparentColor = Color.Magenta;
            Tsuserguide.Name = "Tsuserguide";
            Tsuserguide.Size = new Size(32, 28);
            Tsuserguide.Text = "Help";
            // 
            // ToolStripLabel2
            // 
            ToolStripLabel2.AutoSize = false;
            ToolStripLabel2.Name = "ToolStripLabel2";
            ToolStripLabel2.Size = new Size(100, 27);
            // 
            // ToolStripLabel_NameProduct
            // 
            ToolStripLabel_NameProduct.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ToolStripLabel_NameProduct.Name = "ToolStripLabel_NameProduct";
            ToolStripLabel_NameProduct.Size = new Size(85, 27);
            ToolStripLabel_NameProduct.Text = "ACT88760";
            // 
            // Tspic
            // 
            Tspic.Alignment = ToolStripItemAlignment.Right;
            Tspic.AutoSize = false;
            Tspic.BackColor = Color.Transparent;
            Tspic.BackgroundImage = (Image)resources.GetObject("Tspic.BackgroundImage");
            Tspic.BackgroundImageLayout = ImageLayout.Stretch;
            Tspic.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Tspic.Enabled = false;
            Tspic.ImageTransparentColor = Color.Magenta;
            Tspic.Name = "Tspic";
            Tspic.Size = new Size(40, 33);
            Tspic.Text = "Back";
            // 
            // pb1
            // 
            pb1.Alignment = ToolStripItemAlignment.Right;
            pb1.AutoSize = false;
            pb1.Maximum = 24;
            pb1.Name = "pb1";
            pb1.RightToLeftLayout = true;
            pb1.Size = new Size(5, 22);
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new Size(6, 30);
            // 
            // ToolStripLabel1
            // 
            ToolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            ToolStripLabel1.AutoSize = false;
            ToolStripLabel1.BackColor = Color.Transparent;
            ToolStripLabel1.BackgroundImage = (Image)resources.GetObject("ToolStripLabel1.BackgroundImage");
            ToolStripLabel1.BackgroundImageLayout = ImageLayout.Stretch;
            ToolStripLabel1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ToolStripLabel1.Name = "ToolStripLabel1";
            ToolStripLabel1.Size = new Size(90, 27);
            // 
            // ToolStripSeparator6
            // 
            ToolStripSeparator6.Alignment = ToolStripItemAlignment.Right;
            ToolStripSeparator6.Name = "ToolStripSeparator6";
            ToolStripSeparator6.Size = new Size(6, 30);
            // 
            // Tsstatus
            // 
            Tsstatus.Alignment = ToolStripItemAlignment.Right;
            Tsstatus.AutoSize = false;
            Tsstatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            Tsstatus.ForeColor = Color.Red;
            Tsstatus.Name = "Tsstatus";
            Tsstatus.Overflow = ToolStripItemOverflow.Never;
            Tsstatus.RightToLeftAutoMirrorImage = true;
            Tsstatus.Size = new Size(200, 30);
            // 
            // MenuStrip1
            // 
            MenuStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            MenuStrip1.AutoSize = false;
            MenuStrip1.BackColor = SystemColors.ButtonShadow;
            MenuStrip1.Dock = DockStyle.None;
            MenuStrip1.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            MenuStrip1.ImageScalingSize = new Size(20, 20);
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FileToolStripMenuItem, WriteToolStripMenuItem, tsDownload, HelpToolStripMenuItem });
            MenuStrip1.Location = new Point(4, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Padding = new Padding(4, 2, 0, 2);
            MenuStrip1.Size = new Size(1080, 26);
            MenuStrip1.TabIndex = 2;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            FileToolStripMenuItem.BackColor = Color.Transparent;
            FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MnuOpen, MnuSave, MnuExport, MnuExit });
            FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            FileToolStripMenuItem.Size = new Size(41, 22);
            FileToolStripMenuItem.Text = "File";
            FileToolStripMenuItem.TextImageRelation = TextImageRelation.TextAboveImage;
            // 
            // MnuOpen
            // 
            MnuOpen.DisplayStyle = ToolStripItemDisplayStyle.Text;
            MnuOpen.ImageScaling = ToolStripItemImageScaling.None;
            MnuOpen.ImageTransparentColor = Color.Transparent;
            MnuOpen.Name = "MnuOpen";
            MnuOpen.ShortcutKeys = Keys.O | Keys.Alt;
            MnuOpen.Size = new Size(155, 22);
            MnuOpen.Text = "Open";
            MnuOpen.TextAlign = ContentAlignment.MiddleLeft;
            MnuOpen.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // MnuSave
            // 
            MnuSave.Name = "MnuSave";
            MnuSave.ShortcutKeys = Keys.S | Keys.Alt;
            MnuSave.Size = new Size(155, 22);
            MnuSave.Text = "Save";
            // 
            // MnuExport
            // 
            MnuExport.Name = "MnuExport";
            MnuExport.ShortcutKeys = Keys.P | Keys.Alt;
            MnuExport.Size = new Size(155, 22);
            MnuExport.Text = "Export";
            // 
            // MnuExit
            // 
            MnuExit.Name = "MnuExit";
            MnuExit.ShortcutKeys = Keys.X | Keys.Alt;
            MnuExit.Size = new Size(155, 22);
            MnuExit.Text = "Exit";
            // 
            // WriteToolStripMenuItem
            // 
            WriteToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            WriteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MnuWriteFilter });
            WriteToolStripMenuItem.Name = "WriteToolStripMenuItem";
            WriteToolStripMenuItem.Size = new Size(36, 22);
            WriteToolStripMenuItem.Text = "I²C";
            // 
            // MnuWriteFilter
            // 
            MnuWriteFilter.Name = "MnuWriteFilter";
            MnuWriteFilter.ShortcutKeys = Keys.W | Keys.Shift | Keys.Control;
            MnuWriteFilter.Size = new Size(223, 22);
            MnuWriteFilter.Text = "Write Filter";
            // 
            // tsDownload
            // 
            tsDownload.DropDownItems.AddRange(new ToolStripItem[] { MnuCodingMatrix, MnuDongleII });
            tsDownload.Name = "tsDownload";
            tsDownload.Size = new Size(50, 22);
            tsDownload.Text = "Tools";
            // 
            // MnuCodingMatrix
            // 
            MnuCodingMatrix.Name = "MnuCodingMatrix";
            MnuCodingMatrix.Size = new Size(156, 22);
            MnuCodingMatrix.Text = "Coding Matrix";
            // 
            // MnuDongleII
            // 
            MnuDongleII.Enabled = false;
            MnuDongleII.Name = "MnuDongleII";
            MnuDongleII.Size = new Size(156, 22);
            MnuDongleII.Text = "Dongle II";
            // 
            // HelpToolStripMenuItem
            // 
            HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { MnuAbout, MnuUserGuide, CommandToolStripMenuItem });
            HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            HelpToolStripMenuItem.Size = new Size(46, 22);
            HelpToolStripMenuItem.Text = "Help";
            // 
            // MnuAbout
            // 
            MnuAbout.Name = "MnuAbout";
            MnuAbout.Size = new Size(141, 22);
            MnuAbout.Text = "About";
            // 
            // MnuUserGuide
            // 
            MnuUserGuide.Name = "MnuUserGuide";
            MnuUserGuide.Size = new Size(141, 22);
            MnuUserGuide.Text = "User Guide";
            // 
            // CommandToolStripMenuItem
            // 
            CommandToolStripMenuItem.Name = "CommandToolStripMenuItem";
            CommandToolStripMenuItem.Size = new Size(141, 22);
            CommandToolStripMenuItem.Text = "Feedback";
            CommandToolStripMenuItem.Visible = false;
            // 
            // Imagedongle
            // 
            Imagedongle.ImageStream = (ImageListStreamer)resources.GetObject("Imagedongle.ImageStream");
            Imagedongle.TransparentColor = Color.Transparent;
            Imagedongle.Images.SetKeyName(0, "6.JPG");
            Imagedongle.Images.SetKeyName(1, "4.JPG");
            Imagedongle.Images.SetKeyName(2, "3.JPG");
            Imagedongle.Images.SetKeyName(3, "7.JPG");
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Width = 135;
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            PictureBox1.BackColor = Color.Transparent;
            PictureBox1.BackgroundImage = (Image)resources.GetObject("PictureBox1.BackgroundImage");
            PictureBox1.BackgroundImageLayout = ImageLayout.None;
            PictureBox1.Location = new Point(3, 125);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(136, 343);
            PictureBox1.TabIndex = 35;
            PictureBox1.TabStop = false;
            // 
            // LstTile
            // 
            LstTile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            LstTile.Cursor = Cursors.Arrow;
            LstTile.Font = new Font("Arial", 10f);
            LstTile.FormattingEnabled = true;
            LstTile.ImeMode = ImeMode.On;
            LstTile.ItemHeight = 16;
            LstTile.Location = new Point(3, 150);
            LstTile.Name = "LstTile";
            LstTile.RightToLeft = RightToLeft.No;
            LstTile.Size = new Size(136, 324);
            LstTile.TabIndex = 36;
            // 
            // Label1
            // 
            Label1.BackColor = Color.White;
            Label1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label1.Location = new Point(27, 129);
            Label1.Name = "Label1";
            Label1.Size = new Size(84, 19);
            Label1.TabIndex = 37;
            Label1.Text = "Regulator";
            Label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Label3
            // 
            Label3.BackColor = Color.White;
            Label3.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label3.Location = new Point(10, 7);
            Label3.Name = "Label3";
            Label3.Size = new Size(118, 18);
            Label3.TabIndex = 44;
            Label3.Text = "Product";
            Label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PictureBox2
            // 
            PictureBox2.BackColor = Color.Transparent;
            PictureBox2.BackgroundImage = (Image)resources.GetObject("PictureBox2.BackgroundImage");
            PictureBox2.BackgroundImageLayout = ImageLayout.None;
            PictureBox2.Location = new Point(3, 3);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(136, 119);
            PictureBox2.TabIndex = 42;
            PictureBox2.TabStop = false;
            // 
            // ToolStrip1
            // 
            ToolStrip1.Anchor = AnchorStyles.None;
            ToolStrip1.AutoSize = false;
            ToolStrip1.Dock = DockStyle.None;
            ToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            ToolStrip1.ImageScalingSize = new Size(20, 20);
            ToolStrip1.Location = new Point(87, 146);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Size = new Size(832, 25);
            ToolStrip1.TabIndex = 49;
            ToolStrip1.Text = "ToolStrip1";
            ToolStrip1.Visible = false;
            // 
            // BtnClose
            // 
            BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnClose.BackgroundImage = (Image)resources.GetObject("BtnClose.BackgroundImage");
            BtnClose.BackgroundImageLayout = ImageLayout.Stretch;
            BtnClose.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            BtnClose.FlatAppearance.BorderSize = 0;
            BtnClose.FlatStyle = FlatStyle.Flat;
            BtnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtnClose.Location = new Point(1063, 6);
            BtnClose.Margin = new Padding(0);
            BtnClose.Name = "BtnClose";
            BtnClose.Size = new Size(16, 16);
            BtnClose.TabIndex = 54;
            BtnClose.TextAlign = ContentAlignment.TopCenter;
            BtnClose.UseVisualStyleBackColor = true;
            // 
            // BtnMin
            // 
            BtnMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnMin.BackColor = Color.Salmon;
            BtnMin.BackgroundImage = (Image)resources.GetObject("BtnMin.BackgroundImage");
            BtnMin.BackgroundImageLayout = ImageLayout.Stretch;
            BtnMin.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            BtnMin.FlatAppearance.BorderSize = 0;
            BtnMin.FlatStyle = FlatStyle.Flat;
            BtnMin.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            BtnMin.Location = new Point(1019, 6);
            BtnMin.Name = "BtnMin";
            BtnMin.Size = new Size(16, 16);
            BtnMin.TabIndex = 55;
            BtnMin.UseVisualStyleBackColor = false;
            // 
            // Panel1
            // 
            Panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Panel1.Controls.Add(LstDie);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(LstTile);
            Panel1.Controls.Add(PictureBox2);
            Panel1.Controls.Add(Label1);
            Panel1.Controls.Add(PictureBox1);
            Panel1.Location = new Point(1, 245);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(140, 469);
            Panel1.TabIndex = 67;
            // 
            // LstDie
            // 
            LstDie.FormattingEnabled = true;
            LstDie.Location = new Point(3, 27);
            LstDie.Name = "LstDie";
            LstDie.Size = new Size(136, 95);
            LstDie.TabIndex = 46;
            // 
            // MnuOption
            // 
            MnuOption.ImageScalingSize = new Size(20, 20);
            MnuOption.Items.AddRange(new ToolStripItem[] { MnuWriteItem, MnuReadBackItem, MnuConfirmCodingMatrix, MnuViewCodingTemplateItem, TsMaskType });
            MnuOption.Name = "MnuOption";
            MnuOption.Size = new Size(193, 136);
            // 
            // MnuWriteItem
            // 
            MnuWriteItem.Name = "MnuWriteItem";
            MnuWriteItem.Size = new Size(192, 22);
            MnuWriteItem.Text = "Write";
            // 
            // MnuReadBackItem
            // 
            MnuReadBackItem.Name = "MnuReadBackItem";
            MnuReadBackItem.Size = new Size(192, 22);
            MnuReadBackItem.Text = "ReadBack";
            // 
            // MnuConfirmCodingMatrix
            // 
            MnuConfirmCodingMatrix.Name = "MnuConfirmCodingMatrix";
            MnuConfirmCodingMatrix.Size = new Size(192, 22);
            MnuConfirmCodingMatrix.Text = "Confirm";
            // 
            // MnuViewCodingTemplateItem
            // 
            MnuViewCodingTemplateItem.Name = "MnuViewCodingTemplateItem";
            MnuViewCodingTemplateItem.Size = new Size(192, 22);
            MnuViewCodingTemplateItem.Text = "View Coding Template";
            // 
            // TsMaskType
            // 
            TsMaskType.DropDownItems.AddRange(new ToolStripItem[] { TsNoMask, TsMaskRead, tsMaskWrite, tsMaskRW });
            TsMaskType.Name = "TsMaskType";
            TsMaskType.Size = new Size(192, 22);
            TsMaskType.Text = "Mask";
            // 
            // TsNoMask
            // 
            TsNoMask.Name = "TsNoMask";
            TsNoMask.Size = new Size(154, 22);
            TsNoMask.Text = "None";
            // 
            // TsMaskRead
            // 
            TsMaskRead.Name = "TsMaskRead";
            TsMaskRead.Size = new Size(154, 22);
            TsMaskRead.Text = "Read";
            // 
            // tsMaskWrite
            // 
            tsMaskWrite.Name = "tsMaskWrite";
            tsMaskWrite.Size = new Size(154, 22);
            tsMaskWrite.Text = "Write";
            // 
            // tsMaskRW
            // 
            tsMaskRW.Name = "tsMaskRW";
            tsMaskRW.Size = new Size(154, 22);
            tsMaskRW.Text = "Read and Write";
            // 
            // ProgressBar1
            // 
            ProgressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProgressBar1.Location = new Point(0, 53);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new Size(1085, 10);
            ProgressBar1.TabIndex = 49;
            ProgressBar1.Visible = false;
            // 
            // MnuAllI2C
            // 
            MnuAllI2C.ImageScalingSize = new Size(20, 20);
            MnuAllI2C.Items.AddRange(new ToolStripItem[] { MnuWriteAll, MnuReadbackAll, MnuConfirmAll, MnuConfirmIACT, ConfirmAllnTrim, MnuViewCodingTemplateAll });
            MnuAllI2C.Name = "MnuAllI2C";
            MnuAllI2C.Size = new Size(193, 136);
            // 
            // MnuWriteAll
            // 
            MnuWriteAll.Name = "MnuWriteAll";
            MnuWriteAll.Size = new Size(192, 22);
            MnuWriteAll.Text = "Write";
            // 
            // MnuReadbackAll
            // 
            MnuReadbackAll.Name = "MnuReadbackAll";
            MnuReadbackAll.Size = new Size(192, 22);
            MnuReadbackAll.Text = "Readback";
            // 
            // MnuConfirmAll
            // 
            MnuConfirmAll.Name = "MnuConfirmAll";
            MnuConfirmAll.Size = new Size(192, 22);
            MnuConfirmAll.Text = "Confirm";
            // 
            // MnuConfirmIACT
            // 
            MnuConfirmIACT.Name = "MnuConfirmIACT";
            MnuConfirmIACT.Size = new Size(192, 22);
            MnuConfirmIACT.Text = "ConfirmAll";
            // 
            // ConfirmAllnTrim
            // 
            ConfirmAllnTrim.Name = "ConfirmAllnTrim";
            ConfirmAllnTrim.Size = new Size(192, 22);
            ConfirmAllnTrim.Text = "ConfirmAll(nTRIM)";
            // 
            // MnuViewCodingTemplateAll
            // 
            MnuViewCodingTemplateAll.Name = "MnuViewCodingTemplateAll";
            MnuViewCodingTemplateAll.Size = new Size(192, 22);
            MnuViewCodingTemplateAll.Text = "View Coding Template";
            // 
            // StatusStrip1
            // 
            StatusStrip1.ImageScalingSize = new Size(20, 20);
            StatusStrip1.Items.AddRange(new ToolStripItem[] { ToolStripStatusLabel1 });
            StatusStrip1.Location = new Point(0, 718);
            StatusStrip1.Name = "StatusStrip1";
            StatusStrip1.Size = new Size(1085, 27);
            StatusStrip1.SizingGrip = false;
            StatusStrip1.TabIndex = 68;
            StatusStrip1.Text = "StatusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            ToolStripStatusLabel1.ActiveLinkColor = SystemColors.Control;
            ToolStripStatusLabel1.AutoSize = false;
            ToolStripStatusLabel1.BackColor = SystemColors.Control;
            ToolStripStatusLabel1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ToolStripStatusLabel1.ForeColor = Color.Red;
            ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            ToolStripStatusLabel1.Size = new Size(821, 22);
            ToolStripStatusLabel1.Text = "Branemex Proprietary";
            // 
            // Button1
            // 
            Button1.Location = new Point(652, 5);
            Button1.Name = "Button1";
            Button1.Size = new Size(55, 19);
            Button1.TabIndex = 69;
            Button1.Text = "Button1";
            Button1.UseVisualStyleBackColor = true;
            Button1.Visible = false;
            // 
            // Button2
            // 
            Button2.Location = new Point(713, 4);
            Button2.Name = "Button2";
            Button2.Size = new Size(73, 22);
            Button2.TabIndex = 70;
            Button2.Text = "Button2";
            Button2.UseVisualStyleBackColor = true;
            Button2.Visible = false;
            // 
            // miniToolStrip
            // 
            miniToolStrip.AccessibleName = "New item selection";
            miniToolStrip.AccessibleRole = AccessibleRole.ButtonDropDown;
            miniToolStrip.Anchor = AnchorStyles.None;
            miniToolStrip.AutoSize = false;
            miniToolStrip.BackColor = Color.Transparent;
            miniToolStrip.BackgroundImageLayout = ImageLayout.Stretch;
            miniToolStrip.CanOverflow = false;
            miniToolStrip.Dock = DockStyle.None;
            miniToolStrip.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            miniToolStrip.GripMargin = new Padding(0);
            miniToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            miniToolStrip.ImageScalingSize = new Size(20, 20);
            miniToolStrip.Location = new Point(1, 2);
            miniToolStrip.Name = "miniToolStrip";
            miniToolStrip.RenderMode = ToolStripRenderMode.System;
            miniToolStrip.Size = new Size(685, 26);
            miniToolStrip.TabIndex = 7;
            // 
            // PictureBox3
            // 
            PictureBox3.Image = (Image)resources.GetObject("PictureBox3.Image");
            PictureBox3.Location = new Point(1, 3);
            PictureBox3.Name = "PictureBox3";
            PictureBox3.Size = new Size(20, 20);
            PictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox3.TabIndex = 71;
            PictureBox3.TabStop = false;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label2.Location = new Point(28, 8);
            Label2.Name = "Label2";
            Label2.Size = new Size(137, 13);
            Label2.TabIndex = 72;
            Label2.Text = "ACT88760 GUI Rev3.2";
            // 
            // ImagePower
            // 
            ImagePower.ImageStream = (ImageListStreamer)resources.GetObject("ImagePower.ImageStream");
            ImagePower.TransparentColor = Color.Transparent;
            ImagePower.Images.SetKeyName(0, "poweron");
            ImagePower.Images.SetKeyName(1, "poweroff");
            // 
            // btnMaxWindows
            // 
            btnMaxWindows.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMaxWindows.BackColor = Color.Salmon;
            btnMaxWindows.BackgroundImage = (Image)resources.GetObject("btnMaxWindows.BackgroundImage");
            btnMaxWindows.BackgroundImageLayout = ImageLayout.Stretch;
            btnMaxWindows.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            btnMaxWindows.FlatAppearance.BorderSize = 0;
            btnMaxWindows.FlatStyle = FlatStyle.Flat;
            btnMaxWindows.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnMaxWindows.Location = new Point(1042, 6);
            btnMaxWindows.Name = "btnMaxWindows";
            btnMaxWindows.Size = new Size(16, 16);
            btnMaxWindows.TabIndex = 73;
            btnMaxWindows.UseVisualStyleBackColor = false;
            // 
            // Panel2
            // 
            Panel2.Location = new Point(0, 0);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(200, 100);
            Panel2.TabIndex = 0;
            // 
            // TimerInitFT232
            // 
            TimerInitFT232.Interval = 5000;
            // 
            // TimerBlinkLed
            // 
            TimerBlinkLed.Interval = 500;
            // 
            // Tabmain
            // 
            Tabmain.Alignment = TabAlignment.Left;
            Tabmain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            Tabmain.Controls.Add(TabPage10);
            Tabmain.Controls.Add(TabPage2);
            Tabmain.Controls.Add(TabPage1);
            Tabmain.Controls.Add(TabPage3);
            Tabmain.Controls.Add(TabPage4);
            Tabmain.Controls.Add(TabPage9);
            Tabmain.DrawMode = TabDrawMode.OwnerDrawFixed;
            Tabmain.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Tabmain.ItemSize = new Size(30, 141);
            Tabmain.Location = new Point(0, 59);
            Tabmain.Margin = new Padding(0);
            Tabmain.Multiline = true;
            Tabmain.Name = "Tabmain";
            Tabmain.Padding = new Point(0, 0);
            Tabmain.SelectedIndex = 0;
            Tabmain.Size = new Size(561, 659);
            Tabmain.SizeMode = TabSizeMode.Fixed;
            Tabmain.TabIndex = 66;
            // 
            // TabPage10
            // 
            TabPage10.Controls.Add(Panel3);
            TabPage10.Location = new Point(145, 4);
            TabPage10.Name = "TabPage10";
            TabPage10.Padding = new Padding(3);
            TabPage10.Size = new Size(412, 651);
            TabPage10.TabIndex = 4;
            TabPage10.Text = "Configuration";
            TabPage10.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            Panel3.AutoScroll = true;
            Panel3.Dock = DockStyle.Fill;
            Panel3.Location = new Point(3, 3);
            Panel3.Name = "Panel3";
            Panel3.Size = new Size(406, 645);
            Panel3.TabIndex = 0;
            // 
            // TabPage2
            // 
            TabPage2.AutoScroll = true;
            TabPage2.BackgroundImageLayout = ImageLayout.Stretch;
            TabPage2.Controls.Add(SIO);
            TabPage2.Location = new Point(145, 4);
            TabPage2.Margin = new Padding(0);
            TabPage2.Name = "TabPage2";
            TabPage2.Size = new Size(412, 651);
            TabPage2.TabIndex = 1;
            TabPage2.Text = "Regulator";
            TabPage2.UseVisualStyleBackColor = true;
            // 
            // SIO
            // 
            SIO.Controls.Add(TabPage6);
            SIO.Controls.Add(TabPage5);
            SIO.Controls.Add(TabPage7);
            SIO.Controls.Add(TabPage8);
            SIO.Dock = DockStyle.Fill;
            SIO.DrawMode = TabDrawMode.OwnerDrawFixed;
            SIO.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SIO.ItemSize = new Size(136, 23);
            SIO.Location = new Point(0, 0);
            SIO.Margin = new Padding(0);
            SIO.Name = "SIO";
            SIO.Padding = new Point(0, 0);
            SIO.SelectedIndex = 0;
            SIO.Size = new Size(412, 651);
            SIO.SizeMode = TabSizeMode.Fixed;
            SIO.TabIndex = 1;
            // 
            // TabPage6
            // 
            TabPage6.BackgroundImageLayout = ImageLayout.Stretch;
            TabPage6.Controls.Add(TsSettingROM);
            TabPage6.Controls.Add(plnSetting);
            TabPage6.Location = new Point(4, 27);
            TabPage6.Name = "TabPage6";
            TabPage6.Padding = new Padding(3);
            TabPage6.Size = new Size(404, 620);
            TabPage6.TabIndex = 1;
            TabPage6.Text = "Setting";
            TabPage6.UseVisualStyleBackColor = true;
            // 
            // TsSettingROM
            // 
            TsSettingROM.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TsSettingROM.AutoSize = false;
            TsSettingROM.BackColor = Color.Transparent;
            TsSettingROM.BackgroundImageLayout = ImageLayout.Stretch;
            TsSettingROM.Dock = DockStyle.None;
            TsSettingROM.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TsSettingROM.GripStyle = ToolStripGripStyle.Hidden;
            TsSettingROM.ImageScalingSize = new Size(20, 20);
            TsSettingROM.Items.AddRange(new ToolStripItem[] { ToolStripSeparator10, TsSettingWrite, ToolStripSeparator11, TsSettingUpdate, ToolStripSeparator12, TsSettingReadback, ToolStripSeparator14, TsSettingStatus });
            TsSettingROM.Location = new Point(-1, 594);
            TsSettingROM.Name = "TsSettingROM";
            TsSettingROM.RenderMode = ToolStripRenderMode.System;
            TsSettingROM.Size = new Size(401, 26);
            TsSettingROM.TabIndex = 5;
            TsSettingROM.Text = "ToolStrip4";
            // 
            // ToolStripSeparator10
            // 
            ToolStripSeparator10.Name = "ToolStripSeparator10";
            ToolStripSeparator10.Size = new Size(6, 26);
            // 
            // TsSettingWrite
            // 
            TsSettingWrite.AutoSize = false;
            TsSettingWrite.BackColor = Color.Transparent;
            TsSettingWrite.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsSettingWrite.ImageTransparentColor = Color.Magenta;
            TsSettingWrite.Name = "TsSettingWrite";
            TsSettingWrite.Size = new Size(80, 22);
            TsSettingWrite.Text = "Write";
            // 
            // ToolStripSeparator11
            // 
            ToolStripSeparator11.Name = "ToolStripSeparator11";
            ToolStripSeparator11.Size = new Size(6, 26);
            // 
            // TsSettingUpdate
            // 
            TsSettingUpdate.AutoSize = false;
            TsSettingUpdate.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsSettingUpdate.ImageTransparentColor = Color.Magenta;
            TsSettingUpdate.Name = "TsSettingUpdate";
            TsSettingUpdate.Size = new Size(80, 22);
            TsSettingUpdate.Text = "Write Filter";
            // 
            // ToolStripSeparator12
            // 
            ToolStripSeparator12.Name = "ToolStripSeparator12";
            ToolStripSeparator12.Size = new Size(6, 26);
            // 
            // TsSettingReadback
            // 
            TsSettingReadback.AutoSize = false;
            TsSettingReadback.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsSettingReadback.ImageTransparentColor = Color.Magenta;
            TsSettingReadback.Name = "TsSettingReadback";
            TsSettingReadback.Size = new Size(80, 22);
            TsSettingReadback.Text = "Read";
            // 
            // ToolStripSeparator14
            // 
            ToolStripSeparator14.Name = "ToolStripSeparator14";
            ToolStripSeparator14.Size = new Size(6, 26);
            // 
            // TsSettingStatus
            // 
            TsSettingStatus.AutoSize = false;
            TsSettingStatus.Name = "TsSettingStatus";
            TsSettingStatus.Size = new Size(310, 23);
            // 
            // plnSetting
            // 
            plnSetting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            plnSetting.AutoScroll = true;
            plnSetting.Location = new Point(-4, 3);
            plnSetting.Name = "plnSetting";
            plnSetting.Size = new Size(404, 588);
            plnSetting.TabIndex = 0;
            // 
            // TabPage5
            // 
            TabPage5.BackgroundImageLayout = ImageLayout.Stretch;
            TabPage5.Controls.Add(TsBitmap);
            TabPage5.Controls.Add(plnBitmap);
            TabPage5.Location = new Point(4, 27);
            TabPage5.Margin = new Padding(0);
            TabPage5.Name = "TabPage5";
            TabPage5.Size = new Size(404, 620);
            TabPage5.TabIndex = 0;
            TabPage5.Text = "Register";
            TabPage5.UseVisualStyleBackColor = true;
            // 
            // TsBitmap
            // 
            TsBitmap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TsBitmap.AutoSize = false;
            TsBitmap.BackColor = Color.Transparent;
            TsBitmap.BackgroundImageLayout = ImageLayout.Stretch;
            TsBitmap.Dock = DockStyle.None;
            TsBitmap.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TsBitmap.GripStyle = ToolStripGripStyle.Hidden;
            TsBitmap.ImageScalingSize = new Size(20, 20);
            TsBitmap.Items.AddRange(new ToolStripItem[] { ToolStripSeparator2, ToolStripButton1, ToolStripSeparator4, tsSettingWriteFilter, ToolStripSeparator8, TsReadbacksub, ToolStripSeparator9, lbstatus });
            TsBitmap.Location = new Point(-1, 595);
            TsBitmap.Name = "TsBitmap";
            TsBitmap.RenderMode = ToolStripRenderMode.System;
            TsBitmap.Size = new Size(416, 26);
            TsBitmap.TabIndex = 4;
            TsBitmap.Text = "ToolStrip3";
            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new Size(6, 26);
            // 
            // ToolStripButton1
            // 
            ToolStripButton1.AutoSize = false;
            ToolStripButton1.BackColor = Color.Transparent;
            ToolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ToolStripButton1.ImageTransparentColor = Color.Magenta;
            ToolStripButton1.Name = "ToolStripButton1";
            ToolStripButton1.Size = new Size(60, 22);
            ToolStripButton1.Text = "Write";
            // 
            // ToolStripSeparator4
            // 
            ToolStripSeparator4.Name = "ToolStripSeparator4";
            ToolStripSeparator4.Size = new Size(6, 26);
            // 
            // tsSettingWriteFilter
            // 
            tsSettingWriteFilter.AutoSize = false;
            tsSettingWriteFilter.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsSettingWriteFilter.ImageTransparentColor = Color.Magenta;
            tsSettingWriteFilter.Margin = new Padding(0);
            tsSettingWriteFilter.Name = "tsSettingWriteFilter";
            tsSettingWriteFilter.Size = new Size(80, 22);
            tsSettingWriteFilter.Text = "Write Filter";
            // 
            // ToolStripSeparator8
            // 
            ToolStripSeparator8.Name = "ToolStripSeparator8";
            ToolStripSeparator8.Size = new Size(6, 26);
            // 
            // TsReadbacksub
            // 
            TsReadbacksub.AutoSize = false;
            TsReadbacksub.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsReadbacksub.ImageTransparentColor = Color.Magenta;
            TsReadbacksub.Name = "TsReadbacksub";
            TsReadbacksub.Size = new Size(80, 22);
            TsReadbacksub.Text = "Read";
            // 
            // ToolStripSeparator9
            // 
            ToolStripSeparator9.Name = "ToolStripSeparator9";
            ToolStripSeparator9.Size = new Size(6, 26);
            // 
            // lbstatus
            // 
            lbstatus.AutoSize = false;
            lbstatus.Name = "lbstatus";
            lbstatus.Size = new Size(250, 23);
            // 
            // plnBitmap
            // 
            plnBitmap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            plnBitmap.AutoScroll = true;
            plnBitmap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            plnBitmap.Location = new Point(3, 3);
            plnBitmap.Name = "plnBitmap";
            plnBitmap.Size = new Size(403, 589);
            plnBitmap.TabIndex = 9;
            // 
            // TabPage7
            // 
            TabPage7.BackgroundImageLayout = ImageLayout.Stretch;
            TabPage7.Controls.Add(TsInputROM);
            TabPage7.Controls.Add(pnlInput);
            TabPage7.Location = new Point(4, 27);
            TabPage7.Name = "TabPage7";
            TabPage7.Size = new Size(404, 620);
            TabPage7.TabIndex = 2;
            TabPage7.Text = "Inputs";
            TabPage7.UseVisualStyleBackColor = true;
            // 
            // TsInputROM
            // 
            TsInputROM.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TsInputROM.AutoSize = false;
            TsInputROM.BackColor = Color.Transparent;
            TsInputROM.BackgroundImageLayout = ImageLayout.Stretch;
            TsInputROM.Dock = DockStyle.None;
            TsInputROM.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TsInputROM.GripStyle = ToolStripGripStyle.Hidden;
            TsInputROM.ImageScalingSize = new Size(20, 20);
            TsInputROM.Items.AddRange(new ToolStripItem[] { ToolStripSeparator15, TsInputWrite, ToolStripSeparator16, TsInputWriteFilter, ToolStripSeparator17, TsInputReadback, ToolStripSeparator19, TsInputStatus });
            TsInputROM.Location = new Point(3, 591);
            TsInputROM.Name = "TsInputROM";
            TsInputROM.RenderMode = ToolStripRenderMode.System;
            TsInputROM.Size = new Size(386, 26);
            TsInputROM.TabIndex = 6;
            TsInputROM.Text = "ToolStrip4";
            TsInputROM.Visible = false;
            // 
            // ToolStripSeparator15
            // 
            ToolStripSeparator15.Name = "ToolStripSeparator15";
            ToolStripSeparator15.Size = new Size(6, 26);
            // 
            // TsInputWrite
            // 
            TsInputWrite.AutoSize = false;
            TsInputWrite.BackColor = Color.Transparent;
            TsInputWrite.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsInputWrite.ImageTransparentColor = Color.Magenta;
            TsInputWrite.Name = "TsInputWrite";
            TsInputWrite.Size = new Size(80, 22);
            TsInputWrite.Text = "Write";
            // 
            // ToolStripSeparator16
            // 
            ToolStripSeparator16.Name = "ToolStripSeparator16";
            ToolStripSeparator16.Size = new Size(6, 26);
            // 
            // TsInputWriteFilter
            // 
            TsInputWriteFilter.AutoSize = false;
            TsInputWriteFilter.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsInputWriteFilter.ImageTransparentColor = Color.Magenta;
            TsInputWriteFilter.Name = "TsInputWriteFilter";
            TsInputWriteFilter.Size = new Size(80, 22);
            TsInputWriteFilter.Text = "Write Filter";
            // 
            // ToolStripSeparator17
            // 
            ToolStripSeparator17.Name = "ToolStripSeparator17";
            ToolStripSeparator17.Size = new Size(6, 26);
            // 
            // TsInputReadback
            // 
            TsInputReadback.AutoSize = false;
            TsInputReadback.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsInputReadback.ImageTransparentColor = Color.Magenta;
            TsInputReadback.Name = "TsInputReadback";
            TsInputReadback.Size = new Size(80, 22);
            TsInputReadback.Text = "Read";
            // 
            // ToolStripSeparator19
            // 
            ToolStripSeparator19.Name = "ToolStripSeparator19";
            ToolStripSeparator19.Size = new Size(6, 26);
            // 
            // TsInputStatus
            // 
            TsInputStatus.AutoSize = false;
            TsInputStatus.Name = "TsInputStatus";
            TsInputStatus.Size = new Size(310, 23);
            // 
            // pnlInput
            // 
            pnlInput.AutoScroll = true;
            pnlInput.Dock = DockStyle.Fill;
            pnlInput.Location = new Point(0, 0);
            pnlInput.Name = "pnlInput";
            pnlInput.Size = new Size(404, 620);
            pnlInput.TabIndex = 1;
            // 
            // TabPage8
            // 
            TabPage8.BackgroundImageLayout = ImageLayout.Stretch;
            TabPage8.Controls.Add(TsoutputROM);
            TabPage8.Controls.Add(plnOutput);
            TabPage8.Location = new Point(4, 27);
            TabPage8.Name = "TabPage8";
            TabPage8.Size = new Size(404, 620);
            TabPage8.TabIndex = 3;
            TabPage8.Text = "Outputs";
            TabPage8.UseVisualStyleBackColor = true;
            // 
            // TsoutputROM
            // 
            TsoutputROM.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TsoutputROM.AutoSize = false;
            TsoutputROM.BackColor = Color.Transparent;
            TsoutputROM.BackgroundImageLayout = ImageLayout.Stretch;
            TsoutputROM.Dock = DockStyle.None;
            TsoutputROM.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TsoutputROM.GripStyle = ToolStripGripStyle.Hidden;
            TsoutputROM.ImageScalingSize = new Size(20, 20);
            TsoutputROM.Items.AddRange(new ToolStripItem[] { ToolStripSeparator20, TsOutputWrite, ToolStripSeparator21, TsOutputWriteFilter, ToolStripSeparator22, TsOutputReadback, ToolStripSeparator24, TsoutputStatus });
            TsoutputROM.Location = new Point(1, 591);
            TsoutputROM.Name = "TsoutputROM";
            TsoutputROM.RenderMode = ToolStripRenderMode.System;
            TsoutputROM.Size = new Size(384, 26);
            TsoutputROM.TabIndex = 7;
            TsoutputROM.Text = "ToolStrip5";
            TsoutputROM.Visible = false;
            // 
            // ToolStripSeparator20
            // 
            ToolStripSeparator20.Name = "ToolStripSeparator20";
            ToolStripSeparator20.Size = new Size(6, 26);
            // 
            // TsOutputWrite
            // 
            TsOutputWrite.AutoSize = false;
            TsOutputWrite.BackColor = Color.Transparent;
            TsOutputWrite.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsOutputWrite.ImageTransparentColor = Color.Magenta;
            TsOutputWrite.Name = "TsOutputWrite";
            TsOutputWrite.Size = new Size(80, 22);
            TsOutputWrite.Text = "Write";
            // 
            // ToolStripSeparator21
            // 
            ToolStripSeparator21.Name = "ToolStripSeparator21";
            ToolStripSeparator21.Size = new Size(6, 26);
            // 
            // TsOutputWriteFilter
            // 
            TsOutputWriteFilter.AutoSize = false;
            TsOutputWriteFilter.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsOutputWriteFilter.ImageTransparentColor = Color.Magenta;
            TsOutputWriteFilter.Name = "TsOutputWriteFilter";
            TsOutputWriteFilter.Size = new Size(80, 22);
            TsOutputWriteFilter.Text = "Write Filter";
            // 
            // ToolStripSeparator22
            // 
            ToolStripSeparator22.Name = "ToolStripSeparator22";
            ToolStripSeparator22.Size = new Size(6, 26);
            // 
            // TsOutputReadback
            // 
            TsOutputReadback.AutoSize = false;
            TsOutputReadback.DisplayStyle = ToolStripItemDisplayStyle.Text;
            TsOutputReadback.ImageTransparentColor = Color.Magenta;
            TsOutputReadback.Name = "TsOutputReadback";
            TsOutputReadback.Size = new Size(80, 22);
            TsOutputReadback.Text = "Read";
            // 
            // ToolStripSeparator24
            // 
            ToolStripSeparator24.Name = "ToolStripSeparator24";
            ToolStripSeparator24.Size = new Size(6, 26);
            // 
            // TsoutputStatus
            // 
            TsoutputStatus.AutoSize = false;
            TsoutputStatus.Name = "TsoutputStatus";
            TsoutputStatus.Size = new Size(310, 23);
            // 
            // plnOutput
            // 
            plnOutput.AutoScroll = true;
            plnOutput.Dock = DockStyle.Fill;
            plnOutput.Location = new Point(0, 0);
            plnOutput.Name = "plnOutput";
            plnOutput.Size = new Size(404, 620);
            plnOutput.TabIndex = 1;
            // 
            // TabPage1
            // 
            TabPage1.Location = new Point(145, 4);
            TabPage1.Margin = new Padding(0);
            TabPage1.Name = "TabPage1";
            TabPage1.Size = new Size(412, 651);
            TabPage1.TabIndex = 0;
            TabPage1.Text = "Tool";
            TabPage1.UseVisualStyleBackColor = true;
            // 
            // TabPage3
            // 
            TabPage3.AutoScroll = true;
            TabPage3.Location = new Point(145, 4);
            TabPage3.Name = "TabPage3";
            TabPage3.Size = new Size(412, 651);
            TabPage3.TabIndex = 2;
            TabPage3.Text = "Bus Connection";
            TabPage3.UseVisualStyleBackColor = true;
            // 
            // TabPage4
            // 
            TabPage4.Location = new Point(145, 4);
            TabPage4.Name = "TabPage4";
            TabPage4.Size = new Size(412, 651);
            TabPage4.TabIndex = 3;
            TabPage4.Text = "Coding Matrix";
            TabPage4.UseVisualStyleBackColor = true;
            // 
            // TabPage9
            // 
            TabPage9.AutoScroll = true;
            TabPage9.Location = new Point(145, 4);
            TabPage9.Name = "TabPage9";
            TabPage9.Size = new Size(412, 651);
            TabPage9.TabIndex = 5;
            TabPage9.Text = "Config";
            TabPage9.UseVisualStyleBackColor = true;
            // 
            // Frmmain
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.Salmon;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(1085, 745);
            Controls.Add(btnMaxWindows);
            Controls.Add(Label2);
            Controls.Add(PictureBox3);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(ToolStrip1);
            Controls.Add(StatusStrip1);
            Controls.Add(ProgressBar1);
            Controls.Add(Panel1);
            Controls.Add(Tabmain);
            Controls.Add(BtnClose);
            Controls.Add(BtnMin);
            Controls.Add(ToolStrip2);
            Controls.Add(MenuStrip1);
            FormBorderStyle = FormBorderStyle.None;
            // Maximized from the start, as Load makes it: Mono then shows it again in Load
            // without waiting for a show message that never comes.
            WindowState = FormWindowState.Maximized;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = MenuStrip1;
            Name = "Frmmain";
            Text = "ACT88760 GUI Rev3.2";
            ToolStrip2.ResumeLayout(false);
            ToolStrip2.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ((ISupportInitialize)PictureBox1).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            Panel1.ResumeLayout(false);
            MnuOption.ResumeLayout(false);
            MnuAllI2C.ResumeLayout(false);
            StatusStrip1.ResumeLayout(false);
            StatusStrip1.PerformLayout();
            ((ISupportInitialize)PictureBox3).EndInit();
            Tabmain.ResumeLayout(false);
            TabPage10.ResumeLayout(false);
            TabPage2.ResumeLayout(false);
            SIO.ResumeLayout(false);
            TabPage6.ResumeLayout(false);
            TsSettingROM.ResumeLayout(false);
            TsSettingROM.PerformLayout();
            TabPage5.ResumeLayout(false);
            TsBitmap.ResumeLayout(false);
            TsBitmap.PerformLayout();
            TabPage7.ResumeLayout(false);
            TsInputROM.ResumeLayout(false);
            TsInputROM.PerformLayout();
            TabPage8.ResumeLayout(false);
            TsoutputROM.ResumeLayout(false);
            TsoutputROM.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
