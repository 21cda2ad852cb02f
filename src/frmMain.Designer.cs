using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using Microsoft.Win32;

namespace IxroLin
{
    public class frmMain : Form
    {

        public const int WALLPAPER_CENTERED = 0;
        public const int WALLPAPER_TILED = 1;
        public const int WALLPAPER_STRETCHED = 2;

        public const int PICSTYLE_NORMAL = 0;
        public const int PICSTYLE_SMARTFIT = 1;
        public const int PICSTYLE_FIT = 2;
        public const int PICSTYLE_STRECH = 3;

        static public string AppVersion = "1.30";
        static public Image CurrentPicture = null;
        static public int CurrentPictureStyle = PICSTYLE_NORMAL;
        private string CurrentPictureName = "";
        private string CurrentPicturePath = "";
        static public string CurrentPictureFullPath = "";
        private int MouseX = 0;
        private int MouseY = 0;
        private string argument;
        private bool FullScreen = false;
        private FormWindowState FullScreenOldState;
        private int FullScreenOldPictureStyle;
        private int CurrentPictureHeight = 0;
        private int CurrentPictureWidth = 0;
        private string _NomFichier;
        private WebClient _ClientWeb = null;
        private int CurrentPictureItemN = 0;
        private bool IsThereAFileLoaded = false;
        public static FileInfo CurrentPictureFile = null;
        private string[] FilesList = null;
        private bool DropDownClosed = false;
        private bool DropDownZoomClosed = false;
        //La touche rentrée reçue du clavier par KeyDown d'une boîte : le KeyPress qui la suit n'a rien à refaire
        private bool ReturnKeyDown = false;
        private AppMessageFilter echap_mf;

        #region Configuration

        public static bool DeleteToRecycleBin = true;
        public static bool PromptBeforeDel = true;
        public static bool InvertXAxis = true;
        public static bool InvertYAxis = true;
        public static bool ClearHistoryUponExit = false;

