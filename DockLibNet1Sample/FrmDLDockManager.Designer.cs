using System.Windows.Forms;

namespace DockLibNet1Sample
{
    partial class FrmDLDockManager
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDLDockManager));
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle1 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.BorderShape borderShape2 = new Draterio.Windows.Forms.v1.Common.BorderShape();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerStyle dlDockContainerStyle1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerStyle();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerCaptionStyle dlDockContainerCaptionStyle1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerCaptionStyle();
            Draterio.Windows.Forms.v1.Common.ForegroundImageStyle foregroundImageStyle1 = new Draterio.Windows.Forms.v1.Common.ForegroundImageStyle();
            Draterio.Windows.Forms.v1.Common.TextStyle textStyle1 = new Draterio.Windows.Forms.v1.Common.TextStyle();
            Draterio.Windows.Forms.v1.Common.TextIndent textIndent1 = new Draterio.Windows.Forms.v1.Common.TextIndent();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderStyle dlDockContainerHeaderStyle1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderStyle();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStyle dlDockContainerHeaderButtonStyle1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStyle();
            Draterio.Windows.Forms.v1.Common.KRichToolTipItem kRichToolTipItem1 = new Draterio.Windows.Forms.v1.Common.KRichToolTipItem();
            Draterio.Windows.Forms.v1.Common.KRichToolTipItem kRichToolTipItem2 = new Draterio.Windows.Forms.v1.Common.KRichToolTipItem();
            Draterio.Windows.Forms.v1.Common.KRichToolTipItem kRichToolTipItem3 = new Draterio.Windows.Forms.v1.Common.KRichToolTipItem();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyles dlDockContainerHeaderButtonStateStyles1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyles();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyle dlDockContainerHeaderButtonStateStyle1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyle();
            Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyle dlDockContainerHeaderButtonStateStyle2 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainerHeaderButtonStateStyle();
            Draterio.Windows.Forms.v1.Common.TextStyle textStyle2 = new Draterio.Windows.Forms.v1.Common.TextStyle();
            Draterio.Windows.Forms.v1.Common.TextIndent textIndent2 = new Draterio.Windows.Forms.v1.Common.TextIndent();
            Draterio.Windows.Forms.v1.Common.KRichToolTipStyle kRichToolTipStyle1 = new Draterio.Windows.Forms.v1.Common.KRichToolTipStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle2 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.BorderStyle borderStyle1 = new Draterio.Windows.Forms.v1.Common.BorderStyle();
            Draterio.Windows.Forms.v1.Common.BorderShape borderShape1 = new Draterio.Windows.Forms.v1.Common.BorderShape();
            Draterio.Windows.Forms.v1.Common.TextStyle textStyle3 = new Draterio.Windows.Forms.v1.Common.TextStyle();
            Draterio.Windows.Forms.v1.Common.TextIndent textIndent3 = new Draterio.Windows.Forms.v1.Common.TextIndent();
            Draterio.Windows.Forms.v1.Common.TextStyle textStyle4 = new Draterio.Windows.Forms.v1.Common.TextStyle();
            Draterio.Windows.Forms.v1.Common.TextIndent textIndent4 = new Draterio.Windows.Forms.v1.Common.TextIndent();
            Draterio.Windows.Forms.v1.Common.TextStyle textStyle5 = new Draterio.Windows.Forms.v1.Common.TextStyle();
            Draterio.Windows.Forms.v1.Common.TextIndent textIndent5 = new Draterio.Windows.Forms.v1.Common.TextIndent();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle3 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle1 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle4 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle2 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle5 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle3 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle6 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle4 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle7 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle5 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle8 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle6 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            Draterio.Windows.Forms.v1.Common.BackgroundImageStyle backgroundImageStyle9 = new Draterio.Windows.Forms.v1.Common.BackgroundImageStyle();
            Draterio.Windows.Forms.v1.Common.PaintStyle paintStyle7 = new Draterio.Windows.Forms.v1.Common.PaintStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kFormManager1 = new Draterio.Windows.Forms.v1.Common.KFormManager(this.components);
            this.kStyleManager1 = new Draterio.Windows.Forms.v1.Common.KStyleManager(this.components);
            this.dlDockManager1 = new Draterio.Windows.Forms.v1.DockLib.DLDockManager(this.components);
            this.kRichToolTip1 = new Draterio.Windows.Forms.v1.Common.KRichToolTip(this.components);
            this.dlDockContainer1 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.dlDockItem1 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.CboStyles = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dlDockItem2 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.BtnAddDockContainer = new System.Windows.Forms.Button();
            this.BtnAddDockItem = new System.Windows.Forms.Button();
            this.ChkShowClose = new System.Windows.Forms.CheckBox();
            this.ChkShowPin = new System.Windows.Forms.CheckBox();
            this.dlDockWindow1 = new Draterio.Windows.Forms.v1.DockLib.DLDockWindow();
            this.dlDockContainer3 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.dlDockContainer2 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.dlDockItem3 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.BtnSetLayout = new System.Windows.Forms.Button();
            this.BtnGetLayout = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dlDockItem4 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.dlDockWindow2 = new Draterio.Windows.Forms.v1.DockLib.DLDockWindow();
            this.dlDockContainer5 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.dlDockContainer4 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.dlDockItem5 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.LstEvents = new System.Windows.Forms.ListBox();
            this.dlDockItem7 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.dlDockItem6 = new Draterio.Windows.Forms.v1.DockLib.DLDockItem();
            this.BtnFlashHeader = new System.Windows.Forms.Button();
            this.BtnFlashCaption = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dlDockWindow3 = new Draterio.Windows.Forms.v1.DockLib.DLDockWindow();
            this.dlDockContainer7 = new Draterio.Windows.Forms.v1.DockLib.DLDockContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kFormManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kRichToolTip1)).BeginInit();
            this.dlDockContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem1)).BeginInit();
            this.dlDockItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem2)).BeginInit();
            this.dlDockItem2.SuspendLayout();
            this.dlDockWindow1.SuspendLayout();
            this.dlDockContainer3.SuspendLayout();
            this.dlDockContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem3)).BeginInit();
            this.dlDockItem3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem4)).BeginInit();
            this.dlDockWindow2.SuspendLayout();
            this.dlDockContainer5.SuspendLayout();
            this.dlDockContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem5)).BeginInit();
            this.dlDockItem5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem6)).BeginInit();
            this.dlDockItem6.SuspendLayout();
            this.dlDockWindow3.SuspendLayout();
            this.dlDockContainer7.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.toolStripComboBox1,
            this.toolStripComboBox2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(766, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "New";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Open";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Save";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "Print";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "Arial",
            "MS Sans Serif",
            "Verdana"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "12",
            "14",
            "18",
            "24",
            "32",
            "48"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(75, 25);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(766, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "Open";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // kFormManager1
            // 
            backgroundImageStyle1.Alpha = 100;
            backgroundImageStyle1.Image = ((System.Drawing.Image)(resources.GetObject("backgroundImageStyle1.Image")));
            backgroundImageStyle1.ImageEffect = Draterio.Windows.Forms.v1.Common.ImageEffect.Xy;
            backgroundImageStyle1.ImageIndent = new System.Drawing.Point(10, 5);
            this.kFormManager1.BackgroundImageStyle = backgroundImageStyle1;
            borderShape2.TopLeft = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            borderShape2.TopRight = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            this.kFormManager1.BorderShape = borderShape2;
            this.kFormManager1.MainContainer = this;
            this.kFormManager1.StyleManager = this.kStyleManager1;
            // 
            // kStyleManager1
            // 
            foregroundImageStyle1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dlDockContainerCaptionStyle1.ImageStyle = foregroundImageStyle1;
            dlDockContainerCaptionStyle1.Office2003Scheme = Draterio.Windows.Forms.v1.Common.Office2003Schemes.Silver;
            textStyle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            textStyle1.TextIndent = textIndent1;
            textStyle1.TextWrap = false;
            dlDockContainerCaptionStyle1.TextStyle = textStyle1;
            dlDockContainerStyle1.CaptionStyle = dlDockContainerCaptionStyle1;
            kRichToolTipItem1.MiddleText = "Close";
            dlDockContainerHeaderButtonStyle1.CloseButtonToolTip = kRichToolTipItem1;
            kRichToolTipItem2.MiddleText = "Pin";
            dlDockContainerHeaderButtonStyle1.PinButtonToolTip = kRichToolTipItem2;
            kRichToolTipItem3.MiddleText = "UnPin";
            dlDockContainerHeaderButtonStyle1.PinnedButtonToolTip = kRichToolTipItem3;
            dlDockContainerHeaderButtonStateStyles1.HoverStyle = dlDockContainerHeaderButtonStateStyle1;
            dlDockContainerHeaderButtonStateStyles1.PressedStyle = dlDockContainerHeaderButtonStateStyle2;
            dlDockContainerHeaderButtonStyle1.StateStyles = dlDockContainerHeaderButtonStateStyles1;
            dlDockContainerHeaderStyle1.ButtonStyle = dlDockContainerHeaderButtonStyle1;
            textStyle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            textStyle2.TextIndent = textIndent2;
            textStyle2.TextWrap = false;
            dlDockContainerHeaderStyle1.TextStyle = textStyle2;
            dlDockContainerStyle1.HeaderStyle = dlDockContainerHeaderStyle1;
            this.dlDockManager1.DockContainerStyle = dlDockContainerStyle1;
            this.dlDockManager1.Parent = this;
            this.dlDockManager1.RichToolTip = this.kRichToolTip1;
            this.dlDockManager1.StyleManager = this.kStyleManager1;
            this.dlDockManager1.DockActionOccured += new Draterio.Windows.Forms.v1.DockLib.DLDockManager.DockActionOccuredDelegate(this.dlDockManager1_DockActionOccured);
            this.dlDockManager1.DockActionOccuring += new Draterio.Windows.Forms.v1.DockLib.DLDockManager.DockActionOccuringDelegate(this.dlDockManager1_DockActionOccuring);
            // 
            // kRichToolTip1
            // 
            this.kRichToolTip1.AnimationType = Draterio.Windows.Forms.v1.Common.DropDownAnimationType.Slide;
            this.kRichToolTip1.StyleManager = this.kStyleManager1;
            kRichToolTipStyle1.BackgroundImageStyle = backgroundImageStyle2;
            borderShape1.BottomLeft = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            borderShape1.BottomRight = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            borderShape1.TopLeft = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            borderShape1.TopRight = Draterio.Windows.Forms.v1.Common.BorderShapes.Round;
            borderStyle1.BorderShape = borderShape1;
            borderStyle1.EdgeRadius = 5;
            borderStyle1.SolidColor = System.Drawing.SystemColors.ActiveCaption;
            kRichToolTipStyle1.BorderStyle = borderStyle1;
            textStyle3.TextIndent = textIndent3;
            kRichToolTipStyle1.FooterTextStyle = textStyle3;
            textStyle4.TextIndent = textIndent4;
            kRichToolTipStyle1.HeaderTextStyle = textStyle4;
            textStyle5.TextIndent = textIndent5;
            kRichToolTipStyle1.MiddleTextStyle = textStyle5;
            this.kRichToolTip1.ToolTipStyle = kRichToolTipStyle1;
            // 
            // dlDockContainer1
            // 
            this.dlDockContainer1.AlternateDockStyle = System.Windows.Forms.DockStyle.Top;
            this.dlDockContainer1.ContainerSizeRatio = 0.5F;
            this.dlDockContainer1.Controls.Add(this.dlDockItem1);
            this.dlDockContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlDockContainer1.DockManager = this.dlDockManager1;
            this.dlDockContainer1.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer1.Guid = "20ac6454-d63d-43d5-88f2-bca04a1847fa";
            this.dlDockContainer1.Location = new System.Drawing.Point(3, 0);
            this.dlDockContainer1.Name = "dlDockContainer1";
            this.dlDockContainer1.Padding = new System.Windows.Forms.Padding(1, 20, 1, 28);
            this.dlDockContainer1.Size = new System.Drawing.Size(183, 171);
            this.dlDockContainer1.TabIndex = 5;
            // 
            // dlDockItem1
            // 
            this.dlDockItem1.BackgroundImageStyle = backgroundImageStyle3;
            paintStyle1.GradientAngle = 45F;
            this.dlDockItem1.BackgroundStyle = paintStyle1;
            this.dlDockItem1.CaptionText = "Appearance";
            this.dlDockItem1.Controls.Add(this.CboStyles);
            this.dlDockItem1.Controls.Add(this.label2);
            this.dlDockItem1.Controls.Add(this.label1);
            this.dlDockItem1.Guid = "287484f2-b7c9-405b-b195-d56e35978690";
            this.dlDockItem1.HeaderText = "Appearance - Support for styling";
            this.dlDockItem1.Location = new System.Drawing.Point(1, 20);
            this.dlDockItem1.Name = "dlDockItem1";
            this.dlDockItem1.Size = new System.Drawing.Size(181, 123);
            this.dlDockItem1.StyleManager = this.kStyleManager1;
            this.dlDockItem1.TabIndex = 0;
            // 
            // CboStyles
            // 
            this.CboStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStyles.FormattingEnabled = true;
            this.CboStyles.Items.AddRange(new object[] {
            "Office2007 Modern Blue",
            "Office2007 Classic Blue",
            "Office2007 Modern Silver",
            "Office2007 Classic Silver",
            "Office2007 Modern Black",
            "Office2007 Classic Black",
            "Office2003",
            "Visual Studio",
            "CoolBlue",
            "SoftXP",
            "BurningRed",
            "LiveGreen",
            "IceBlue"});
            this.CboStyles.Location = new System.Drawing.Point(6, 84);
            this.CboStyles.Name = "CboStyles";
            this.CboStyles.Size = new System.Drawing.Size(164, 21);
            this.CboStyles.TabIndex = 6;
            this.CboStyles.SelectedIndexChanged += new System.EventHandler(this.CboStyles_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(3, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Current Style :";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 60);
            this.label1.TabIndex = 4;
            this.label1.Text = "Draterio! DockLib.Net fully supports styling. Please pick one of the styles below to " +
                "see some of the predefined styles." + "\r\n";
            // 
            // dlDockItem2
            // 
            this.dlDockItem2.BackgroundImageStyle = backgroundImageStyle4;
            paintStyle2.GradientAngle = 45F;
            this.dlDockItem2.BackgroundStyle = paintStyle2;
            this.dlDockItem2.CaptionText = "Behavior";
            this.dlDockItem2.Controls.Add(this.BtnAddDockContainer);
            this.dlDockItem2.Controls.Add(this.BtnAddDockItem);
            this.dlDockItem2.Controls.Add(this.ChkShowClose);
            this.dlDockItem2.Controls.Add(this.ChkShowPin);
            this.dlDockItem2.Guid = "ef9b9aea-1c95-4f7c-9992-55511d709b22";
            this.dlDockItem2.Location = new System.Drawing.Point(1, 23);
            this.dlDockItem2.Name = "dlDockItem2";
            this.dlDockItem2.Size = new System.Drawing.Size(181, 120);
            this.dlDockItem2.StyleManager = this.kStyleManager1;
            this.dlDockItem2.TabIndex = 2;
            // 
            // BtnAddDockContainer
            // 
            this.BtnAddDockContainer.Location = new System.Drawing.Point(32, 85);
            this.BtnAddDockContainer.Name = "BtnAddDockContainer";
            this.BtnAddDockContainer.Size = new System.Drawing.Size(127, 23);
            this.BtnAddDockContainer.TabIndex = 8;
            this.BtnAddDockContainer.Text = "Add DockContainer";
            this.BtnAddDockContainer.UseVisualStyleBackColor = true;
            this.BtnAddDockContainer.Click += new System.EventHandler(this.BtnAddDockContainer_Click);
            // 
            // BtnAddDockItem
            // 
            this.BtnAddDockItem.Location = new System.Drawing.Point(32, 56);
            this.BtnAddDockItem.Name = "BtnAddDockItem";
            this.BtnAddDockItem.Size = new System.Drawing.Size(127, 23);
            this.BtnAddDockItem.TabIndex = 7;
            this.BtnAddDockItem.Text = "Add DockItem";
            this.BtnAddDockItem.UseVisualStyleBackColor = true;
            this.BtnAddDockItem.Click += new System.EventHandler(this.BtnAddDockItem_Click);
            // 
            // ChkShowClose
            // 
            this.ChkShowClose.AutoSize = true;
            this.ChkShowClose.BackColor = System.Drawing.Color.Transparent;
            this.ChkShowClose.Checked = true;
            this.ChkShowClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkShowClose.Location = new System.Drawing.Point(6, 33);
            this.ChkShowClose.Name = "ChkShowClose";
            this.ChkShowClose.Size = new System.Drawing.Size(116, 17);
            this.ChkShowClose.TabIndex = 6;
            this.ChkShowClose.Text = "Show Close Button";
            this.ChkShowClose.UseVisualStyleBackColor = false;
            this.ChkShowClose.CheckedChanged += new System.EventHandler(this.ChkShowClose_CheckedChanged);
            // 
            // ChkShowPin
            // 
            this.ChkShowPin.AutoSize = true;
            this.ChkShowPin.BackColor = System.Drawing.Color.Transparent;
            this.ChkShowPin.Checked = true;
            this.ChkShowPin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkShowPin.Location = new System.Drawing.Point(6, 10);
            this.ChkShowPin.Name = "ChkShowPin";
            this.ChkShowPin.Size = new System.Drawing.Size(105, 17);
            this.ChkShowPin.TabIndex = 5;
            this.ChkShowPin.Text = "Show Pin Button";
            this.ChkShowPin.UseVisualStyleBackColor = false;
            this.ChkShowPin.CheckedChanged += new System.EventHandler(this.ChkShowPin_CheckedChanged);
            // 
            // dlDockWindow1
            // 
            this.dlDockWindow1.AlternateDockStyle = System.Windows.Forms.DockStyle.Right;
            this.dlDockWindow1.ContainerSizeRatio = 0.2378517F;
            this.dlDockWindow1.Controls.Add(this.dlDockContainer1);
            this.dlDockWindow1.Controls.Add(this.dlDockContainer3);
            this.dlDockWindow1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dlDockWindow1.DockManager = this.dlDockManager1;
            this.dlDockWindow1.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Vertical;
            this.dlDockWindow1.Guid = "ab854e3c-ba1e-4bde-88b4-e0d01f96555b";
            this.dlDockWindow1.Location = new System.Drawing.Point(580, 49);
            this.dlDockWindow1.Name = "dlDockWindow1";
            this.dlDockWindow1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.dlDockWindow1.Size = new System.Drawing.Size(186, 342);
            this.dlDockWindow1.TabIndex = 5;
            // 
            // dlDockContainer3
            // 
            this.dlDockContainer3.AlternateDockStyle = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockContainer3.ContainerSizeRatio = 0.5F;
            this.dlDockContainer3.Controls.Add(this.dlDockItem2);
            this.dlDockContainer3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockContainer3.DockManager = this.dlDockManager1;
            this.dlDockContainer3.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer3.Guid = "48280ae0-2cef-443f-82da-0cba73a88edc";
            this.dlDockContainer3.Location = new System.Drawing.Point(3, 171);
            this.dlDockContainer3.Name = "dlDockContainer3";
            this.dlDockContainer3.Padding = new System.Windows.Forms.Padding(1, 23, 1, 28);
            this.dlDockContainer3.Size = new System.Drawing.Size(183, 171);
            this.dlDockContainer3.TabIndex = 6;
            // 
            // dlDockContainer2
            // 
            this.dlDockContainer2.AlternateDockStyle = System.Windows.Forms.DockStyle.Top;
            this.dlDockContainer2.ContainerSizeRatio = 0.5280899F;
            this.dlDockContainer2.Controls.Add(this.dlDockItem3);
            this.dlDockContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlDockContainer2.DockManager = this.dlDockManager1;
            this.dlDockContainer2.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer2.Guid = "58dbfe05-b1c4-4bd1-b5f7-c34d91c58324";
            this.dlDockContainer2.Location = new System.Drawing.Point(0, 0);
            this.dlDockContainer2.Name = "dlDockContainer2";
            this.dlDockContainer2.Padding = new System.Windows.Forms.Padding(1, 20, 1, 28);
            this.dlDockContainer2.Size = new System.Drawing.Size(203, 181);
            this.dlDockContainer2.TabIndex = 6;
            // 
            // dlDockItem3
            // 
            this.dlDockItem3.BackgroundImageStyle = backgroundImageStyle5;
            paintStyle3.GradientAngle = 45F;
            this.dlDockItem3.BackgroundStyle = paintStyle3;
            this.dlDockItem3.CaptionText = "Layout";
            this.dlDockItem3.Controls.Add(this.BtnSetLayout);
            this.dlDockItem3.Controls.Add(this.BtnGetLayout);
            this.dlDockItem3.Controls.Add(this.label3);
            this.dlDockItem3.Guid = "88bb3bc6-8d6e-4e9b-b486-e0df398b4ce4";
            this.dlDockItem3.HeaderText = "Layout - Easily serialize layout";
            this.dlDockItem3.Location = new System.Drawing.Point(1, 20);
            this.dlDockItem3.Name = "dlDockItem3";
            this.dlDockItem3.Size = new System.Drawing.Size(201, 133);
            this.dlDockItem3.StyleManager = this.kStyleManager1;
            this.dlDockItem3.TabIndex = 0;
            // 
            // BtnSetLayout
            // 
            this.BtnSetLayout.Location = new System.Drawing.Point(106, 63);
            this.BtnSetLayout.Name = "BtnSetLayout";
            this.BtnSetLayout.Size = new System.Drawing.Size(87, 23);
            this.BtnSetLayout.TabIndex = 7;
            this.BtnSetLayout.Text = "Set Layout";
            this.BtnSetLayout.UseVisualStyleBackColor = true;
            this.BtnSetLayout.Click += new System.EventHandler(this.BtnSetLayout_Click);
            // 
            // BtnGetLayout
            // 
            this.BtnGetLayout.Location = new System.Drawing.Point(13, 63);
            this.BtnGetLayout.Name = "BtnGetLayout";
            this.BtnGetLayout.Size = new System.Drawing.Size(87, 23);
            this.BtnGetLayout.TabIndex = 6;
            this.BtnGetLayout.Text = "Get Layout";
            this.BtnGetLayout.UseVisualStyleBackColor = true;
            this.BtnGetLayout.Click += new System.EventHandler(this.BtnGetLayout_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 60);
            this.label3.TabIndex = 5;
            this.label3.Text = "Draterio! DockLib.Net supports layout serialization. This way you can keep your users" +
                " the way they want to see with your dock layout.";
            // 
            // dlDockItem4
            // 
            this.dlDockItem4.BackgroundImageStyle = backgroundImageStyle6;
            paintStyle4.GradientAngle = 45F;
            this.dlDockItem4.BackgroundStyle = paintStyle4;
            this.dlDockItem4.CaptionText = "Pinned Container";
            this.dlDockItem4.Guid = "ad43f7c2-53ba-4241-9ada-3f2f08219217";
            this.dlDockItem4.Location = new System.Drawing.Point(1, 23);
            this.dlDockItem4.Name = "dlDockItem4";
            this.dlDockItem4.Size = new System.Drawing.Size(201, 110);
            this.dlDockItem4.StyleManager = this.kStyleManager1;
            this.dlDockItem4.TabIndex = 2;
            // 
            // dlDockWindow2
            // 
            this.dlDockWindow2.AlternateDockStyle = System.Windows.Forms.DockStyle.Left;
            this.dlDockWindow2.ContainerSizeRatio = 0.260101F;
            this.dlDockWindow2.Controls.Add(this.dlDockContainer2);
            this.dlDockWindow2.Controls.Add(this.dlDockContainer5);
            this.dlDockWindow2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dlDockWindow2.DockManager = this.dlDockManager1;
            this.dlDockWindow2.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Vertical;
            this.dlDockWindow2.Guid = "cefc2cf0-97b3-4305-b73b-958b928df3ae";
            this.dlDockWindow2.Location = new System.Drawing.Point(0, 49);
            this.dlDockWindow2.Name = "dlDockWindow2";
            this.dlDockWindow2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dlDockWindow2.Size = new System.Drawing.Size(206, 342);
            this.dlDockWindow2.TabIndex = 6;
            // 
            // dlDockContainer5
            // 
            this.dlDockContainer5.AlternateDockStyle = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockContainer5.ContainerSizeRatio = 0.4719101F;
            this.dlDockContainer5.Controls.Add(this.dlDockItem4);
            this.dlDockContainer5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockContainer5.DockManager = this.dlDockManager1;
            this.dlDockContainer5.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer5.Guid = "8bb3ddbd-f32f-4e83-84d7-6222908350a5";
            this.dlDockContainer5.Location = new System.Drawing.Point(0, 181);
            this.dlDockContainer5.Name = "dlDockContainer5";
            this.dlDockContainer5.Padding = new System.Windows.Forms.Padding(1, 23, 1, 28);
            this.dlDockContainer5.Size = new System.Drawing.Size(203, 161);
            this.dlDockContainer5.TabIndex = 7;
            // 
            // dlDockContainer4
            // 
            this.dlDockContainer4.AlternateDockStyle = System.Windows.Forms.DockStyle.Left;
            this.dlDockContainer4.ContainerSizeRatio = 0.5F;
            this.dlDockContainer4.Controls.Add(this.dlDockItem5);
            this.dlDockContainer4.Controls.Add(this.dlDockItem7);
            this.dlDockContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlDockContainer4.DockManager = this.dlDockManager1;
            this.dlDockContainer4.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer4.Guid = "d387308e-85a3-4a03-a95a-194513bed6d8";
            this.dlDockContainer4.Location = new System.Drawing.Point(0, 3);
            this.dlDockContainer4.Name = "dlDockContainer4";
            this.dlDockContainer4.Padding = new System.Windows.Forms.Padding(1, 20, 1, 28);
            this.dlDockContainer4.Size = new System.Drawing.Size(383, 116);
            this.dlDockContainer4.TabIndex = 7;
            // 
            // dlDockItem5
            // 
            this.dlDockItem5.BackgroundImageStyle = backgroundImageStyle7;
            paintStyle5.GradientAngle = 45F;
            this.dlDockItem5.BackgroundStyle = paintStyle5;
            this.dlDockItem5.CaptionText = "Events";
            this.dlDockItem5.Controls.Add(this.LstEvents);
            this.dlDockItem5.Guid = "851038f3-ed9a-41f5-9023-8ac32563acf2";
            this.dlDockItem5.HeaderText = "Events - All events occured during dock action changes";
            this.dlDockItem5.Location = new System.Drawing.Point(1, 20);
            this.dlDockItem5.Name = "dlDockItem5";
            this.dlDockItem5.Size = new System.Drawing.Size(381, 68);
            this.dlDockItem5.StyleManager = this.kStyleManager1;
            this.dlDockItem5.TabIndex = 0;
            // 
            // LstEvents
            // 
            this.LstEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LstEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LstEvents.FormattingEnabled = true;
            this.LstEvents.IntegralHeight = false;
            this.LstEvents.Location = new System.Drawing.Point(0, 0);
            this.LstEvents.Name = "LstEvents";
            this.LstEvents.Size = new System.Drawing.Size(381, 68);
            this.LstEvents.TabIndex = 2;
            // 
            // dlDockItem7
            // 
            this.dlDockItem7.BackgroundImageStyle = backgroundImageStyle8;
            paintStyle6.GradientAngle = 45F;
            this.dlDockItem7.BackgroundStyle = paintStyle6;
            this.dlDockItem7.CaptionText = "Extra DockItem";
            this.dlDockItem7.Guid = "90514967-c2ad-4e8e-a6c1-479be7b7b255";
            this.dlDockItem7.Location = new System.Drawing.Point(1, 20);
            this.dlDockItem7.Name = "dlDockItem7";
            this.dlDockItem7.Size = new System.Drawing.Size(381, 68);
            this.dlDockItem7.StyleManager = this.kStyleManager1;
            this.dlDockItem7.TabIndex = 2;
            // 
            // dlDockItem6
            // 
            this.dlDockItem6.BackgroundImageStyle = backgroundImageStyle9;
            paintStyle7.GradientAngle = 45F;
            this.dlDockItem6.BackgroundStyle = paintStyle7;
            this.dlDockItem6.CaptionText = "Flash";
            this.dlDockItem6.Controls.Add(this.BtnFlashHeader);
            this.dlDockItem6.Controls.Add(this.BtnFlashCaption);
            this.dlDockItem6.Controls.Add(this.label4);
            this.dlDockItem6.Guid = "4c4fc9ac-938b-4d6d-b792-5a15dce8b0e5";
            this.dlDockItem6.HeaderText = "Flash -  A unique way to get attention";
            this.dlDockItem6.Location = new System.Drawing.Point(4, 20);
            this.dlDockItem6.Name = "dlDockItem6";
            this.dlDockItem6.Size = new System.Drawing.Size(378, 68);
            this.dlDockItem6.StyleManager = this.kStyleManager1;
            this.dlDockItem6.TabIndex = 2;
            // 
            // BtnFlashHeader
            // 
            this.BtnFlashHeader.Location = new System.Drawing.Point(192, 38);
            this.BtnFlashHeader.Name = "BtnFlashHeader";
            this.BtnFlashHeader.Size = new System.Drawing.Size(127, 23);
            this.BtnFlashHeader.TabIndex = 8;
            this.BtnFlashHeader.Text = "Flash Header";
            this.BtnFlashHeader.UseVisualStyleBackColor = true;
            this.BtnFlashHeader.Click += new System.EventHandler(this.BtnFlashHeader_Click);
            // 
            // BtnFlashCaption
            // 
            this.BtnFlashCaption.Location = new System.Drawing.Point(59, 39);
            this.BtnFlashCaption.Name = "BtnFlashCaption";
            this.BtnFlashCaption.Size = new System.Drawing.Size(127, 23);
            this.BtnFlashCaption.TabIndex = 7;
            this.BtnFlashCaption.Text = "Flash Caption";
            this.BtnFlashCaption.UseVisualStyleBackColor = true;
            this.BtnFlashCaption.Click += new System.EventHandler(this.BtnFlashCaption_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(3, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(372, 33);
            this.label4.TabIndex = 6;
            this.label4.Text = "Draterio! DockLib.Net supports flashing of different parts of items which allows you " +
                "to get attention to a specific part if needed.";
            // 
            // dlDockWindow3
            // 
            this.dlDockWindow3.AlternateDockStyle = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockWindow3.ContainerSizeRatio = 0.209507F;
            this.dlDockWindow3.Controls.Add(this.dlDockContainer4);
            this.dlDockWindow3.Controls.Add(this.dlDockContainer7);
            this.dlDockWindow3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dlDockWindow3.DockManager = this.dlDockManager1;
            this.dlDockWindow3.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockWindow3.Guid = "57e9beda-edd5-449e-b53c-657e3bc80bd6";
            this.dlDockWindow3.Location = new System.Drawing.Point(0, 391);
            this.dlDockWindow3.Name = "dlDockWindow3";
            this.dlDockWindow3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dlDockWindow3.Size = new System.Drawing.Size(766, 119);
            this.dlDockWindow3.TabIndex = 8;
            // 
            // dlDockContainer7
            // 
            this.dlDockContainer7.AlternateDockStyle = System.Windows.Forms.DockStyle.Right;
            this.dlDockContainer7.ContainerSizeRatio = 0.5F;
            this.dlDockContainer7.Controls.Add(this.dlDockItem6);
            this.dlDockContainer7.Dock = System.Windows.Forms.DockStyle.Right;
            this.dlDockContainer7.DockManager = this.dlDockManager1;
            this.dlDockContainer7.DockOrientation = Draterio.Windows.Forms.v1.DockLib.DockOrientations.Horizontal;
            this.dlDockContainer7.Guid = "efafb9b6-40da-434a-a4b5-ddb921486174";
            this.dlDockContainer7.Location = new System.Drawing.Point(383, 3);
            this.dlDockContainer7.Name = "dlDockContainer7";
            this.dlDockContainer7.Padding = new System.Windows.Forms.Padding(4, 20, 1, 28);
            this.dlDockContainer7.Size = new System.Drawing.Size(383, 116);
            this.dlDockContainer7.TabIndex = 8;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 510);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(766, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(93, 17);
            this.toolStripStatusLabel1.Text = "Press F1 for help";
            // 
            // FrmDLDockManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 532);
            this.Controls.Add(this.dlDockWindow1);
            this.Controls.Add(this.dlDockWindow2);
            this.Controls.Add(this.dlDockWindow3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDLDockManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DLDockManager Demonstration";
            this.Load += new System.EventHandler(this.FrmDLDockManager_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kFormManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kRichToolTip1)).EndInit();
            this.dlDockContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem1)).EndInit();
            this.dlDockItem1.ResumeLayout(false);
            this.dlDockItem1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem2)).EndInit();
            this.dlDockItem2.ResumeLayout(false);
            this.dlDockItem2.PerformLayout();
            this.dlDockWindow1.ResumeLayout(false);
            this.dlDockContainer3.ResumeLayout(false);
            this.dlDockContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem3)).EndInit();
            this.dlDockItem3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem4)).EndInit();
            this.dlDockWindow2.ResumeLayout(false);
            this.dlDockContainer5.ResumeLayout(false);
            this.dlDockContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem5)).EndInit();
            this.dlDockItem5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlDockItem6)).EndInit();
            this.dlDockItem6.ResumeLayout(false);
            this.dlDockWindow3.ResumeLayout(false);
            this.dlDockContainer7.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripComboBox toolStripComboBox2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Draterio.Windows.Forms.v1.Common.KFormManager kFormManager1;
        private Draterio.Windows.Forms.v1.DockLib.DLDockManager dlDockManager1;
        private Draterio.Windows.Forms.v1.Common.KRichToolTip kRichToolTip1;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer1;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem1;
        private Draterio.Windows.Forms.v1.Common.KStyleManager kStyleManager1;
        private Draterio.Windows.Forms.v1.DockLib.DLDockWindow dlDockWindow1;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer3;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem2;
        private Draterio.Windows.Forms.v1.DockLib.DLDockWindow dlDockWindow2;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer2;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem3;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer5;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem4;
        private Draterio.Windows.Forms.v1.DockLib.DLDockWindow dlDockWindow3;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer4;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem5;
        private Draterio.Windows.Forms.v1.DockLib.DLDockContainer dlDockContainer7;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem6;
        private System.Windows.Forms.Button BtnSetLayout;
        private System.Windows.Forms.Button BtnGetLayout;
        private System.Windows.Forms.Label label3;
        private ListBox LstEvents;
        private Draterio.Windows.Forms.v1.DockLib.DLDockItem dlDockItem7;
        private System.Windows.Forms.Button BtnFlashHeader;
        private System.Windows.Forms.Button BtnFlashCaption;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CboStyles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnAddDockContainer;
        private System.Windows.Forms.Button BtnAddDockItem;
        private System.Windows.Forms.CheckBox ChkShowClose;
        private System.Windows.Forms.CheckBox ChkShowPin;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;

    }
}