        public int GIFsavingmethod = 0;
        public int JPEGCompression = 0;
        public static System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = null;
        public static System.Drawing.Imaging.Encoder myEncoder = null;
        public static System.Drawing.Imaging.EncoderParameters myEncoderParameters = null;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.saveOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagejpgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagegifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchConversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.setAsWallpaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centeredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stretchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jPEGSmartCompressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSlideshowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ixroLinHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picPlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOpenPic = new System.Windows.Forms.ToolStripButton();
            this.btnSavePictureAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDelPic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.BtnSlideshow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPicURL = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownBtnStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.normalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stretchToWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysStretchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTxtZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLblMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.PB_download = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLblPicSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLlbFileInfos = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblItemNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnScroll = new System.Windows.Forms.Button();
            this.vScroll = new System.Windows.Forms.VScrollBar();
            this.hScroll = new System.Windows.Forms.HScrollBar();
            this.picPic = new System.Windows.Forms.PictureBox();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPic)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.picToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(638, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator10,
            this.saveOptionsToolStripMenuItem,
            this.batchConversionToolStripMenuItem,
            this.toolStripSeparator6,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Image = global::IxroLin.Properties.Resources.OpenFile;
            this.openFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openFileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.openFileToolStripMenuItem.Text = "Open File";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = global::IxroLin.Properties.Resources.SaveAs;
            this.saveAsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveAsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(181, 6);
            // 
            // saveOptionsToolStripMenuItem
            // 
            this.saveOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imagejpgToolStripMenuItem,
            this.imagegifToolStripMenuItem});
            this.saveOptionsToolStripMenuItem.Name = "saveOptionsToolStripMenuItem";
            this.saveOptionsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.saveOptionsToolStripMenuItem.Text = "Save Options";
            // 
            // imagejpgToolStripMenuItem
            // 
            this.imagejpgToolStripMenuItem.Name = "imagejpgToolStripMenuItem";
            this.imagejpgToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.imagejpgToolStripMenuItem.Text = "Image/jpg";
            this.imagejpgToolStripMenuItem.Click += new System.EventHandler(this.imagejpgToolStripMenuItem_Click);
            // 
            // imagegifToolStripMenuItem
            // 
            this.imagegifToolStripMenuItem.Name = "imagegifToolStripMenuItem";
            this.imagegifToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.imagegifToolStripMenuItem.Text = "Image/gif";
            this.imagegifToolStripMenuItem.Click += new System.EventHandler(this.imagegifToolStripMenuItem_Click);
            // 
            // batchConversionToolStripMenuItem
            // 
            this.batchConversionToolStripMenuItem.Name = "batchConversionToolStripMenuItem";
            this.batchConversionToolStripMenuItem.ShortcutKeyDisplayString = "B";
            this.batchConversionToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.batchConversionToolStripMenuItem.Text = "Batch Conversion";
            this.batchConversionToolStripMenuItem.Click += new System.EventHandler(this.batchConversionToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(181, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator8,
            this.viewToolStripMenuItem,
            this.clearHistoryToolStripMenuItem,
            this.propertiesToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.optionsToolStripMenuItem.Text = "&Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::IxroLin.Properties.Resources.CopyFile;
            this.copyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::IxroLin.Properties.Resources.Paste;
            this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarToolStripMenuItem,
            this.statusbarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // toolbarToolStripMenuItem
            // 
            this.toolbarToolStripMenuItem.Checked = true;
            this.toolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolbarToolStripMenuItem.Name = "toolbarToolStripMenuItem";
            this.toolbarToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.toolbarToolStripMenuItem.Text = "Toolbar";
            this.toolbarToolStripMenuItem.Click += new System.EventHandler(this.toolbarToolStripMenuItem_Click);
            // 
            // statusbarToolStripMenuItem
            // 
            this.statusbarToolStripMenuItem.Checked = true;
            this.statusbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusbarToolStripMenuItem.Name = "statusbarToolStripMenuItem";
            this.statusbarToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.statusbarToolStripMenuItem.Text = "Statusbar";
            this.statusbarToolStripMenuItem.Click += new System.EventHandler(this.statusbarToolStripMenuItem_Click);
            // 
            // clearHistoryToolStripMenuItem
            // 
            this.clearHistoryToolStripMenuItem.Name = "clearHistoryToolStripMenuItem";
            this.clearHistoryToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearHistoryToolStripMenuItem.Text = "Clear History";
            this.clearHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearHistoryToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Image = global::IxroLin.Properties.Resources.toolbox;
            this.propertiesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.propertiesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.ShortcutKeyDisplayString = "P";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripMenuItem,
            this.nextToolStripMenuItem,
            this.toolStripSeparator5,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.toolStripSeparator7,
            this.setAsWallpaperToolStripMenuItem,
            this.jPEGSmartCompressToolStripMenuItem,
            this.imageInformationToolStripMenuItem,
            this.startSlideshowToolStripMenuItem,
            this.browseToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.imageToolStripMenuItem.Text = "&Image";
            // 
            // previousToolStripMenuItem
            // 
            this.previousToolStripMenuItem.Image = global::IxroLin.Properties.Resources.Previous;
            this.previousToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.previousToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            this.previousToolStripMenuItem.ShortcutKeyDisplayString = "PgUp";
            this.previousToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.previousToolStripMenuItem.Text = "Previous";
            this.previousToolStripMenuItem.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
            // 
            // nextToolStripMenuItem
            // 
            this.nextToolStripMenuItem.Image = global::IxroLin.Properties.Resources.Next;
            this.nextToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nextToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
            this.nextToolStripMenuItem.ShortcutKeyDisplayString = "PgDown";
            this.nextToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.nextToolStripMenuItem.Text = "Next";
            this.nextToolStripMenuItem.Click += new System.EventHandler(this.nextToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(192, 6);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.ShortcutKeyDisplayString = "+";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.ShortcutKeyDisplayString = "-";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(192, 6);
            // 
            // setAsWallpaperToolStripMenuItem
            // 
            this.setAsWallpaperToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.centeredToolStripMenuItem,
            this.tiledToolStripMenuItem,
            this.stretchedToolStripMenuItem});
            this.setAsWallpaperToolStripMenuItem.Name = "setAsWallpaperToolStripMenuItem";
            this.setAsWallpaperToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.setAsWallpaperToolStripMenuItem.Text = "Set as Wallpaper";
            // 
            // centeredToolStripMenuItem
            // 
            this.centeredToolStripMenuItem.Image = global::IxroLin.Properties.Resources.centered;
            this.centeredToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.centeredToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.centeredToolStripMenuItem.Name = "centeredToolStripMenuItem";
            this.centeredToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.centeredToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.centeredToolStripMenuItem.Text = "Centered";
            this.centeredToolStripMenuItem.Click += new System.EventHandler(this.centeredToolStripMenuItem_Click);
            // 
            // tiledToolStripMenuItem
            // 
            this.tiledToolStripMenuItem.Image = global::IxroLin.Properties.Resources.tiled;
            this.tiledToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tiledToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tiledToolStripMenuItem.Name = "tiledToolStripMenuItem";
            this.tiledToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.tiledToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.tiledToolStripMenuItem.Text = "Tiled";
            this.tiledToolStripMenuItem.Click += new System.EventHandler(this.tiledToolStripMenuItem_Click);
            // 
            // stretchedToolStripMenuItem
            // 
            this.stretchedToolStripMenuItem.Image = global::IxroLin.Properties.Resources.stretched;
            this.stretchedToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stretchedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.stretchedToolStripMenuItem.Name = "stretchedToolStripMenuItem";
            this.stretchedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.stretchedToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.stretchedToolStripMenuItem.Text = "Stretched";
            this.stretchedToolStripMenuItem.Click += new System.EventHandler(this.stretchedToolStripMenuItem_Click);
            // 
            // jPEGSmartCompressToolStripMenuItem
            // 
            this.jPEGSmartCompressToolStripMenuItem.Name = "jPEGSmartCompressToolStripMenuItem";
            this.jPEGSmartCompressToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.jPEGSmartCompressToolStripMenuItem.Text = "JPEG Smart Compress";
            this.jPEGSmartCompressToolStripMenuItem.Click += new System.EventHandler(this.jPEGSmartCompressToolStripMenuItem_Click);
            // 
            // imageInformationToolStripMenuItem
            // 
            this.imageInformationToolStripMenuItem.Name = "imageInformationToolStripMenuItem";
            this.imageInformationToolStripMenuItem.ShortcutKeyDisplayString = "I";
            this.imageInformationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.imageInformationToolStripMenuItem.Text = "Image Information";
            this.imageInformationToolStripMenuItem.Visible = false;
            this.imageInformationToolStripMenuItem.Click += new System.EventHandler(this.imageInformationToolStripMenuItem_Click);
            // 
            // startSlideshowToolStripMenuItem
            // 
            this.startSlideshowToolStripMenuItem.Image = global::IxroLin.Properties.Resources.OpenURL;
            this.startSlideshowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.startSlideshowToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.startSlideshowToolStripMenuItem.Name = "startSlideshowToolStripMenuItem";
            this.startSlideshowToolStripMenuItem.ShortcutKeyDisplayString = "Space";
            this.startSlideshowToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.startSlideshowToolStripMenuItem.Text = "Start Slideshow";
            this.startSlideshowToolStripMenuItem.Click += new System.EventHandler(this.startSlideshowToolStripMenuItem_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.browseToolStripMenuItem.Text = "Browse";
            this.browseToolStripMenuItem.Visible = false;
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ixroLinHelpToolStripMenuItem,
            this.toolStripSeparator4,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // ixroLinHelpToolStripMenuItem
            // 
            this.ixroLinHelpToolStripMenuItem.Name = "ixroLinHelpToolStripMenuItem";
            this.ixroLinHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.ixroLinHelpToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ixroLinHelpToolStripMenuItem.Text = "IxroLin Help";
            this.ixroLinHelpToolStripMenuItem.Click += new System.EventHandler(this.ixroLinHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = "A";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // picToolStripMenuItem
            // 
            this.picToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.picPauseToolStripMenuItem,
            this.picPlayToolStripMenuItem});
            this.picToolStripMenuItem.Name = "picToolStripMenuItem";
            this.picToolStripMenuItem.Size = new System.Drawing.Size(32, 20);
            this.picToolStripMenuItem.Text = "pic";
            this.picToolStripMenuItem.Visible = false;
            // 
            // picPauseToolStripMenuItem
            // 
            this.picPauseToolStripMenuItem.Image = global::IxroLin.Properties.Resources.Pause;
            this.picPauseToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.picPauseToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.picPauseToolStripMenuItem.Name = "picPauseToolStripMenuItem";
            this.picPauseToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.picPauseToolStripMenuItem.Text = "picPause";
            // 
            // picPlayToolStripMenuItem
            // 
            this.picPlayToolStripMenuItem.Image = global::IxroLin.Properties.Resources.OpenURL;
            this.picPlayToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.picPlayToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.picPlayToolStripMenuItem.Name = "picPlayToolStripMenuItem";
            this.picPlayToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.picPlayToolStripMenuItem.Text = "picPlay";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenPic,
            this.btnSavePictureAs,
            this.toolStripBtnDelPic,
            this.toolStripSeparator1,
            this.toolStripBtnCopy,
            this.btnPaste,
            this.toolStripSeparator2,
            this.btnPrevious,
            this.btnNext,
            this.BtnSlideshow,
            this.toolStripSeparator9,
            this.toolStripLabel1,
            this.toolStripComboBoxPicURL,
            this.toolStripSeparator3,
            this.toolStripDropDownBtnStyle,
            this.toolStripTxtZoom,
            this.toolStripLabel2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(638, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnOpenPic
            // 
            this.btnOpenPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenPic.Image = global::IxroLin.Properties.Resources.OpenFile;
            this.btnOpenPic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenPic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenPic.Name = "btnOpenPic";
            this.btnOpenPic.Size = new System.Drawing.Size(23, 22);
            this.btnOpenPic.Text = "Open Picture";
            this.btnOpenPic.Click += new System.EventHandler(this.btnOpenPic_Click);
            // 
            // btnSavePictureAs
            // 
            this.btnSavePictureAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSavePictureAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePictureAs.Image")));
            this.btnSavePictureAs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSavePictureAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSavePictureAs.Name = "btnSavePictureAs";
            this.btnSavePictureAs.Size = new System.Drawing.Size(23, 22);
            this.btnSavePictureAs.Text = "toolStripButton2";
            this.btnSavePictureAs.ToolTipText = "Save Picture As...";
            this.btnSavePictureAs.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripBtnDelPic
            // 
            this.toolStripBtnDelPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDelPic.Image = global::IxroLin.Properties.Resources.DeleteFile;
            this.toolStripBtnDelPic.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnDelPic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDelPic.Name = "toolStripBtnDelPic";
            this.toolStripBtnDelPic.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDelPic.Text = "Delete Current File";
            this.toolStripBtnDelPic.Click += new System.EventHandler(this.toolStripBtnDelPic_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripBtnCopy
            // 
            this.toolStripBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnCopy.Image = global::IxroLin.Properties.Resources.CopyFile;
            this.toolStripBtnCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnCopy.Name = "toolStripBtnCopy";
            this.toolStripBtnCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnCopy.Text = "toolStripButton4";
            this.toolStripBtnCopy.ToolTipText = "Copy Picture to Clipboard";
            this.toolStripBtnCopy.Click += new System.EventHandler(this.toolStripBtnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPaste.Image = global::IxroLin.Properties.Resources.Paste;
            this.btnPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(23, 22);
            this.btnPaste.Text = "toolStripButton1";
            this.btnPaste.ToolTipText = "Paste from clipboard as a new image";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = global::IxroLin.Properties.Resources.Previous;
            this.btnPrevious.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnPrevious.Text = "toolStripButton2";
            this.btnPrevious.ToolTipText = "Previous Picture";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = global::IxroLin.Properties.Resources.Next;
            this.btnNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = "toolStripButton1";
            this.btnNext.ToolTipText = "Next Picture";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // BtnSlideshow
            // 
            this.BtnSlideshow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSlideshow.Image = global::IxroLin.Properties.Resources.OpenURL;
            this.BtnSlideshow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnSlideshow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSlideshow.Name = "BtnSlideshow";
            this.BtnSlideshow.Size = new System.Drawing.Size(23, 22);
            this.BtnSlideshow.Text = "toolStripButton1";
            this.BtnSlideshow.ToolTipText = "Play Slideshow";
            this.BtnSlideshow.Click += new System.EventHandler(this.BtnSlideshow_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel1.Text = "Picture Path";
            // 
            // toolStripComboBoxPicURL
            // 
            this.toolStripComboBoxPicURL.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBoxPicURL.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboBoxPicURL.DropDownWidth = 121;
            this.toolStripComboBoxPicURL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolStripComboBoxPicURL.MaxDropDownItems = 10;
            this.toolStripComboBoxPicURL.Name = "toolStripComboBoxPicURL";
            this.toolStripComboBoxPicURL.Size = new System.Drawing.Size(300, 25);
            this.toolStripComboBoxPicURL.ToolTipText = "Enter a picture path and press enter to load it";
            this.toolStripComboBoxPicURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxPicURL_KeyDown);
            this.toolStripComboBoxPicURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripComboBoxPicURL_KeyPress);
            this.toolStripComboBoxPicURL.DropDownClosed += new System.EventHandler(this.toolStripComboBoxPicURL_DropDownClosed);
            this.toolStripComboBoxPicURL.TextChanged += new System.EventHandler(this.toolStripComboBoxPicURL_TextChanged);
            this.toolStripComboBoxPicURL.Click += new System.EventHandler(this.toolStripComboBoxPicURL_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownBtnStyle
            // 
            this.toolStripDropDownBtnStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownBtnStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalSizeToolStripMenuItem,
            this.stretchToWindowToolStripMenuItem,
            this.fitToWindowToolStripMenuItem,
            this.alwaysStretchToolStripMenuItem});
            this.toolStripDropDownBtnStyle.Image = global::IxroLin.Properties.Resources.Picture;
            this.toolStripDropDownBtnStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownBtnStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownBtnStyle.Name = "toolStripDropDownBtnStyle";
            this.toolStripDropDownBtnStyle.Size = new System.Drawing.Size(27, 22);
            this.toolStripDropDownBtnStyle.Text = "toolStripDropDownButton1";
            this.toolStripDropDownBtnStyle.ToolTipText = "Open dropdown menu to select Picture Style";
            // 
            // normalSizeToolStripMenuItem
            // 
            this.normalSizeToolStripMenuItem.Name = "normalSizeToolStripMenuItem";
            this.normalSizeToolStripMenuItem.ShortcutKeyDisplayString = "Numpad 0";
            this.normalSizeToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.normalSizeToolStripMenuItem.Text = "Normal Size";
            this.normalSizeToolStripMenuItem.ToolTipText = "Full-size picture";
            this.normalSizeToolStripMenuItem.Click += new System.EventHandler(this.normalSizeToolStripMenuItem_Click);
            // 
            // stretchToWindowToolStripMenuItem
            // 
            this.stretchToWindowToolStripMenuItem.Name = "stretchToWindowToolStripMenuItem";
            this.stretchToWindowToolStripMenuItem.ShortcutKeyDisplayString = "Numpad 1";
            this.stretchToWindowToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.stretchToWindowToolStripMenuItem.Text = "Smart Fit to Window";
            this.stretchToWindowToolStripMenuItem.ToolTipText = "Picture is resized if it\'s bigger than the window";
            this.stretchToWindowToolStripMenuItem.Click += new System.EventHandler(this.stretchToWindowToolStripMenuItem_Click);
            // 
            // fitToWindowToolStripMenuItem
            // 
            this.fitToWindowToolStripMenuItem.Name = "fitToWindowToolStripMenuItem";
            this.fitToWindowToolStripMenuItem.ShortcutKeyDisplayString = "Numpad 2";
            this.fitToWindowToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.fitToWindowToolStripMenuItem.Text = "Fit To Window";
            this.fitToWindowToolStripMenuItem.ToolTipText = "Picture is always resized according to the window\'s dimensions";
            this.fitToWindowToolStripMenuItem.Click += new System.EventHandler(this.fitToWindowToolStripMenuItem_Click);
            // 
            // alwaysStretchToolStripMenuItem
            // 
            this.alwaysStretchToolStripMenuItem.Name = "alwaysStretchToolStripMenuItem";
            this.alwaysStretchToolStripMenuItem.ShortcutKeyDisplayString = "Numpad 3";
            this.alwaysStretchToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.alwaysStretchToolStripMenuItem.Text = "Always stretch";
            this.alwaysStretchToolStripMenuItem.ToolTipText = "Picture is stretched to match window\'s size.";
            this.alwaysStretchToolStripMenuItem.Click += new System.EventHandler(this.alwaysStretchToolStripMenuItem_Click);
            // 
            // toolStripTxtZoom
            // 
            this.toolStripTxtZoom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripTxtZoom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripTxtZoom.AutoSize = false;
            this.toolStripTxtZoom.DropDownWidth = 50;
            this.toolStripTxtZoom.Name = "toolStripTxtZoom";
            this.toolStripTxtZoom.Size = new System.Drawing.Size(50, 21);
            this.toolStripTxtZoom.Text = "100";
            this.toolStripTxtZoom.ToolTipText = "Enter a zoom value (in percentage)";
            this.toolStripTxtZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTxtZoom_KeyDown);
            this.toolStripTxtZoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTxtZoom_KeyPress);
            this.toolStripTxtZoom.DropDownClosed += new System.EventHandler(this.toolStripTxtZoom_DropDownClosed);
            this.toolStripTxtZoom.TextChanged += new System.EventHandler(this.toolStripTxtZoom_TextChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(18, 13);
            this.toolStripLabel2.Text = "%";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLblMain,
            this.toolStripStatusLabel1,
            this.PB_download,
            this.toolStripStatusLblPicSize,
            this.toolStripStatusLlbFileInfos,
            this.toolStripStatusLblItemNumber});
            this.statusStrip1.Location = new System.Drawing.Point(0, 367);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(638, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // toolStripStatusLblMain
            // 
            this.toolStripStatusLblMain.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLblMain.Name = "toolStripStatusLblMain";
            this.toolStripStatusLblMain.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatusLblMain.Text = "Ready";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // PB_download
            // 
            this.PB_download.Name = "PB_download";
            this.PB_download.Size = new System.Drawing.Size(100, 16);
            this.PB_download.Visible = false;
            // 
            // toolStripStatusLblPicSize
            // 
            this.toolStripStatusLblPicSize.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLblPicSize.Name = "toolStripStatusLblPicSize";
            this.toolStripStatusLblPicSize.Size = new System.Drawing.Size(22, 17);
            this.toolStripStatusLblPicSize.Text = "     ";
            // 
            // toolStripStatusLlbFileInfos
            // 
            this.toolStripStatusLlbFileInfos.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLlbFileInfos.Name = "toolStripStatusLlbFileInfos";
            this.toolStripStatusLlbFileInfos.Size = new System.Drawing.Size(37, 17);
            this.toolStripStatusLlbFileInfos.Text = "          ";
            // 
            // toolStripStatusLblItemNumber
            // 
            this.toolStripStatusLblItemNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusLblItemNumber.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLblItemNumber.Name = "toolStripStatusLblItemNumber";
            this.toolStripStatusLblItemNumber.Size = new System.Drawing.Size(28, 17);
            this.toolStripStatusLblItemNumber.Text = "       ";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Bitmap|*.bmp";
            this.openFileDialog1.Title = "Open Picture File";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btnScroll);
            this.panel1.Controls.Add(this.vScroll);
            this.panel1.Controls.Add(this.hScroll);
            this.panel1.Controls.Add(this.picPic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 318);
            this.panel1.TabIndex = 4;
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // btnScroll
            // 
            this.btnScroll.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.btnScroll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnScroll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnScroll.Location = new System.Drawing.Point(622, 298);
            this.btnScroll.Name = "btnScroll";
            this.btnScroll.Size = new System.Drawing.Size(16, 16);
            this.btnScroll.TabIndex = 7;
            this.btnScroll.UseVisualStyleBackColor = false;
            this.btnScroll.Visible = false;
            this.btnScroll.Click += new System.EventHandler(this.btnScroll_Click);
            // 
            // vScroll
            // 
            this.vScroll.Location = new System.Drawing.Point(622, 0);
            this.vScroll.Maximum = 1000;
            this.vScroll.Name = "vScroll";
            this.vScroll.Size = new System.Drawing.Size(16, 298);
            this.vScroll.TabIndex = 6;
            this.vScroll.Visible = false;
            this.vScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScroll_Scroll);
            // 
            // hScroll
            // 
            this.hScroll.Location = new System.Drawing.Point(0, 298);
            this.hScroll.Name = "hScroll";
            this.hScroll.Size = new System.Drawing.Size(622, 16);
            this.hScroll.TabIndex = 5;
            this.hScroll.Visible = false;
            this.hScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScroll_Scroll);
            // 
            // picPic
            // 
            this.picPic.Location = new System.Drawing.Point(0, 0);
            this.picPic.Name = "picPic";
            this.picPic.Size = new System.Drawing.Size(170, 143);
            this.picPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPic.TabIndex = 4;
            this.picPic.TabStop = false;
            this.picPic.DoubleClick += new System.EventHandler(this.picPic_DoubleClick);
            this.picPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPic_MouseDown);
            this.picPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPic_MouseMove);
            this.picPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPic_MouseUp);
            this.picPic.MouseEnter += new System.EventHandler(this.picPic_MouseEnter);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Title = "Save Current File As...";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 389);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "IxroLin";
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseWheel);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnOpenPic;
        private System.Windows.Forms.ToolStripButton btnSavePictureAs;
        private System.Windows.Forms.ToolStripButton toolStripBtnDelPic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtnCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPicURL;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblMain;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton BtnSlideshow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownBtnStyle;
        private System.Windows.Forms.ToolStripMenuItem normalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stretchToWindowToolStripMenuItem;
        public System.Windows.Forms.PictureBox picPic;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblPicSize;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLlbFileInfos;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblItemNumber;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ixroLinHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitToWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysStretchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem setAsWallpaperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centeredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tiledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stretchedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jPEGSmartCompressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnPaste;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem startSlideshowToolStripMenuItem;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem picToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem picPauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem picPlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar PB_download;
        private System.Windows.Forms.VScrollBar vScroll;
        private System.Windows.Forms.HScrollBar hScroll;
        private System.Windows.Forms.Button btnScroll;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem clearHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripTxtZoom;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem saveOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagejpgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagegifToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem batchConversionToolStripMenuItem;

        #endregion
        //Contructeur avec appel d'un argument
        public frmMain(string arg)
        {
            argument = arg;
            InitializeComponent();
            toolTip.SetToolTip(btnScroll, "Fit window to picture");
            echap_mf = new AppMessageFilter(this);
            Application.AddMessageFilter(echap_mf);
        }

        //Chargement de la configuration
        private void LoadConfiguration()
        {
            //Pour référencement par Ouvrir Avec
            try
            {
                RegistryKey rkregisterApp = Registry.ClassesRoot.CreateSubKey(
                    "ixrolin\\shell\\open\\command\\",
                    RegistryKeyPermissionCheck.ReadWriteSubTree);
                string sregisterApp = rkregisterApp.GetValue(null).ToString();

                if (sregisterApp.ToLower() != ("\"" + Application.StartupPath + "\\IxroLin.exe\" \"%1\"").ToLower())
                {
                    if (MessageBox.Show("You launched IxroLin from\n" + Application.StartupPath
                        + "\nHowever, IxroLin was previously registered elsewhere.\nIf you moved the application to another directory, it is higly recommanded to overwrite the registered path.\nDo you want to overwrite the registered path ?", "Wrong data detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        rkregisterApp.SetValue(null, "\"" + Application.StartupPath + "\\IxroLin.exe\" \"%1\"");
                    }
                }
                rkregisterApp.Close();

            }
            catch
            {

            }

            //Chargement du fichier configuration.xml
            try
            {
                XmlDocument configFile = new System.Xml.XmlDocument();
                configFile.Load(Application.StartupPath + "\\configuration.xml");
                XmlNode monNoeud;


                //### Référencement des fichiers récemments chargés ###//


                for (int i = 1; i <= 10; i++)
                {
                    monNoeud = configFile.SelectSingleNode("IxroLinConfig/History/URL" + i);
                    if (monNoeud.InnerText.Length > 0)
                    {
                        toolStripComboBoxPicURL.Items.Add(monNoeud.InnerText);
                    }
                }


                //### Style d'affichage ###//


                //taille de la fenêtre
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowWidth");
                Width = int.Parse(monNoeud.InnerText);
                //hauteur de la fenêtre
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowHeight");
                Height = int.Parse(monNoeud.InnerText);
                //position à gauche de la fenêtre
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowLeft");
                Left = int.Parse(monNoeud.InnerText);
                //position haut de la fenêtre
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowTop");
                Top = int.Parse(monNoeud.InnerText);
                //écran normal, maximisé ou réduit
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowState");
                switch (monNoeud.InnerText)
                {
                    case "Normal":
                        WindowState = FormWindowState.Normal;
                        break;
                    case "Maximized":
                        WindowState = FormWindowState.Maximized;
                        break;
                    case "Minimized":
                        WindowState = FormWindowState.Minimized;
                        break;
                    default:
                        WindowState = FormWindowState.Normal;
                        break;
                }

                //couleur de fond de la fenêtre
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowBackColor");
                int[] couleur = new int[3] { int.Parse(monNoeud.Attributes["R"].Value), 
                    int.Parse(monNoeud.Attributes["G"].Value), 
                    int.Parse(monNoeud.Attributes["B"].Value) };
                panel1.BackColor = Color.FromArgb(255, couleur[0], couleur[1], couleur[2]);

                //transparence
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/WindowTransparency");
                double transparence = (100 - int.Parse(monNoeud.InnerText)) / 100f;
                if (transparence != this.Opacity)
                {
                    this.Opacity = transparence;
                }

                //slideshow
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/Slideshow");
                timer1.Interval = int.Parse(monNoeud.InnerText);

                //Style de l'image
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/PictureStyle");
                CurrentPictureStyle = int.Parse(monNoeud.InnerText);


                //### Générale ###//


                //Vérification de version
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/VersionCheck");
                if (monNoeud.InnerText == "1")
                {
                    CheckForNewVersion();
                }

                //Effacer l'historique au redémarrage
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/ClearHistoryUponExit");
                ClearHistoryUponExit = Progf.boolParse(monNoeud.InnerText);

                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/DefaultLoadDirectory");
                if (monNoeud.InnerText != "")
                {
                    openFileDialog1.InitialDirectory = monNoeud.InnerText;
                }
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/DefaultSaveDirectory");
                if (monNoeud.InnerText != "")
                {
                    saveFileDialog1.InitialDirectory = monNoeud.InnerText;
                }



                //### Edition ###//


                

                //envoyer à la corbeille ou effacer
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/DeleteToRecycleBin");
                DeleteToRecycleBin = Progf.boolParse(monNoeud.InnerText);

                //demander confirmation avant d'effacer
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/General/PromptBeforeDeleting");
                PromptBeforeDel = Progf.boolParse(monNoeud.InnerText);

                

                //drag and scroll avec la souris
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/InvertX");
                InvertXAxis = Progf.boolParse(monNoeud.InnerText);

                //drag and scroll avec la souris
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Display/InvertY");
                InvertYAxis = Progf.boolParse(monNoeud.InnerText);


                //### Sauvegarde ###//


                //compression du JPG
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Saving/JPGCompression");
                JPEGCompression = int.Parse(monNoeud.InnerText);
                //Paramètres de compression par défaut du jpg lors de la sauvegarde
                JPEGCompress.GetCodecInfos(out myImageCodecInfo, out myEncoder);
                myEncoderParameters = JPEGCompress.GetCodecInfosAndParameters(100 - JPEGCompression, myEncoder);
                

                //méthode de sauvegarde du gif
                monNoeud = configFile.SelectSingleNode("IxroLinConfig/Saving/GIFType");
                GIFsavingmethod = int.Parse(monNoeud.InnerText);

                //Raffraichit le style d'affichage de l'image pour le charger
                RefreshPictureStyle();
            }
            catch
            {
                CurrentPictureStyle = PICSTYLE_SMARTFIT;
                RefreshPictureStyle();
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }

        //Appliquer le style de l'image
        private void RefreshPictureStyle()
        {
            switch (CurrentPictureStyle)
            {
                case PICSTYLE_NORMAL:
                    picPic.SizeMode = PictureBoxSizeMode.Zoom;

                    normalSizeToolStripMenuItem.Checked = true;
                    stretchToWindowToolStripMenuItem.Checked = false;
                    fitToWindowToolStripMenuItem.Checked = false;
                    alwaysStretchToolStripMenuItem.Checked = false;

                    break;

                case PICSTYLE_SMARTFIT:
                    if (CurrentPictureWidth > panel1.Width || CurrentPictureHeight > panel1.Height)
                    {
                        picPic.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        picPic.SizeMode = PictureBoxSizeMode.CenterImage;
                    }

                    normalSizeToolStripMenuItem.Checked = false;
                    stretchToWindowToolStripMenuItem.Checked = true;
                    fitToWindowToolStripMenuItem.Checked = false;
                    alwaysStretchToolStripMenuItem.Checked = false;

                    break;

                case PICSTYLE_FIT:
                    picPic.SizeMode = PictureBoxSizeMode.Zoom;

                    normalSizeToolStripMenuItem.Checked = false;
                    stretchToWindowToolStripMenuItem.Checked = false;
                    fitToWindowToolStripMenuItem.Checked = true;
                    alwaysStretchToolStripMenuItem.Checked = false;

                    break;

                case PICSTYLE_STRECH:
                    picPic.SizeMode = PictureBoxSizeMode.StretchImage;

                    normalSizeToolStripMenuItem.Checked = false;
                    stretchToWindowToolStripMenuItem.Checked = false;
                    fitToWindowToolStripMenuItem.Checked = false;
                    alwaysStretchToolStripMenuItem.Checked = true;

                    break;
            }
        }

        //Rafraichi le PictureBox en fonction du style choisi
        private void RefreshForm()
        {
            if (CurrentPicture != null)
            {
                switch (CurrentPictureStyle)
                {
                    case PICSTYLE_NORMAL:

                        //On charge les dimensions du zoom, s'il est incorrect on charge 100%
                        float zoom;
                        if (float.TryParse(toolStripTxtZoom.Text, NumberStyles.Any, null, out zoom) == true)
                        {
                            picPic.Height = (int)((CurrentPicture.Height * zoom) / 100);
                            picPic.Width = (int)((CurrentPicture.Width * zoom) / 100);
                        }
                        else
                        {
                            toolStripTxtZoom.Text = "100";
                            picPic.Height = CurrentPicture.Height;
                            picPic.Width = CurrentPicture.Width;
                        }


                        //On calcule les dimensions du hscroll et du vscroll
                        hScroll.Top = panel1.Height - 16;
                        hScroll.Width = panel1.Width - 16;

                        btnScroll.Left = panel1.Width - 16;
                        btnScroll.Top = panel1.Height - 16;

                        vScroll.Left = panel1.Width - 16;
                        vScroll.Height = panel1.Height - 16;

                        //Si l'image est compatible avec la dimension de la forme sans scrollers on les enlève
                        if (picPic.Width <= panel1.Width && picPic.Height <= panel1.Height)
                        {
                            vScroll.Visible = false;
                            hScroll.Visible = false;
                            btnScroll.Visible = false;

                            picPic.Left = (panel1.Width - picPic.Width) / 2;
                            picPic.Top = (panel1.Height - picPic.Height) / 2;
                        }
                        //Si la largeur est ok mais pas la hauteur
                        else if (picPic.Width <= panel1.Width && picPic.Height > panel1.Height)
                        {
                            picPic.Left = (panel1.Width - picPic.Width) / 2;
                            picPic.Top = 0;

                            vScroll.Visible = true;
                            btnScroll.Visible = true;
                            //Il faut ajuster si la taille de l'image est comprise entre la fenêtre maximal sans scroller et moins un scroller
                            if (picPic.Width + 16 <= panel1.Width)
                            {
                                hScroll.Visible = false;
                            }
                            else
                            {
                                hScroll.Visible = true;
                            }
                        }
                        //Si la hauteur est ok mais pas la largeur
                        else if (picPic.Width > panel1.Width && picPic.Height <= panel1.Height)
                        {
                            picPic.Left = 0;
                            picPic.Top = (panel1.Height - picPic.Height) / 2;

                            hScroll.Visible = true;
                            btnScroll.Visible = true;
                            //Il faut ajuster si la taille de l'image est comprise entre la fenêtre maximale sans scroller et moins un scroller
                            if (picPic.Height + 16 <= panel1.Height)
                            {
                                vScroll.Visible = false;
                            }
                            else
                            {
                                vScroll.Visible = true;
                            }

                        }
                        //Il faut tout afficher
                        else
                        {
                            picPic.Top = 0;
                            picPic.Left = 0;
                            hScroll.Visible = true;
                            vScroll.Visible = true;
                            btnScroll.Visible = true;
                        }

                        //On calcule les dimensions des scrollers
                        vScroll.LargeChange = panel1.Height;
                        if (hScroll.Visible == true)
                        {
                            vScroll.Maximum = picPic.Height + 16;
                        }
                        else
                        {
                            vScroll.Maximum = picPic.Height;
                        }


                        hScroll.LargeChange = panel1.Width;
                        if (vScroll.Visible == true)
                        {
                            hScroll.Maximum = picPic.Width + 16;
                        }
                        else
                        {
                            hScroll.Maximum = picPic.Width;
                        }

                        break;


                    case PICSTYLE_SMARTFIT:

                        //On désactive les scrollers
                        btnScroll.Visible = false;
                        hScroll.Visible = false;
                        vScroll.Visible = false;

                        //On place l'image en haut à gauche, car il n'y a pas besoin de positionner sous les scrollbars
                        picPic.Left = 0;
                        picPic.Top = 0;

                        //On applique la bonne taille pour le picturebox
                        picPic.Height = panel1.Height;
                        picPic.Width = panel1.Width;

                        //La propriété PictureBoxSizeMode a déjà été définie dans RefreshPictureStyle();
                        break;

                    case PICSTYLE_FIT:
                        //On désactive les scrollers
                        btnScroll.Visible = false;
                        hScroll.Visible = false;
                        vScroll.Visible = false;

                        //On place l'image en haut à gauche, car il n'y a pas besoin de positionner sous les scrollbars
                        picPic.Left = 0;
                        picPic.Top = 0;

                        //On applique la bonne taille pour le picturebox
                        picPic.Height = panel1.Height;
                        picPic.Width = panel1.Width;

                        break;

                    case PICSTYLE_STRECH:

                        //On désactive les scrollers
                        btnScroll.Visible = false;
                        hScroll.Visible = false;
                        vScroll.Visible = false;

                        //On place l'image en haut à gauche, car il n'y a pas besoin de positionner sous les scrollbars
                        picPic.Left = 0;
                        picPic.Top = 0;

                        //On applique la bonne taille pour le picturebox
                        picPic.Height = panel1.Height;
                        picPic.Width = panel1.Width;

                        //La propriété PictureBoxSizeMode a déjà été définie dans RefreshPictureStyle();
                        break;
                }
            }
        }

        //Chargement du contenu image du fichier source, position dans la liste et ajout dans l'historique
        private void LoadPictureFile(string FilePath)
        {
            if (File.Exists(FilePath))
            {
                //On ouvre le fihier si c'est un fichier image sinon on retourne et on signal que c'est pas une image
                try
                {
                    Image PreviousPicture = CurrentPicture;
                    CurrentPicture = Image.FromFile(FilePath);
                    picPic.Image = CurrentPicture;
                    //L'image précédente n'est plus affichée : on libère sa mémoire et son fichier
                    if (PreviousPicture != null)
                        PreviousPicture.Dispose();
                }
                catch
                {
                    MessageBox.Show(FilePath + "\nseems corrupted or is not an image file");
                    return;
                }



                IsThereAFileLoaded = true;
                CurrentPictureFile = new FileInfo(FilePath);
                CurrentPictureHeight = CurrentPicture.Height;
                CurrentPictureWidth = CurrentPicture.Width;

                //Réinitialisation des scrollbars pour le système de scrolling
                hScroll.Value = 0;
                vScroll.Value = 0;

                //Réinitialisation de la position du win32 control picturebox juste au cas où il resterait une valeur différente
                picPic.Location = new System.Drawing.Point(0, 0);

                //Applique les modifications apportées au style d'affichage de l'image (normal, stretch, ...)
                RefreshPictureStyle();
                //On rafraichit la page en fonction du nouveau contenu
                RefreshForm();



                //On charge la liste des fichiers du répertoire
                if (Path.GetDirectoryName(FilePath) != CurrentPicturePath)
                {
                    FilesList = Directory.GetFiles(Path.GetDirectoryName(FilePath));

                    List<string> FilesToLoad = new List<string>();

                    for (int i = 0; i < FilesList.Length; i++)
                    {
                        if (IsPictureFile(FilesList[i]))
                        {
                            FilesToLoad.Add(FilesList[i]);
                        }
                    }

                    FilesList = FilesToLoad.ToArray();
                    CurrentPictureItemN = 0;
                }



                //## On modifie le texte du titre et des champs d'adresse pour correspondre à l'url entrée et on sauvegarde les infos du fichier dans CurrentPictureFile ##//


                //On sauve le chemin de l'image dans CurrentPictureFullPath
                CurrentPictureFullPath = FilePath;
                //On sauve le chemin du dossier contenant l'image dans CurrentPicturePath
                CurrentPicturePath = Path.GetDirectoryName(FilePath);
                //On sauve le nom de l'image dans CurrentPictureName
                CurrentPictureName = Path.GetFileName(FilePath);

                //Répertorie la position du fichier actuel dans la liste
                for (int i = 0; i < FilesList.Length; i++)
                {
                    if (FilesList[i] == CurrentPictureFullPath)
                    {
                        CurrentPictureItemN = i;
                    }
                }

                //Ajoute l'article à l'historique des chemins d'image
                AddFileHistoryItem(FilePath);

                //On modifie le titre
                this.Text = Path.GetFileName(FilePath) + " - IxroLin";
                //On entre l'URL dans la barre d'adresse
                toolStripComboBoxPicURL.Text = FilePath;
                //On rentre la taille de l'image dans l'infobar
                toolStripStatusLblPicSize.Text = CurrentPicture.Width + "x" + CurrentPicture.Height;
                //On rentre la date de création du fichier dan l'infobar
                toolStripStatusLlbFileInfos.Text = "Created : " + File.GetCreationTime(FilePath);
                //On rentre la position du fichier dans la liste
                toolStripStatusLblItemNumber.Text = "[" + (CurrentPictureItemN + 1) + "/" + FilesList.Length + "]";




                //Réinitialise la liste de zoom
                toolStripTxtZoom.Items.Clear();
                if (CurrentPicture.Width > 1500 || CurrentPicture.Height > 1500)
                {
                    toolStripTxtZoom.Items.Add("25");
                    toolStripTxtZoom.Items.Add("50");
                    toolStripTxtZoom.Items.Add("75");
                    toolStripTxtZoom.Items.Add("100");
                    toolStripTxtZoom.Items.Add("150");
                    toolStripTxtZoom.Items.Add("200");
                    toolStripTxtZoom.Items.Add("300");
                    toolStripTxtZoom.Items.Add("400");
                    toolStripTxtZoom.Items.Add("500");
                }
                else
                {
                    toolStripTxtZoom.Items.Add("25");
                    toolStripTxtZoom.Items.Add("50");
                    toolStripTxtZoom.Items.Add("75");
                    toolStripTxtZoom.Items.Add("100");
                    toolStripTxtZoom.Items.Add("150");
                    toolStripTxtZoom.Items.Add("200");
                    toolStripTxtZoom.Items.Add("300");
                    toolStripTxtZoom.Items.Add("400");
                    toolStripTxtZoom.Items.Add("500");
                    toolStripTxtZoom.Items.Add("600");
                    toolStripTxtZoom.Items.Add("700");
                    toolStripTxtZoom.Items.Add("800");
                    toolStripTxtZoom.Items.Add("900");
                    toolStripTxtZoom.Items.Add("1000");
                }
            }
            else
            {
                LoadPictureFromNetwork(FilePath);
            }
        }

        //Ajout d'une image à l'historique, supprimme les articles répétés et limite l'historique à 10 articles
        private void AddFileHistoryItem(string FileURL)
        {
            //Vérifie si le nouvel article ne se trouve plus déjà dans l'historique, et retire l'ancien article
            for (int i = 0; i < toolStripComboBoxPicURL.Items.Count; i++)
            {
                if (toolStripComboBoxPicURL.Items[i].ToString() == FileURL)
                {
                    toolStripComboBoxPicURL.Items.RemoveAt(i);
                    break;
                }
            }

            //On place à la première position l'image actuelle
            toolStripComboBoxPicURL.Items.Insert(0, FileURL);

            //On limite l'historique à 10 articles, on supprime le plus ancien s'il y a plus de 10 articles
            while (toolStripComboBoxPicURL.Items.Count > 10)
            {
                toolStripComboBoxPicURL.Items.RemoveAt(10);
            }
        }

        //Chargement d'une image depuis le web
        private void LoadPictureFromNetwork(string FileURL)
        {
            _NomFichier = Path.GetFileName(FileURL);
            try
            {
                PB_download.Visible = true;

                //On ajoute le préfixe s'il n'est pas entré
                if (FileURL.Substring(0, 7) != "http://")
                {
                    FileURL = "http://" + FileURL;
                }


                Uri adrImage = new Uri(FileURL);
                AddFileHistoryItem(FileURL);

                _ClientWeb = new WebClient();
                _ClientWeb.DownloadFileCompleted += new AsyncCompletedEventHandler
                    (this.ProgressBarCompleted);
                _ClientWeb.DownloadProgressChanged += new DownloadProgressChangedEventHandler
                    (this.ProgressBar);
                _ClientWeb.DownloadFileAsync(adrImage, Application.StartupPath + "\\download\\" + _NomFichier);

            }
            catch
            {
                MessageBox.Show("The URL you entered is incorrect or the used protocol is unknown");
            }
        }

        //Vérifie si une nouvelle version est disponible
        private void CheckForNewVersion()
        {
            try
            {
                Uri adrFile = new Uri("http://updates.example/version.xml");
                _ClientWeb = new WebClient();
                _ClientWeb.DownloadFileCompleted += new AsyncCompletedEventHandler
                    (_ClientWeb_DownloadVersionFileCompleted);
                _ClientWeb.DownloadFileAsync(adrFile, Application.StartupPath + "\\version.xml");
            }
            catch
            {

            }

        }

        //Téléchargement du fichier de version
        private void _ClientWeb_DownloadVersionFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\version.xml"))
                {
                    System.IO.FileInfo FichierTemp = new System.IO.FileInfo(Application.StartupPath + "\\version.xml");

                    if (FichierTemp.Length > 0)
                    {
                        XmlDocument versionFile = new System.Xml.XmlDocument();
                        versionFile.XmlResolver = null;
                        versionFile.Load(Application.StartupPath + "\\version.xml");
                        XmlNode monNoeud = versionFile.SelectSingleNode("IxroLinVersion/Current");
                        if (monNoeud.InnerText != AppVersion)
                        {
                            string message = "Your version of IxroLin is " + AppVersion + "\nThe current version is " + monNoeud.InnerText + "\n\nChangelog:";
                            monNoeud = versionFile.SelectSingleNode("IxroLinVersion/ChangeLog");
                            string[] changelog = monNoeud.InnerText.Split('|');
                            foreach (string change in changelog)
                            {
                                message = message + "\n" + change;
                            }
                            message = message + "\n\nDo you want to download it now ?\nNote: You can disable this message in the proporties form";
                            if (MessageBox.Show(message, "New version available !", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                monNoeud = versionFile.SelectSingleNode("IxroLinVersion/Link");
                                Uri lien;
                                if (Uri.TryCreate(monNoeud.InnerText, UriKind.Absolute, out lien)
                                    && (lien.Scheme == Uri.UriSchemeHttp || lien.Scheme == Uri.UriSchemeHttps))
                                {
                                    Process.Start(monNoeud.InnerText);
                                }
                            }
                        }
                    }
                    FichierTemp = null;
                    File.Delete(Application.StartupPath + "\\version.xml");
                    _ClientWeb = null;
                }
            }
            catch
            {

            }
        }

        //Annulation du téléchargement en fermant le webclient
        private void CancelDownload()
        {
            if (_ClientWeb != null)
            {
                _ClientWeb.CancelAsync();
                _ClientWeb.DownloadProgressChanged -= new DownloadProgressChangedEventHandler
                    (ProgressBar);
                _ClientWeb = null;
            }
        }

        //Barre d'état lors du téléchargement
        private void ProgressBar(object sender,
            DownloadProgressChangedEventArgs e)
        {
            toolStripStatusLblMain.Text = "Downloading (" + e.ProgressPercentage + "%)";
            PB_download.Value = e.ProgressPercentage;
        }

        //Actions lorsque le téléchargement se termine
        private void ProgressBarCompleted(object sender,
            AsyncCompletedEventArgs e)
        {
            //Si le téléchargement a été annulé on supprime le fichier et on arrête là
            if (e.Cancelled == true)
            {
                _ClientWeb = null;
                File.Delete(Application.StartupPath + "\\download\\" + _NomFichier);
                toolStripStatusLblMain.Text = "Ready";
                PB_download.Visible = false;
                PB_download.Value = 0;
                return;
            }

            System.IO.FileInfo FichierTemp = new System.IO.FileInfo(Application.StartupPath + "\\download\\" + _NomFichier);
            toolStripStatusLblMain.Text = "Ready";
            PB_download.Visible = false;
            PB_download.Value = 0;

            //On supprime le fichier s'il est mal téléchargé ou que le fichier demandé n'existe pas
            if (FichierTemp.Length == 0)
            {
                MessageBox.Show("404 Error : unable to find the target URL");
                FichierTemp = null;
                File.Delete(Application.StartupPath + "\\download\\" + _NomFichier);
                return;
            }

            //On charge l'image téléchargée dans le picturebox en la traitant par le codec GDI+
            try
            {
                CurrentPicture = Image.FromFile(Path.Combine(Application.StartupPath, "download", _NomFichier));
                picPic.Image = CurrentPicture;
                IsThereAFileLoaded = true;
                CurrentPictureFile = FichierTemp;

                this.Text = _NomFichier + " - IxroLin";
                CurrentPictureFullPath = "\\" + _NomFichier;
                CurrentPictureName = _NomFichier;
                CurrentPicturePath = "\\";
                CurrentPictureHeight = CurrentPicture.Height;
                CurrentPictureWidth = CurrentPicture.Width;
                toolStripStatusLblPicSize.Text = CurrentPicture.Width + "x" + CurrentPicture.Height;
                toolStripStatusLlbFileInfos.Text = "";
                toolStripStatusLblItemNumber.Text = "";

                RefreshForm();
                RefreshPictureStyle();
            }
            catch
            {
                MessageBox.Show("The downloaded file is not a recognized picture file or the download is erroneous");
                FichierTemp = null;
                File.Delete(Application.StartupPath + "\\download\\" + _NomFichier);
            }
        }

        //Appelée quand on redimensionne la fenêtre
        private void frmMain_Resize(object sender, EventArgs e)
        {
            RefreshForm();
            RefreshPictureStyle();
        }

        //Appelée au chargement du programme
        private void Form1_Load(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "All files (*.*)|*.*" +
                @"|Windows OS/2 Bitmap (*.bmp)|*.bmp" +
                @"|Windows OS/2 DIB (*.dib)|*.dib" +
                @"|Enhanced Windows Metafile (*.emf)|*.emf" +
                @"|Exchangeable Image File Format (*.exif)|*.exif" +
                @"|CompuServe Graphics Interchange (*.gif)|*.gif" +
                @"|Windows Icon (*.ico)|*.ico" +
                @"|JPEG File Interchange Format (*.jfif)|*.jfif" +
                @"|Joint Photographic Experts Group (*.jpg,*.jpeg,*.jpe)|*.jpg;*.jpe;*.jpeg" +
                @"|Portable Network Graphics (*.png)|*.png" +
                @"|Tagged Image File Format (*.tif,*.tiff)|*.tif;*.tiff" +
                "|Windows Metafile (*.wmf)|*.wmf";
            saveFileDialog1.Filter = @"All files (*.*)|*.*" +
                @"|Windows OS/2 Bitmap (*.bmp)|*.bmp" +
                @"|Windows OS/2 DIB (*.dib)|*.dib" +
                @"|Enhanced Windows Metafile (*.emf)|*.emf" +
                @"|Exchangeable Image File Format (*.exif)|*.exif" +
                @"|CompuServe Graphics Interchange (*.gif)|*.gif" +
                @"|JPEG File Interchange Format (*.jfif)|*.jfif" +
                @"|Joint Photographic Experts Group (*.jpg,*.jpeg,*.jpe)|*.jpg;*.jpe;*.jpeg" +
                @"|Portable Network Graphics (*.png)|*.png" +
                @"|Tagged Image File Format (*.tif,*.tiff)|*.tif;*.tiff" +
                "|Windows Metafile (*.wmf)|*.wmf";

            LoadConfiguration();
            if (argument != "")
            {
                LoadPictureFile(argument);
            }
        }

        //Appelée en appuyant sur ctrl+O
        private void openFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadPictureFile(openFileDialog1.FileName);
            }

        }

        private void picPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Si c'est un clic du milieu on lance le mode fullscreen
            if (e.Button == MouseButtons.Middle)
            {
                ToggleFullScreen();
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            LoadNextPic();
        }

        //Met en zoom normal
        public void normalSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPictureStyle = PICSTYLE_NORMAL;
            toolStripTxtZoom.Text = "100";
            RefreshForm();
            RefreshPictureStyle();
        }

        //Met en smart fit
        public void stretchToWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CurrentPictureStyle = PICSTYLE_SMARTFIT;
            RefreshPictureStyle();
            RefreshForm();
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        //Ouvrir un fichier
        private void btnOpenPic_Click(object sender, EventArgs e)
        {
            openFileToolStripMenuItem_Click(sender, e);
        }

        //Supprimer l'image actuelle
        private void toolStripBtnDelPic_Click(object sender, EventArgs e)
        {
            if (File.Exists(CurrentPictureFullPath))
            {
                //Si l'option est configuré pour envoyer à la corbeille on appelle Recycle.cs
                if (DeleteToRecycleBin)
                {
                    try
                    {
                        string strAFichier = CurrentPictureFullPath;

                        //On vérifie s'il faut demander une vérification
                        if (PromptBeforeDel)
                        {
                            if (MessageBox.Show("Are you sure you want to delete " + CurrentPictureName + "\nLocated in " + CurrentPicturePath + "?", "Are you sure ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                CloseFile();
                                IO.RecycleBinMoveResult rbResult = IO.RecycleBin.MoveFileToRB(strAFichier);
                                if (!rbResult.Success)
                                {
                                    MessageBox.Show("Error while moving file to recycle bin :\n" + rbResult.W32Exception.Message);
                                }
                            }
                        }
                        else
                        {
                            CloseFile();
                            IO.RecycleBinMoveResult rbResult = IO.RecycleBin.MoveFileToRB(strAFichier);
                            if (!rbResult.Success)
                            {
                                MessageBox.Show("Error while moving file to recycle bin :\n" + rbResult.W32Exception.Message);
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                //Sinon on efface le fichier du disque
                else
                {
                    if (PromptBeforeDel)
                    {
                        if (MessageBox.Show("Deleted files cannot be recovered.\nAre you sure you want to delete " + CurrentPictureName + "\nLocated in " + CurrentPicturePath + "?", "Are you sure ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string strFichier = CurrentPictureFullPath;
                            CloseFile();
                            File.Delete(strFichier);
                        }
                    }
                    else
                    {
                        string strFichier = CurrentPictureFullPath;
                        CloseFile();
                        File.Delete(strFichier);
                    }
                }



            }
        }

        //Ferme le fichier chargé dans Drawing.Image CurrentPicture
        private void CloseFile()
        {
            IsThereAFileLoaded = false;
            CurrentPicture.Dispose();
            CurrentPicture = null;
            CurrentPictureFile = null;
            CurrentPictureItemN = 0;
            CurrentPictureHeight = 0;
            CurrentPictureWidth = 0;
            CurrentPictureFullPath = "";
            CurrentPictureName = "";
            CurrentPicturePath = "";
            FilesList = null;
            picPic.Image = null;
            picPic.Refresh();
            this.Text = "IxroLin";
            toolStripTxtZoom.Items.Clear();
            toolStripStatusLblPicSize.Text = "";
            toolStripStatusLlbFileInfos.Text = "";
            toolStripStatusLblItemNumber.Text = "";
            vScroll.Visible = false;
            hScroll.Visible = false;
            btnScroll.Visible = false;
            toolStripComboBoxPicURL.Text = "";
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        //Met en ajuster à la fenêtre
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CurrentPictureStyle = PICSTYLE_FIT;
            RefreshPictureStyle();
            RefreshForm();
        }

        //Appelée lorsqu'on appui sur la touche rentrée dans la fenêtre d'entrée du zoom
        private void toolStripTxtZoom_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    ReturnKeyDown = sender != null;

                    try
                    {
                        //On charge les dimensions du zoom, s'il est incorrect on charge 100%
                        int zoom = int.Parse(toolStripTxtZoom.Text);
                        if (zoom < 0)
                        {
                            toolStripTxtZoom.Text = "0";
                        }
                        else if (CurrentPicture.Width > 1500 || CurrentPicture.Height > 1500)
                        {
                            if (zoom > 500) { toolStripTxtZoom.Text = "500"; }
                        }
                        else
                        {
                            if (zoom > 1000) { toolStripTxtZoom.Text = "1000"; }
                        }


                        CurrentPictureStyle = PICSTYLE_NORMAL;
                        RefreshPictureStyle();
                        RefreshForm();
                    }
                    catch { }
                    break;
                case Keys.Add: zoomInToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Subtract: zoomOutToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Separator: break;
            }
        }

        //Ne permet que les entiers
        private void toolStripTxtZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            //Sous Mono, quand le texte commence un article de la liste, la touche rentrée n'arrive qu'à KeyPress
            if (e.KeyChar == '\r' && !ReturnKeyDown)
            {
                toolStripTxtZoom_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            ReturnKeyDown = false;
        }

        //Appelée quand on tourne la molette de la souris
        private void frmMain_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                LoadNextPic();
            }
            else
            {
                LoadPreviousPic();
            }
        }

        //Passe à l'image suivante de la liste, si c'est la dernière image on revient à la première
        public void LoadNextPic()
        {
            if (FilesList != null && FilesList.Length > 0)
            {
                if (CurrentPictureItemN == FilesList.Length - 1)
                {
                    CurrentPictureItemN = 0;
                    LoadPictureFile(FilesList[0]);
                }
                else
                {
                    CurrentPictureItemN = CurrentPictureItemN + 1;
                    LoadPictureFile(FilesList[CurrentPictureItemN]);
                }
            }
        }

        //Passe à l'image précédente de la liste, si c'est la première on charge la dernière
        public void LoadPreviousPic()
        {
            if (FilesList != null && FilesList.Length > 0)
            {
                if (CurrentPictureItemN == 0)
                {
                    CurrentPictureItemN = FilesList.Length - 1;
                    LoadPictureFile(FilesList[FilesList.Length - 1]);
                }
                else
                {
                    CurrentPictureItemN = CurrentPictureItemN - 1;
                    LoadPictureFile(FilesList[CurrentPictureItemN]);
                }
            }
        }

        private void picPic_DoubleClick(object sender, EventArgs e)
        {
            ToggleFullScreen();
        }

        public void ToggleFullScreen()
        {
            if (FullScreen == false)
            {
                FullScreenOldState = WindowState;
                FullScreenOldPictureStyle = CurrentPictureStyle;

                if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }

                menuStrip1.Visible = false;
                toolStrip1.Visible = false;
                statusStrip1.Visible = false;
                this.TopMost = true;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
                CurrentPictureStyle = PICSTYLE_SMARTFIT;
                RefreshPictureStyle();
                RefreshForm();
            }
            else
            {
                if (statusbarToolStripMenuItem.Checked) { statusStrip1.Visible = true; }
                menuStrip1.Visible = true;
                if (toolbarToolStripMenuItem.Checked) { toolStrip1.Visible = true; }
                this.TopMost = false;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
                CurrentPictureStyle = FullScreenOldPictureStyle;
                this.WindowState = FullScreenOldState;
                RefreshPictureStyle();
                RefreshForm();
            }
            FullScreen = !FullScreen;
        }


        //Vérifie si Num est un nombre
        public bool IsNumeric(string Num)
        {
            try
            {
                int.Parse(Num);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void toolStripTxtZoom_Click(object sender, EventArgs e)
        {

        }

        //Affiche la fenêtre À propos
        public void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutBox frmAbout = new frmAboutBox();
            frmAbout.ShowDialog(this);
        }

        //Déplace l'image vers la gauche
        private void picPic_MoveLeft(int DeltaX)
        {
            if ((hScroll.Value - (DeltaX)) >= 0)
            {
                hScroll.Value = hScroll.Value - (DeltaX);
            }
            else
            {
                hScroll.Value = 0;
            }
        }

        //Déplace l'image vers la droite
        private void picPic_MoveRight(int DeltaX)
        {
            if ((hScroll.Value + (DeltaX)) > (hScroll.Maximum - hScroll.LargeChange))
            {
                hScroll.Value = 1 + hScroll.Maximum - hScroll.LargeChange;
            }
            else
            {
                hScroll.Value = hScroll.Value + DeltaX;
            }
        }

        //Déplace l'image vers le haut
        private void picPic_MoveHigher(int DeltaY)
        {
            if ((vScroll.Value - (DeltaY)) >= 0)
            {
                vScroll.Value = vScroll.Value - DeltaY;
            }
            else
            {
                vScroll.Value = 0;
            }
        }

        //Déplace l'image vers le bas
        private void picPic_MoveLower(int DeltaY)
        {

            if ((vScroll.Value + (DeltaY)) > (vScroll.Maximum - vScroll.LargeChange))
            {
                vScroll.Value = 1 + vScroll.Maximum - vScroll.LargeChange;
            }
            else
            {
                vScroll.Value = vScroll.Value + DeltaY;
            }
        }

        private void picPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;

                int deltaX;
                int deltaY;
                if (hScroll.Visible == true)
                {
                    deltaX = Math.Abs(MouseX - Cursor.Position.X);
                    if (InvertXAxis)
                    {
                        if (Cursor.Position.X <= MouseX)
                        {
                            picPic_MoveRight(deltaX);
                        }
                        else
                        {
                            picPic_MoveLeft(deltaX);
                        }
                    }
                    else
                    {
                        if (Cursor.Position.X <= MouseX)
                        {
                            picPic_MoveLeft(deltaX);
                        }
                        else
                        {
                            picPic_MoveRight(deltaX);
                        }
                    }

                    hScroll_Scroll(null, null);
                    MouseX = Cursor.Position.X;
                }

                if (vScroll.Visible == true)
                {
                    deltaY = Math.Abs(MouseY - Cursor.Position.Y);
                    if (InvertYAxis)
                    {
                        if (Cursor.Position.Y <= MouseY)
                        {
                            picPic_MoveLower(deltaY);
                        }
                        else
                        {
                            picPic_MoveHigher(deltaY);
                        }
                    }
                    else
                    {
                        if (Cursor.Position.Y <= MouseY)
                        {
                            picPic_MoveHigher(deltaY);
                        }
                        else
                        {
                            picPic_MoveLower(deltaY);
                        }
                    }

                    vScroll_Scroll(null, null);
                    MouseY = Cursor.Position.Y;
                }
            }

            if (e.Button == MouseButtons.None)
            {
                MouseX = Cursor.Position.X;
                MouseY = Cursor.Position.Y;
            }
        }

        private void picPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }

        }

        private void frmMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {



        }

        private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Next: LoadNextPic();
                    break;
                case Keys.Prior: LoadPreviousPic();
                    break;
                case Keys.P: propertiesToolStripMenuItem_Click(null, null);
                    break;
                case Keys.I: imageInformationToolStripMenuItem_Click(null, null);
                    break;
                case Keys.A: aboutToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Add: zoomInToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Subtract: zoomOutToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Space: PlaySlideshow(false);
                    break;
                case Keys.Separator: break;
            }
        }

        private void previousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadPreviousPic();
        }

        private void nextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadNextPic();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.RemoveMessageFilter(echap_mf);
            if (ClearHistoryUponExit) { ClearHistory(); }
            SaveFileHistory();
            SaveWindowStyle();
        }

        public void fitToWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPictureStyle = PICSTYLE_FIT;
            RefreshPictureStyle();
            RefreshForm();
        }

        public void alwaysStretchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPictureStyle = PICSTYLE_STRECH;
            RefreshPictureStyle();
            RefreshForm();
        }

        private void toolStripComboBoxPicURL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ReturnKeyDown = sender != null;
                LoadPictureFile(toolStripComboBoxPicURL.Text);
            }
        }

        //Comme toolStripTxtZoom_KeyPress : la touche rentrée que KeyDown n'a pas reçue
        private void toolStripComboBoxPicURL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && !ReturnKeyDown)
            {
                toolStripComboBoxPicURL_KeyDown(null, new KeyEventArgs(Keys.Return));
            }
            ReturnKeyDown = false;
        }

        private void toolStripComboBoxPicURL_DropDownClosed(object sender, EventArgs e)
        {
            DropDownClosed = true;
            //Sous Mono le texte de l'article choisi arrive avant la fermeture de la liste
            if (toolStripComboBoxPicURL.SelectedItem != null && toolStripComboBoxPicURL.Text == toolStripComboBoxPicURL.SelectedItem.ToString())
            {
                toolStripComboBoxPicURL_TextChanged(sender, e);
            }
        }

        private void toolStripComboBoxPicURL_TextChanged(object sender, EventArgs e)
        {
            if (DropDownClosed)
            {
                DropDownClosed = false;
                LoadPictureFile(toolStripComboBoxPicURL.Text);
            }
        }

        private void toolStripTxtZoom_DropDownClosed(object sender, EventArgs e)
        {
            DropDownZoomClosed = true;
            //Comme pour le chemin de l'image, le texte de l'article choisi arrive avant la fermeture sous Mono
            if (toolStripTxtZoom.SelectedItem != null && toolStripTxtZoom.Text == toolStripTxtZoom.SelectedItem.ToString())
            {
                toolStripTxtZoom_TextChanged(sender, e);
            }
        }

        private void toolStripTxtZoom_TextChanged(object sender, EventArgs e)
        {
            if (DropDownZoomClosed)
            {
                DropDownZoomClosed = false;
                toolStripTxtZoom_KeyDown(null, new KeyEventArgs(Keys.Enter));
            }
        }

        //Vérifie si le fichier est une image en fonction de son extension
        private bool IsPictureFile(string FilePath)
        {
            string FileExt = ExtractFileExtension(FilePath);
            if (FileExt == ".bmp" || FileExt == ".dib" || FileExt == ".emf" || FileExt == ".gif" || FileExt == ".ico" || FileExt == ".jfif" || FileExt == ".jpg" || FileExt == ".jpe" || FileExt == ".jpeg" || FileExt == ".png" || FileExt == ".tif" || FileExt == ".tiff" || FileExt == ".wmf")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private string FileExtension(string FilePath)
        {
            return FilePath.Substring(FilePath.Length - 3, 3).ToLower();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            SaveCurrentPictureAs();
        }

        //Emplace l'image actuelle par un autre fichier sur le disque
        private void SaveCurrentPictureAs()
        {
            if (CurrentPictureFullPath != "")
            {
                saveFileDialog1.FileName = ExtractFileName(CurrentPictureFullPath);

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        switch (ExtractFileExtension(saveFileDialog1.FileName))
                        {
                            case ".bmp":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;

                            case ".dib":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;

                            case ".emf":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Emf);
                                break;

                            case ".exif":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Exif);
                                break;

                            case ".gif":
                                if (GIFsavingmethod == 0)
                                {
                                    ImageQuantization.OctreeQuantizer quantizer = new ImageQuantization.OctreeQuantizer(255, 8);
                                    using (Bitmap quantized = quantizer.Quantize(CurrentPicture))
                                    {
                                        quantized.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                    }
                                }
                                else
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                }
                                break;

                            case ".jfif":
                                if (myImageCodecInfo != null && myEncoderParameters != null)
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                }
                                else
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                                break;

                            case ".jpe":
                                if (myImageCodecInfo != null && myEncoderParameters != null)
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                }
                                else
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                                break;

                            case ".jpg":
                                if (myImageCodecInfo != null && myEncoderParameters != null)
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                }
                                else
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                                break;

                            case ".jpeg":
                                if (myImageCodecInfo != null && myEncoderParameters != null)
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                }
                                else
                                {
                                    CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                }
                                break;

                            case ".png":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                                break;

                            case ".tif":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                                break;

                            case ".tiff":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                                break;

                            case ".wmf":
                                CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                                break;

                            default:
                                switch (saveFileDialog1.FilterIndex - 1)
                                {
                                    case 1: saveFileDialog1.FileName = saveFileDialog1.FileName + ".bmp";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                        break;

                                    case 2: saveFileDialog1.FileName = saveFileDialog1.FileName + ".dib";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                        break;

                                    case 3: saveFileDialog1.FileName = saveFileDialog1.FileName + ".emf";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Emf);
                                        break;

                                    case 4: saveFileDialog1.FileName = saveFileDialog1.FileName + ".exif";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Exif);
                                        break;

                                    case 5: saveFileDialog1.FileName = saveFileDialog1.FileName + ".gif";
                                        if (GIFsavingmethod == 0)
                                        {
                                            ImageQuantization.OctreeQuantizer quantizer = new ImageQuantization.OctreeQuantizer(255, 8);
                                            using (Bitmap quantized = quantizer.Quantize(CurrentPicture))
                                            {
                                                quantized.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                            }
                                        }
                                        else
                                        {
                                            CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                        }
                                        break;

                                    case 6: saveFileDialog1.FileName = saveFileDialog1.FileName + ".jfif";
                                        if (myImageCodecInfo != null && myEncoderParameters != null)
                                        {
                                            CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                        }
                                        else
                                        {
                                            CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        }
                                        break;

                                    case 7: saveFileDialog1.FileName = saveFileDialog1.FileName + ".jpg";
                                        if (myImageCodecInfo != null && myEncoderParameters != null)
                                        {
                                            CurrentPicture.Save(saveFileDialog1.FileName, myImageCodecInfo, myEncoderParameters);
                                        }
                                        else
                                        {
                                            CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        }
                                        break;

                                    case 8: saveFileDialog1.FileName = saveFileDialog1.FileName + ".png";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                                        break;

                                    case 9: saveFileDialog1.FileName = saveFileDialog1.FileName + ".tif";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                                        break;

                                    case 10: saveFileDialog1.FileName = saveFileDialog1.FileName + ".wmf";
                                        CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                                        break;

                                    default: CurrentPicture.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                        break;
                                }
                                break;
                        }

                        LoadPictureFile(saveFileDialog1.FileName);
                    }
                    catch
                    {
                        MessageBox.Show("The source and target path must be different.\nCopy failed.");
                    }
                }
            }
        }

        //Met en wallpaper l'image spécifiée dans FichierTemp, WallpaperStyle défini le style d'affichage dans les options d'arrière plan
        private void SetWallpaper(string FichierTemp, int WallpaperStyle)
        {
            //On sauve le chemin d'accès au fond d'écran
            string TargetFile = Path.Combine(Application.StartupPath, "wallpaper.bmp");

            System.IO.FileInfo FileFond = new System.IO.FileInfo(TargetFile);
            if (FileFond.Exists)
            {
                System.IO.File.SetAttributes(
                    TargetFile, System.IO.FileAttributes.Normal);
            }

            if (FileExtension(FichierTemp) == "bmp")
            {
                System.IO.File.Copy(FichierTemp, TargetFile, true);
            }
            else
            {
                CurrentPicture.Save(TargetFile,
                System.Drawing.Imaging.ImageFormat.Bmp);
            }

            //On modifie le registre pour mettre l'option en centré, mosaïque ou ajuster
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                "Control Panel\\Desktop\\", true);

            switch (WallpaperStyle)
            {
                case WALLPAPER_CENTERED:
                    regkey.SetValue("WallpaperStyle", "0", Microsoft.Win32.RegistryValueKind.String);
                    regkey.SetValue("TileWallpaper", "0", Microsoft.Win32.RegistryValueKind.String);
                    break;

                case WALLPAPER_STRETCHED:
                    regkey.SetValue("WallpaperStyle", "2", Microsoft.Win32.RegistryValueKind.String);
                    regkey.SetValue("TileWallpaper", "0", Microsoft.Win32.RegistryValueKind.String);
                    break;

                case WALLPAPER_TILED:
                    regkey.SetValue("WallpaperStyle", "0", Microsoft.Win32.RegistryValueKind.String);
                    regkey.SetValue("TileWallpaper", "1", Microsoft.Win32.RegistryValueKind.String);
                    break;

                default:
                    MessageBox.Show("Unexpected error in SetWallpaper()");
                    return;
            }
            regkey.Close();

            //Modifie le wallpaper en lui passant le chemin du fichier et applique les nouvelles options
            WinAPI.SystemParametersInfo(20, 0, TargetFile, 2);
        }

        private void centeredToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(CurrentPictureFullPath))
            {
                SetWallpaper(CurrentPictureFullPath, WALLPAPER_CENTERED);
            }


        }

        private void tiledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(CurrentPictureFullPath))
            {
                SetWallpaper(CurrentPictureFullPath, WALLPAPER_TILED);
            }
        }

        private void stretchedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(CurrentPictureFullPath))
            {
                SetWallpaper(CurrentPictureFullPath, WALLPAPER_STRETCHED);
            }
        }

        //Sauvegarde l'historique des images dans configuration.xml
        private void SaveFileHistory()
        {
            try
            {
                XmlDocument documentXML = new System.Xml.XmlDocument();
                documentXML.Load(Application.StartupPath + "\\configuration.xml");
                XmlNode monNoeud;

                //On sauvegarde l'historique
                for (int i = 0; i < toolStripComboBoxPicURL.Items.Count; i++)
                {
                    monNoeud = documentXML.SelectSingleNode("IxroLinConfig/History/URL" + (i + 1));
                    monNoeud.InnerText = toolStripComboBoxPicURL.Items[i].ToString();
                }
                //On efface les anciennes données de l'historique jusqu'à la 10ème URL pour les articles blancs
                for (int i = toolStripComboBoxPicURL.Items.Count; i < 10; i++)
                {
                    monNoeud = documentXML.SelectSingleNode("IxroLinConfig/History/URL" + (i + 1));
                    monNoeud.InnerText = "";
                }

                documentXML.Save(Application.StartupPath + "\\configuration.xml");
            }
            catch
            {
            }
        }

        private void SaveWindowStyle()
        {
            try
            { 
                XmlDocument documentXML = new System.Xml.XmlDocument();
                documentXML.Load(Application.StartupPath + "\\configuration.xml");
                XmlNode monNoeud;



                //Etat de la fenêtre
                monNoeud = documentXML.SelectSingleNode("IxroLinConfig/Display/WindowState");
                monNoeud.InnerText = this.WindowState.ToString();
                if (this.WindowState != FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Normal;
                }


                //Taille de la fenêtre
                monNoeud = documentXML.SelectSingleNode("IxroLinConfig/Display/WindowWidth");
                monNoeud.InnerText = this.Width.ToString();

                monNoeud = documentXML.SelectSingleNode("IxroLinConfig/Display/WindowHeight");
                monNoeud.InnerText = this.Height.ToString();

                //Position de la fenêtre
                monNoeud = documentXML.SelectSingleNode("IxroLinConfig/Display/WindowLeft");
                monNoeud.InnerText = this.Left.ToString();

                monNoeud = documentXML.SelectSingleNode("IxroLinConfig/Display/WindowTop");
                monNoeud.InnerText = this.Top.ToString();

                documentXML.Save(Application.StartupPath + "\\configuration.xml");
            }
            catch
            {
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }

        public void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProperties frmProp = new frmProperties(this);
            frmProp.ShowDialog(this);
        }

        private void imageInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileHistory();
            SaveWindowStyle();
            Application.Exit();
        }

        //Extrait l'extension d'un nom de fichier, en minuscules
        private string ExtractFileExtension(string Filename)
        {
            char[] Filearray = Filename.ToCharArray();
            int i = Filename.Length - 1;
            for (; Filearray[i] != '.' && i > 0; i--) ;
            return Filename.Substring(i, Filename.Length - i).ToLower();
        }

        //Extrait le nom d'un fichier à partir de son chemin d'accès
        private string ExtractFileName(string Filepath)
        {
            char[] Filearray = Filepath.ToCharArray();
            int i = Filepath.Length - 1;
            for (; Filearray[i] != '.' && i > 0; i--) ;
            int j = Filepath.Length - 1;
            for (; Filearray[j] != Path.DirectorySeparatorChar && j > 0; j--) ;

            if (j < i)
            {
                return Filepath.Substring(j + 1, i - j - 1);
            }
            else
            {
                return Filepath;
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveCurrentPictureAs();
        }

        private void toolStripBtnCopy_Click(object sender, EventArgs e)
        {
            if (CurrentPicture != null)
            {
                System.Windows.Forms.Clipboard.SetImage(CurrentPicture);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentPictureFullPath != "")
            {
                CloseFile();
            }
        }

        public void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentPictureFullPath != "" && IsNumeric(toolStripTxtZoom.Text))
            {
                //On charge les dimensions du zoom, s'il est incorrect on charge 100%
                int zoom = int.Parse(toolStripTxtZoom.Text) + 10;
                if (CurrentPicture.Width > 1500 || CurrentPicture.Height > 1500)
                {
                    if (zoom > 500) { zoom = 500; }
                }
                else
                {
                    if (zoom > 1000) { zoom = 1000; }
                }


                toolStripTxtZoom.Text = zoom.ToString();

                CurrentPictureStyle = PICSTYLE_NORMAL;
                RefreshPictureStyle();
                RefreshForm();
            }
        }

        public void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentPictureFullPath != "" && IsNumeric(toolStripTxtZoom.Text))
            {
                //On charge les dimensions du zoom, s'il est incorrect on charge 100%
                int zoom = int.Parse(toolStripTxtZoom.Text) - 10;

                if (zoom < 0)
                {
                    zoom = 0;
                }

                toolStripTxtZoom.Text = zoom.ToString();

                CurrentPictureStyle = PICSTYLE_NORMAL;
                RefreshPictureStyle();
                RefreshForm();
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Clipboard.ContainsImage())
            {
                CurrentPicture = Clipboard.GetImage();
                picPic.Image = CurrentPicture;

                this.Text = "untitled - IxroLin";
                CurrentPictureFullPath = "untitled";
                CurrentPictureName = "untitled";
                CurrentPicturePath = "";
                CurrentPictureHeight = CurrentPicture.Height;
                CurrentPictureWidth = CurrentPicture.Width;
                toolStripStatusLblPicSize.Text = CurrentPicture.Width + "x" + CurrentPicture.Height;
                toolStripStatusLlbFileInfos.Text = "";
                toolStripStatusLblItemNumber.Text = "";

                RefreshForm();
                RefreshPictureStyle();
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentPicture != null)
            {
                Clipboard.SetImage(CurrentPicture);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnPaste_Click(null, null);
        }

        private void ixroLinHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "helpfile.chm"));
            }
            catch
            {
                MessageBox.Show("unable to find help file");
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            LoadPreviousPic();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            LoadNextPic();
        }

        private void fullscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void BtnSlideshow_Click(object sender, EventArgs e)
        {
            PlaySlideshow(false);
        }

        public void PlaySlideshow(bool EnableFullscreen)
        {
            if (EnableFullscreen && !FullScreen)
            {
                ToggleFullScreen();
            }

            if (FilesList != null)
            {
                if (timer1.Enabled)
                {
                    timer1.Enabled = false;
                    BtnSlideshow.Image = picPlayToolStripMenuItem.Image;
                    startSlideshowToolStripMenuItem.Image = picPlayToolStripMenuItem.Image;
                    BtnSlideshow.ToolTipText = "Play Slideshow";
                    startSlideshowToolStripMenuItem.Text = "Play Slideshow";
                }
                else
                {
                    timer1.Enabled = true;
                    BtnSlideshow.Image = picPauseToolStripMenuItem.Image;
                    startSlideshowToolStripMenuItem.Image = picPauseToolStripMenuItem.Image;
                    BtnSlideshow.ToolTipText = "Pause Slideshow";
                    startSlideshowToolStripMenuItem.Text = "Pause Slideshow";
                }
            }
        }

        private void startSlideshowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlaySlideshow(false);
        }

        private void jPEGSmartCompressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsThereAFileLoaded)
            {
                frmSmartCompress SmartCompress = new frmSmartCompress(this);
                SmartCompress.ShowDialog(this);
            }
        }

        private void hScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            picPic.Left = -hScroll.Value;
        }

        private void vScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            picPic.Top = -vScroll.Value;
        }

        private void btnScroll_Click(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                int oldWidth = this.Width;
                int oldHeight = this.Height;

                //On applique la largeur, en comprenant la largeur actuelle moins la taille du panel pour enlever les scrollers
                this.Width = CurrentPicture.Width;
                this.Width = this.Width + (this.Width - panel1.Width);

                this.Height = CurrentPicture.Height;
                this.Height = this.Height + (this.Height - panel1.Height);

                if (this.Width > Screen.PrimaryScreen.Bounds.Width || this.Height > Screen.PrimaryScreen.Bounds.Height)
                {
                    this.Width = oldWidth;
                    this.Height = oldHeight;
                    this.WindowState = FormWindowState.Maximized;
                }

                RefreshForm();
            }
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
            this.Focus();
        }

        private void picPic_MouseEnter(object sender, EventArgs e)
        {
            toolStrip1.Focus();
            this.Focus();
        }

        private void clearHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearHistory();
        }

        private void ClearHistory()
        {
            toolStripComboBoxPicURL.Items.Clear();
        }

        private void toolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStrip1.Visible = !toolStrip1.Visible;
            toolbarToolStripMenuItem.Checked = toolStrip1.Visible;
            RefreshForm();
        }

        private void statusbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip1.Visible = !statusStrip1.Visible;
            statusbarToolStripMenuItem.Checked = statusStrip1.Visible;
            RefreshForm();
        }

        private void toolStripComboBoxPicURL_Click(object sender, EventArgs e)
        {

        }

        private void browseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            picPic.SizeMode = PictureBoxSizeMode.AutoSize;
            picPic.Image = picPic.Image.GetThumbnailImage(100, 100, null, new IntPtr());
            picPic.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        private void imagejpgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBatchConversionOptions OptionConvert = new frmBatchConversionOptions(".jpg");
            if (OptionConvert.ShowDialog() == DialogResult.OK)
            {
                //Paramètres de compression par défaut du jpg lors de la sauvegarde
                JPEGCompress.GetCodecInfos(out myImageCodecInfo, out myEncoder);
                myEncoderParameters = JPEGCompress.GetCodecInfosAndParameters(100 - frmBatchConversionOptions.JPEGCompression, myEncoder);
            }
        }

        private void imagegifToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmBatchConversionOptions OptionConvert = new frmBatchConversionOptions(".gif");
            if (OptionConvert.ShowDialog() == DialogResult.OK)
            {
                //méthode de sauvegarde du gif
                GIFsavingmethod = frmBatchConversionOptions.GIFsavingmethod;
            }
        }

        public void batchConversionToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmBatchConversion Batch = new frmBatchConversion();
            Batch.ShowDialog(this);
        }
    }
}
