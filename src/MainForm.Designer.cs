using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing.Design;
using TelbeLia;

namespace TelbeLia.TemplateMaker
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu( this.components );
            this.mnuFile = new TelbeLia.Controls.MenuItemEx();
            this.fileNewCtl = new TelbeLia.Controls.MenuItemEx();
            this.newPackageMnu = new TelbeLia.Controls.MenuItemEx();
            this.newFrameMnu = new TelbeLia.Controls.MenuItemEx();
            this.newSpecialMnu = new TelbeLia.Controls.MenuItemEx();
            this.newCompositeItem = new TelbeLia.Controls.MenuItemEx();
            this.fileOpenMnu = new TelbeLia.Controls.MenuItemEx();
            this.fileOpenPackageMnu = new TelbeLia.Controls.MenuItemEx();
            this.fileOpenFrameMnu = new TelbeLia.Controls.MenuItemEx();
            this.fileOpenSpecialMnu = new TelbeLia.Controls.MenuItemEx();
            this.mnuOpenBaseComposite = new TelbeLia.Controls.MenuItemEx();
            this.templatePropMnu = new TelbeLia.Controls.MenuItemEx();
            this.fileSaveMnu = new TelbeLia.Controls.MenuItemEx();
            this.fileSaveAsMnu = new TelbeLia.Controls.MenuItemEx();
            this.menuItemSep3 = new TelbeLia.Controls.MenuItemEx();
            this.fileCreateSamplesMnu = new TelbeLia.Controls.MenuItemEx();
            this.menuItem5 = new TelbeLia.Controls.MenuItemEx();
            this.fileExitMnu = new TelbeLia.Controls.MenuItemEx();
            this.mnuItEdit = new TelbeLia.Controls.MenuItemEx();
            this.selectAllMnu = new TelbeLia.Controls.MenuItemEx();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuSwitchOrientation = new System.Windows.Forms.MenuItem();
            this.menuItemRotate = new TelbeLia.Controls.MenuItemEx();
            this.mnuItRotate0 = new System.Windows.Forms.MenuItem();
            this.mnuItRotate90 = new System.Windows.Forms.MenuItem();
            this.mnuItRotate180 = new System.Windows.Forms.MenuItem();
            this.mnuItRotate270 = new System.Windows.Forms.MenuItem();
            this.menuItem56 = new System.Windows.Forms.MenuItem();
            this.mnuItRotateMore = new System.Windows.Forms.MenuItem();
            this.mnuItRotateLess = new System.Windows.Forms.MenuItem();
            this.menuItem59 = new System.Windows.Forms.MenuItem();
            this.mnuItRotateOther = new System.Windows.Forms.MenuItem();
            this.menuItemAlign = new TelbeLia.Controls.MenuItemEx();
            this.menuItemAlignLeft = new TelbeLia.Controls.MenuItemEx();
            this.menuItemAlignCenter = new TelbeLia.Controls.MenuItemEx();
            this.menuItemAlignRight = new TelbeLia.Controls.MenuItemEx();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItemAlignTop = new TelbeLia.Controls.MenuItemEx();
            this.menuItemMiddle = new TelbeLia.Controls.MenuItemEx();
            this.menuItemAlignBottom = new TelbeLia.Controls.MenuItemEx();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItemAlignToGrid = new System.Windows.Forms.MenuItem();
            this.menuItemSpace = new TelbeLia.Controls.MenuItemEx();
            this.menuItemHConcatenate = new TelbeLia.Controls.MenuItemEx();
            this.menuItem23 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem29 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem24 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem25 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem26 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem27 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem30 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem28 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem39 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemVConcatenate = new TelbeLia.Controls.MenuItemEx();
            this.menuItem31 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem37 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem32 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem33 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem34 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem35 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem38 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem36 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemCenter = new TelbeLia.Controls.MenuItemEx();
            this.menuItemHCenter = new TelbeLia.Controls.MenuItemEx();
            this.mnuItemHCenterInSpread = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemVCenter = new TelbeLia.Controls.MenuItemEx();
            this.menuItemMakeSize = new System.Windows.Forms.MenuItem();
            this.mnuMakeSameWidth = new System.Windows.Forms.MenuItem();
            this.mnuMakeSameHeight = new System.Windows.Forms.MenuItem();
            this.mnuMakeSameSize = new System.Windows.Forms.MenuItem();
            this.mnuItmOrder = new System.Windows.Forms.MenuItem();
            this.mnuItmSendToBack = new System.Windows.Forms.MenuItem();
            this.mnuItmBringToFront = new System.Windows.Forms.MenuItem();
            this.mnuItmMoveBackward = new System.Windows.Forms.MenuItem();
            this.mnuItmMoveForward = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.mnuProperties = new System.Windows.Forms.MenuItem();
            this.mnuElementOpaque = new System.Windows.Forms.MenuItem();
            this.mnuElementLock = new System.Windows.Forms.MenuItem();
            this.mnuElLockUnlock = new System.Windows.Forms.MenuItem();
            this.mnuElLockFixedSize = new System.Windows.Forms.MenuItem();
            this.mnuElLockReadOnly = new System.Windows.Forms.MenuItem();
            this.mnuItEdSep1 = new TelbeLia.Controls.MenuItemEx();
            this.mnuItemBackgroundLock = new System.Windows.Forms.MenuItem();
            this.mnuItEdSep2 = new System.Windows.Forms.MenuItem();
            this.menuItemEditorOptions = new TelbeLia.Controls.MenuItemEx();
            this.mnuTools = new System.Windows.Forms.MenuItem();
            this.mnuOpaque = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new TelbeLia.Controls.MenuItemEx();
            this.AboutMnu = new TelbeLia.Controls.MenuItemEx();
            this.listPictures = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.backPreviewPicture = new System.Windows.Forms.PictureBox();
            this.grpCntl = new System.Windows.Forms.GroupBox();
            this.btnText = new System.Windows.Forms.Button();
            this.chkOneLarge = new System.Windows.Forms.CheckBox();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.delBtn = new System.Windows.Forms.Button();
            this.selBtn = new System.Windows.Forms.Button();
            this.addBtn = new System.Windows.Forms.Button();
            this.addTxtBtn = new System.Windows.Forms.Button();
            this.addBgBtn = new System.Windows.Forms.Button();
            this.grpFill = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.fillRightBtn = new System.Windows.Forms.Button();
            this.fillLeftBtn = new System.Windows.Forms.Button();
            this.fillTopBtn = new System.Windows.Forms.Button();
            this.fillBottomBtn = new System.Windows.Forms.Button();
            this.PreviewPicture = new System.Windows.Forms.PictureBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem68 = new System.Windows.Forms.MenuItem();
            this.menuItem69 = new System.Windows.Forms.MenuItem();
            this.menuItem70 = new System.Windows.Forms.MenuItem();
            this.menuItem71 = new System.Windows.Forms.MenuItem();
            this.menuItem72 = new System.Windows.Forms.MenuItem();
            this.menuItem73 = new System.Windows.Forms.MenuItem();
            this.menuItem74 = new System.Windows.Forms.MenuItem();
            this.menuItem75 = new System.Windows.Forms.MenuItem();
            this.menuItem76 = new System.Windows.Forms.MenuItem();
            this.menuItem77 = new System.Windows.Forms.MenuItem();
            this.menuItem78 = new System.Windows.Forms.MenuItem();
            this.menuItem79 = new System.Windows.Forms.MenuItem();
            this.menuItem80 = new System.Windows.Forms.MenuItem();
            this.menuItem81 = new System.Windows.Forms.MenuItem();
            this.menuItem82 = new System.Windows.Forms.MenuItem();
            this.menuItem83 = new System.Windows.Forms.MenuItem();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.OpenBgDlg = new System.Windows.Forms.OpenFileDialog();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.grpPaper = new System.Windows.Forms.GroupBox();
            this.outputSetsCtl = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.shrinkCtl = new System.Windows.Forms.NumericUpDown();
            this.snapGridCtl = new System.Windows.Forms.CheckBox();
            this.paperHCtl = new System.Windows.Forms.NumericUpDown();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.paperWCtl = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.gridHCtl = new System.Windows.Forms.NumericUpDown();
            this.gridWCtl = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.autoTrimCtl = new System.Windows.Forms.ComboBox();
            this.bgColorCtl = new System.Windows.Forms.Label();
            this.bgColorCtl2 = new System.Windows.Forms.Button();
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.cmbFrameMethod = new System.Windows.Forms.ComboBox();
            this.lblFrameMethod = new System.Windows.Forms.Label();
            this.grpMaskBuild = new System.Windows.Forms.GroupBox();
            this.radBuildMask = new System.Windows.Forms.RadioButton();
            this.radExternalMask = new System.Windows.Forms.RadioButton();
            this.grpFading = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.imageToFrameCtl = new System.Windows.Forms.HScrollBar();
            this.frameToImageCtl = new System.Windows.Forms.HScrollBar();
            this.label7 = new System.Windows.Forms.Label();
            this.makeFrameBtn = new System.Windows.Forms.Button();
            this.btnFrameFile = new System.Windows.Forms.Button();
            this.btnFrameSampleFile = new System.Windows.Forms.Button();
            this.btnMask = new System.Windows.Forms.Button();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.radBgColor = new System.Windows.Forms.RadioButton();
            this.radBgPicture = new System.Windows.Forms.RadioButton();
            this.radBackFrame = new System.Windows.Forms.RadioButton();
            this.bgFileCtl = new System.Windows.Forms.Button();
            this.radBackBackground = new System.Windows.Forms.RadioButton();
            this.grpBackground = new System.Windows.Forms.GroupBox();
            this.grpMaskExtern = new System.Windows.Forms.GroupBox();
            this.btnBrowseMaskFile = new System.Windows.Forms.Button();
            this.txtExternalMask = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuTemplate = new System.Windows.Forms.ContextMenu();
            this.menuItemPackage = new TelbeLia.Controls.MenuItemEx();
            this.menuItemFrame = new TelbeLia.Controls.MenuItemEx();
            this.menuItemSpecial = new TelbeLia.Controls.MenuItemEx();
            this.grpBackType = new System.Windows.Forms.GroupBox();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.contextMenuClipart = new System.Windows.Forms.ContextMenu();
            this.miBitmap = new System.Windows.Forms.MenuItem();
            this.miStamp = new System.Windows.Forms.MenuItem();
            this.menuItemEx2 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx3 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx4 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx5 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx6 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx7 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx8 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx9 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem65 = new System.Windows.Forms.MenuItem();
            this.menuItem66 = new System.Windows.Forms.MenuItem();
            this.menuItemEx10 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx11 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx12 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx13 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx14 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx15 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx16 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx17 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx18 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx19 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx20 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx21 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx22 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx23 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx24 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx25 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx26 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx27 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx28 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx29 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx30 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx31 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem67 = new System.Windows.Forms.MenuItem();
            this.menuItemEx32 = new TelbeLia.Controls.MenuItemEx();
            this.menuItemEx33 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem6 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem44 = new TelbeLia.Controls.MenuItemEx();
            this.menuItem45 = new TelbeLia.Controls.MenuItemEx();
            ((System.ComponentModel.ISupportInitialize)(this.backPreviewPicture)).BeginInit();
            this.grpCntl.SuspendLayout();
            this.grpFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
            this.grpPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shrinkCtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperHCtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperWCtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHCtl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWCtl)).BeginInit();
            this.grpFrame.SuspendLayout();
            this.grpMaskBuild.SuspendLayout();
            this.grpFading.SuspendLayout();
            this.grpBackground.SuspendLayout();
            this.grpMaskExtern.SuspendLayout();
            this.grpBackType.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.mnuItEdit,
            this.mnuTools,
            this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.BackColor = System.Drawing.SystemColors.Menu;
            this.mnuFile.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.mnuFile.DrawImage = false;
            this.mnuFile.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.mnuFile.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mnuFile.Image = null;
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileNewCtl,
            this.fileOpenMnu,
            this.templatePropMnu,
            this.fileSaveMnu,
            this.fileSaveAsMnu,
            this.menuItemSep3,
            this.fileCreateSamplesMnu,
            this.menuItem5,
            this.fileExitMnu});
            this.mnuFile.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.mnuFile.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mnuFile.Text = "File";
            this.mnuFile.UseSystemFont = true;
            // 
            // fileNewCtl
            // 
            this.fileNewCtl.BackColor = System.Drawing.SystemColors.Menu;
            this.fileNewCtl.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileNewCtl.DrawImage = false;
            this.fileNewCtl.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileNewCtl.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileNewCtl.Image = null;
            this.fileNewCtl.Index = 0;
            this.fileNewCtl.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newPackageMnu,
            this.newFrameMnu,
            this.newSpecialMnu,
            this.newCompositeItem});
            this.fileNewCtl.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileNewCtl.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileNewCtl.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.fileNewCtl.Text = "New";
            this.fileNewCtl.UseSystemFont = true;
            this.fileNewCtl.Click += new System.EventHandler(this.fileNewCtl_Click);
            // 
            // newPackageMnu
            // 
            this.newPackageMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.newPackageMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.newPackageMnu.DrawImage = true;
            this.newPackageMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.newPackageMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.newPackageMnu.Image = ((System.Drawing.Image)(resources.GetObject("newPackageMnu.Image")));
            this.newPackageMnu.Index = 0;
            this.newPackageMnu.OwnerDraw = true;
            this.newPackageMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.newPackageMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.newPackageMnu.Text = "Package";
            this.newPackageMnu.UseSystemFont = true;
            this.newPackageMnu.Click += new System.EventHandler(this.newPackageMnu_Click);
            // 
            // newFrameMnu
            // 
            this.newFrameMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.newFrameMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.newFrameMnu.DrawImage = true;
            this.newFrameMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.newFrameMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.newFrameMnu.Image = ((System.Drawing.Image)(resources.GetObject("newFrameMnu.Image")));
            this.newFrameMnu.Index = 1;
            this.newFrameMnu.OwnerDraw = true;
            this.newFrameMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.newFrameMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.newFrameMnu.Text = "Frame";
            this.newFrameMnu.UseSystemFont = true;
            this.newFrameMnu.Click += new System.EventHandler(this.newFrameMnu_Click);
            // 
            // newSpecialMnu
            // 
            this.newSpecialMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.newSpecialMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.newSpecialMnu.DrawImage = true;
            this.newSpecialMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.newSpecialMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.newSpecialMnu.Image = ((System.Drawing.Image)(resources.GetObject("newSpecialMnu.Image")));
            this.newSpecialMnu.Index = 2;
            this.newSpecialMnu.OwnerDraw = true;
            this.newSpecialMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.newSpecialMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.newSpecialMnu.Text = "Special photo";
            this.newSpecialMnu.UseSystemFont = true;
            this.newSpecialMnu.Click += new System.EventHandler(this.newSpecialMnu_Click);
            // 
            // newCompositeItem
            // 
            this.newCompositeItem.BackColor = System.Drawing.SystemColors.Menu;
            this.newCompositeItem.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.newCompositeItem.DrawImage = true;
            this.newCompositeItem.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.newCompositeItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.newCompositeItem.Image = ((System.Drawing.Image)(resources.GetObject("newCompositeItem.Image")));
            this.newCompositeItem.Index = 3;
            this.newCompositeItem.OwnerDraw = true;
            this.newCompositeItem.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.newCompositeItem.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.newCompositeItem.Text = "General composite";
            this.newCompositeItem.UseSystemFont = true;
            this.newCompositeItem.Click += new System.EventHandler(this.newCompositeItem_Click);
            // 
            // fileOpenMnu
            // 
            this.fileOpenMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileOpenMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileOpenMnu.DrawImage = false;
            this.fileOpenMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileOpenMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileOpenMnu.Image = null;
            this.fileOpenMnu.Index = 1;
            this.fileOpenMnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileOpenPackageMnu,
            this.fileOpenFrameMnu,
            this.fileOpenSpecialMnu,
            this.mnuOpenBaseComposite});
            this.fileOpenMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileOpenMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileOpenMnu.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.fileOpenMnu.Text = "Open";
            this.fileOpenMnu.UseSystemFont = true;
            // 
            // fileOpenPackageMnu
            // 
            this.fileOpenPackageMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileOpenPackageMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileOpenPackageMnu.DrawImage = true;
            this.fileOpenPackageMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileOpenPackageMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileOpenPackageMnu.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenPackageMnu.Image")));
            this.fileOpenPackageMnu.Index = 0;
            this.fileOpenPackageMnu.OwnerDraw = true;
            this.fileOpenPackageMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileOpenPackageMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileOpenPackageMnu.Text = "Package...";
            this.fileOpenPackageMnu.UseSystemFont = true;
            this.fileOpenPackageMnu.Click += new System.EventHandler(this.fileOpenPackageMnu_Click);
            // 
            // fileOpenFrameMnu
            // 
            this.fileOpenFrameMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileOpenFrameMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileOpenFrameMnu.DrawImage = true;
            this.fileOpenFrameMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileOpenFrameMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileOpenFrameMnu.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenFrameMnu.Image")));
            this.fileOpenFrameMnu.Index = 1;
            this.fileOpenFrameMnu.OwnerDraw = true;
            this.fileOpenFrameMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileOpenFrameMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileOpenFrameMnu.Text = "Frame...";
            this.fileOpenFrameMnu.UseSystemFont = true;
            this.fileOpenFrameMnu.Click += new System.EventHandler(this.fileOpenFrameMnu_Click);
            // 
            // fileOpenSpecialMnu
            // 
            this.fileOpenSpecialMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileOpenSpecialMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileOpenSpecialMnu.DrawImage = true;
            this.fileOpenSpecialMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileOpenSpecialMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileOpenSpecialMnu.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenSpecialMnu.Image")));
            this.fileOpenSpecialMnu.Index = 2;
            this.fileOpenSpecialMnu.OwnerDraw = true;
            this.fileOpenSpecialMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileOpenSpecialMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileOpenSpecialMnu.Text = "Special photo...";
            this.fileOpenSpecialMnu.UseSystemFont = true;
            this.fileOpenSpecialMnu.Click += new System.EventHandler(this.fileOpenSpecialMnu_Click);
            // 
            // mnuOpenBaseComposite
            // 
            this.mnuOpenBaseComposite.BackColor = System.Drawing.SystemColors.Menu;
            this.mnuOpenBaseComposite.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.mnuOpenBaseComposite.DrawImage = true;
            this.mnuOpenBaseComposite.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.mnuOpenBaseComposite.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mnuOpenBaseComposite.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpenBaseComposite.Image")));
            this.mnuOpenBaseComposite.Index = 3;
            this.mnuOpenBaseComposite.OwnerDraw = true;
            this.mnuOpenBaseComposite.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.mnuOpenBaseComposite.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mnuOpenBaseComposite.Text = "General composite...";
            this.mnuOpenBaseComposite.UseSystemFont = true;
            this.mnuOpenBaseComposite.Click += new System.EventHandler(this.mnuOpenBaseComposite_Click);
            // 
            // templatePropMnu
            // 
            this.templatePropMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.templatePropMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.templatePropMnu.DrawImage = false;
            this.templatePropMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.templatePropMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.templatePropMnu.Image = null;
            this.templatePropMnu.Index = 2;
            this.templatePropMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.templatePropMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.templatePropMnu.Text = "Properties...";
            this.templatePropMnu.UseSystemFont = true;
            this.templatePropMnu.Click += new System.EventHandler(this.templatePropMnu_Click);
            // 
            // fileSaveMnu
            // 
            this.fileSaveMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileSaveMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileSaveMnu.DrawImage = false;
            this.fileSaveMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileSaveMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileSaveMnu.Image = null;
            this.fileSaveMnu.Index = 3;
            this.fileSaveMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileSaveMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileSaveMnu.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.fileSaveMnu.Text = "Save";
            this.fileSaveMnu.UseSystemFont = true;
            this.fileSaveMnu.Click += new System.EventHandler(this.fileSaveMnu_Click);
            // 
            // fileSaveAsMnu
            // 
            this.fileSaveAsMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileSaveAsMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileSaveAsMnu.DrawImage = false;
            this.fileSaveAsMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileSaveAsMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileSaveAsMnu.Image = null;
            this.fileSaveAsMnu.Index = 4;
            this.fileSaveAsMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileSaveAsMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileSaveAsMnu.Text = "Save as...";
            this.fileSaveAsMnu.UseSystemFont = true;
            this.fileSaveAsMnu.Click += new System.EventHandler(this.fileSaveAsMnu_Click);
            // 
            // menuItemSep3
            // 
            this.menuItemSep3.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemSep3.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemSep3.DrawImage = false;
            this.menuItemSep3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemSep3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemSep3.Image = null;
            this.menuItemSep3.Index = 5;
            this.menuItemSep3.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemSep3.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemSep3.Text = "-";
            this.menuItemSep3.UseSystemFont = true;
            // 
            // fileCreateSamplesMnu
            // 
            this.fileCreateSamplesMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileCreateSamplesMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileCreateSamplesMnu.DrawImage = false;
            this.fileCreateSamplesMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileCreateSamplesMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileCreateSamplesMnu.Image = null;
            this.fileCreateSamplesMnu.Index = 6;
            this.fileCreateSamplesMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileCreateSamplesMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileCreateSamplesMnu.Text = "Create samples";
            this.fileCreateSamplesMnu.UseSystemFont = true;
            this.fileCreateSamplesMnu.Click += new System.EventHandler(this.fileCreateSamplesMnu_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem5.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem5.DrawImage = false;
            this.menuItem5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem5.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem5.Image = null;
            this.menuItem5.Index = 7;
            this.menuItem5.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem5.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem5.Text = "-";
            this.menuItem5.UseSystemFont = true;
            // 
            // fileExitMnu
            // 
            this.fileExitMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.fileExitMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.fileExitMnu.DrawImage = false;
            this.fileExitMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.fileExitMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileExitMnu.Image = null;
            this.fileExitMnu.Index = 8;
            this.fileExitMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.fileExitMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.fileExitMnu.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.fileExitMnu.Text = "Exit";
            this.fileExitMnu.UseSystemFont = true;
            this.fileExitMnu.Click += new System.EventHandler(this.fileExitMnu_Click);
            // 
            // mnuItEdit
            // 
            this.mnuItEdit.BackColor = System.Drawing.SystemColors.Menu;
            this.mnuItEdit.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.mnuItEdit.DrawImage = false;
            this.mnuItEdit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.mnuItEdit.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mnuItEdit.Image = null;
            this.mnuItEdit.Index = 1;
            this.mnuItEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.selectAllMnu,
            this.menuItem3,
            this.mnuSwitchOrientation,
            this.menuItemRotate,
            this.menuItemAlign,
            this.menuItemSpace,
            this.menuItemCenter,
            this.menuItemMakeSize,
            this.mnuItmOrder,
            this.menuItem8,
            this.mnuProperties,
            this.mnuElementOpaque,
            this.mnuElementLock,
            this.mnuItEdSep1,
            this.mnuItemBackgroundLock,
            this.mnuItEdSep2,
            this.menuItemEditorOptions});
            this.mnuItEdit.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.mnuItEdit.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mnuItEdit.Text = "Edit";
            this.mnuItEdit.UseSystemFont = true;
            this.mnuItEdit.Popup += new System.EventHandler(this.mnuItEdit_Popup);
            // 
            // selectAllMnu
            // 
            this.selectAllMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.selectAllMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.selectAllMnu.DrawImage = false;
            this.selectAllMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.selectAllMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.selectAllMnu.Image = null;
            this.selectAllMnu.Index = 0;
            this.selectAllMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.selectAllMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.selectAllMnu.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.selectAllMnu.Text = "Select all";
            this.selectAllMnu.UseSystemFont = true;
            this.selectAllMnu.Click += new System.EventHandler(this.selectAllMnu_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.Text = "-";
            // 
            // mnuSwitchOrientation
            // 
            this.mnuSwitchOrientation.Index = 2;
            this.mnuSwitchOrientation.Text = "Switch orientation";
            this.mnuSwitchOrientation.Click += new System.EventHandler(this.mnuSwitchOrientation_Click);
            // 
            // menuItemRotate
            // 
            this.menuItemRotate.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemRotate.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemRotate.DrawImage = false;
            this.menuItemRotate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemRotate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemRotate.Image = null;
            this.menuItemRotate.Index = 3;
            this.menuItemRotate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuItRotate0,
            this.mnuItRotate90,
            this.mnuItRotate180,
            this.mnuItRotate270,
            this.menuItem56,
            this.mnuItRotateMore,
            this.mnuItRotateLess,
            this.menuItem59,
            this.mnuItRotateOther});
            this.menuItemRotate.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemRotate.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemRotate.Text = "Rotate";
            this.menuItemRotate.UseSystemFont = true;
            // 
            // mnuItRotate0
            // 
            this.mnuItRotate0.Index = 0;
            this.mnuItRotate0.Text = "Rotate 0";
            this.mnuItRotate0.Click += new System.EventHandler(this.mnuItRotate0_Click);
            // 
            // mnuItRotate90
            // 
            this.mnuItRotate90.Index = 1;
            this.mnuItRotate90.Text = "Rotate 90";
            this.mnuItRotate90.Click += new System.EventHandler(this.mnuItRotate90_Click);
            // 
            // mnuItRotate180
            // 
            this.mnuItRotate180.Index = 2;
            this.mnuItRotate180.Text = "Rotate 180";
            this.mnuItRotate180.Click += new System.EventHandler(this.mnuItRotate180_Click);
            // 
            // mnuItRotate270
            // 
            this.mnuItRotate270.Index = 3;
            this.mnuItRotate270.Text = "Rotate 270";
            this.mnuItRotate270.Click += new System.EventHandler(this.mnuItRotate270_Click);
            // 
            // menuItem56
            // 
            this.menuItem56.Index = 4;
            this.menuItem56.Text = "-";
            // 
            // mnuItRotateMore
            // 
            this.mnuItRotateMore.Index = 5;
            this.mnuItRotateMore.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.mnuItRotateMore.Text = "Rotate ++";
            this.mnuItRotateMore.Click += new System.EventHandler(this.mnuItRotateMore_Click);
            // 
            // mnuItRotateLess
            // 
            this.mnuItRotateLess.Index = 6;
            this.mnuItRotateLess.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.mnuItRotateLess.Text = "Rotate --";
            this.mnuItRotateLess.Click += new System.EventHandler(this.mnuItRotateLess_Click);
            // 
            // menuItem59
            // 
            this.menuItem59.Index = 7;
            this.menuItem59.Text = "-";
            // 
            // mnuItRotateOther
            // 
            this.mnuItRotateOther.Index = 8;
            this.mnuItRotateOther.Text = "Other...";
            this.mnuItRotateOther.Click += new System.EventHandler(this.mnuItRotateOther_Click);
            // 
            // menuItemAlign
            // 
            this.menuItemAlign.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlign.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlign.DrawImage = false;
            this.menuItemAlign.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlign.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlign.Image = null;
            this.menuItemAlign.Index = 4;
            this.menuItemAlign.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAlignLeft,
            this.menuItemAlignCenter,
            this.menuItemAlignRight,
            this.menuItem48,
            this.menuItemAlignTop,
            this.menuItemMiddle,
            this.menuItemAlignBottom,
            this.menuItem49,
            this.menuItemAlignToGrid});
            this.menuItemAlign.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlign.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlign.Text = "Align";
            this.menuItemAlign.UseSystemFont = true;
            // 
            // menuItemAlignLeft
            // 
            this.menuItemAlignLeft.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignLeft.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignLeft.DrawImage = true;
            this.menuItemAlignLeft.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlignLeft.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAlignLeft.Image")));
            this.menuItemAlignLeft.Index = 0;
            this.menuItemAlignLeft.OwnerDraw = true;
            this.menuItemAlignLeft.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlignLeft.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlignLeft.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.menuItemAlignLeft.Text = "Left";
            this.menuItemAlignLeft.UseSystemFont = true;
            this.menuItemAlignLeft.Click += new System.EventHandler(this.menuItemAlignLeft_Click);
            // 
            // menuItemAlignCenter
            // 
            this.menuItemAlignCenter.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignCenter.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignCenter.DrawImage = true;
            this.menuItemAlignCenter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlignCenter.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAlignCenter.Image")));
            this.menuItemAlignCenter.Index = 1;
            this.menuItemAlignCenter.OwnerDraw = true;
            this.menuItemAlignCenter.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlignCenter.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlignCenter.Text = "Center";
            this.menuItemAlignCenter.UseSystemFont = true;
            this.menuItemAlignCenter.Click += new System.EventHandler(this.menuItemAlignCenter_Click);
            // 
            // menuItemAlignRight
            // 
            this.menuItemAlignRight.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignRight.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignRight.DrawImage = true;
            this.menuItemAlignRight.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlignRight.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAlignRight.Image")));
            this.menuItemAlignRight.Index = 2;
            this.menuItemAlignRight.OwnerDraw = true;
            this.menuItemAlignRight.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlignRight.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlignRight.Text = "Right";
            this.menuItemAlignRight.UseSystemFont = true;
            this.menuItemAlignRight.Click += new System.EventHandler(this.menuItemAlignRight_Click);
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 3;
            this.menuItem48.Text = "-";
            // 
            // menuItemAlignTop
            // 
            this.menuItemAlignTop.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignTop.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignTop.DrawImage = true;
            this.menuItemAlignTop.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlignTop.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAlignTop.Image")));
            this.menuItemAlignTop.Index = 4;
            this.menuItemAlignTop.OwnerDraw = true;
            this.menuItemAlignTop.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlignTop.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlignTop.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.menuItemAlignTop.Text = "Top";
            this.menuItemAlignTop.UseSystemFont = true;
            this.menuItemAlignTop.Click += new System.EventHandler(this.menuItemAlignTop_Click);
            // 
            // menuItemMiddle
            // 
            this.menuItemMiddle.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemMiddle.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemMiddle.DrawImage = true;
            this.menuItemMiddle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemMiddle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemMiddle.Image = ((System.Drawing.Image)(resources.GetObject("menuItemMiddle.Image")));
            this.menuItemMiddle.Index = 5;
            this.menuItemMiddle.OwnerDraw = true;
            this.menuItemMiddle.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemMiddle.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemMiddle.Text = "Middle";
            this.menuItemMiddle.UseSystemFont = true;
            this.menuItemMiddle.Click += new System.EventHandler(this.menuItemMiddle_Click);
            // 
            // menuItemAlignBottom
            // 
            this.menuItemAlignBottom.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignBottom.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemAlignBottom.DrawImage = true;
            this.menuItemAlignBottom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemAlignBottom.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemAlignBottom.Image = ((System.Drawing.Image)(resources.GetObject("menuItemAlignBottom.Image")));
            this.menuItemAlignBottom.Index = 6;
            this.menuItemAlignBottom.OwnerDraw = true;
            this.menuItemAlignBottom.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemAlignBottom.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemAlignBottom.Text = "Bottom";
            this.menuItemAlignBottom.UseSystemFont = true;
            this.menuItemAlignBottom.Click += new System.EventHandler(this.menuItemAlignBottom_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 7;
            this.menuItem49.Text = "-";
            // 
            // menuItemAlignToGrid
            // 
            this.menuItemAlignToGrid.Index = 8;
            this.menuItemAlignToGrid.Text = "Aling to Grid";
            this.menuItemAlignToGrid.Click += new System.EventHandler(this.mnuAlignToGrid_Click);
            // 
            // menuItemSpace
            // 
            this.menuItemSpace.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemSpace.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemSpace.DrawImage = false;
            this.menuItemSpace.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemSpace.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemSpace.Image = null;
            this.menuItemSpace.Index = 5;
            this.menuItemSpace.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHConcatenate,
            this.menuItem39,
            this.menuItemVConcatenate});
            this.menuItemSpace.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemSpace.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemSpace.Text = "Space";
            this.menuItemSpace.UseSystemFont = true;
            // 
            // menuItemHConcatenate
            // 
            this.menuItemHConcatenate.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemHConcatenate.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemHConcatenate.DrawImage = true;
            this.menuItemHConcatenate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemHConcatenate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemHConcatenate.Image = null;
            this.menuItemHConcatenate.Index = 0;
            this.menuItemHConcatenate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem23,
            this.menuItem29,
            this.menuItem24,
            this.menuItem25,
            this.menuItem26,
            this.menuItem27,
            this.menuItem30,
            this.menuItem28});
            this.menuItemHConcatenate.OwnerDraw = true;
            this.menuItemHConcatenate.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemHConcatenate.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemHConcatenate.Text = "Concatenate horizontally";
            this.menuItemHConcatenate.UseSystemFont = true;
            // 
            // menuItem23
            // 
            this.menuItem23.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem23.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem23.DrawImage = true;
            this.menuItem23.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem23.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem23.Image = ((System.Drawing.Image)(resources.GetObject("menuItem23.Image")));
            this.menuItem23.Index = 0;
            this.menuItem23.OwnerDraw = true;
            this.menuItem23.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem23.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem23.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
            this.menuItem23.Text = "No space";
            this.menuItem23.UseSystemFont = true;
            this.menuItem23.Click += new System.EventHandler(this.menuItemHConcatenate0_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem29.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem29.DrawImage = false;
            this.menuItem29.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem29.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem29.Image = null;
            this.menuItem29.Index = 1;
            this.menuItem29.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem29.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem29.Text = "-";
            this.menuItem29.UseSystemFont = true;
            // 
            // menuItem24
            // 
            this.menuItem24.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem24.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem24.DrawImage = false;
            this.menuItem24.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem24.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem24.Image = null;
            this.menuItem24.Index = 2;
            this.menuItem24.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem24.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem24.Text = "10";
            this.menuItem24.UseSystemFont = true;
            this.menuItem24.Click += new System.EventHandler(this.menuItemHConcatenate10_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem25.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem25.DrawImage = false;
            this.menuItem25.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem25.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem25.Image = null;
            this.menuItem25.Index = 3;
            this.menuItem25.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem25.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem25.Text = "20";
            this.menuItem25.UseSystemFont = true;
            this.menuItem25.Click += new System.EventHandler(this.menuItemHConcatenate20_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem26.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem26.DrawImage = false;
            this.menuItem26.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem26.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem26.Image = null;
            this.menuItem26.Index = 4;
            this.menuItem26.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem26.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem26.Text = "30";
            this.menuItem26.UseSystemFont = true;
            this.menuItem26.Click += new System.EventHandler(this.menuItemHConcatenate30_Click);
            // 
            // menuItem27
            // 
            this.menuItem27.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem27.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem27.DrawImage = false;
            this.menuItem27.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem27.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem27.Image = null;
            this.menuItem27.Index = 5;
            this.menuItem27.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem27.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem27.Text = "40";
            this.menuItem27.UseSystemFont = true;
            this.menuItem27.Click += new System.EventHandler(this.menuItemHConcatenate40_Click);
            // 
            // menuItem30
            // 
            this.menuItem30.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem30.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem30.DrawImage = false;
            this.menuItem30.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem30.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem30.Image = null;
            this.menuItem30.Index = 6;
            this.menuItem30.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem30.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem30.Text = "-";
            this.menuItem30.UseSystemFont = true;
            // 
            // menuItem28
            // 
            this.menuItem28.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem28.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem28.DrawImage = false;
            this.menuItem28.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem28.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem28.Image = null;
            this.menuItem28.Index = 7;
            this.menuItem28.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem28.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem28.Text = "Other...";
            this.menuItem28.UseSystemFont = true;
            this.menuItem28.Click += new System.EventHandler(this.menuItemHConcatenateOther_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem39.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem39.DrawImage = false;
            this.menuItem39.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem39.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem39.Image = null;
            this.menuItem39.Index = 1;
            this.menuItem39.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem39.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem39.Text = "-";
            this.menuItem39.UseSystemFont = true;
            // 
            // menuItemVConcatenate
            // 
            this.menuItemVConcatenate.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemVConcatenate.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemVConcatenate.DrawImage = false;
            this.menuItemVConcatenate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemVConcatenate.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemVConcatenate.Image = null;
            this.menuItemVConcatenate.Index = 2;
            this.menuItemVConcatenate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem31,
            this.menuItem37,
            this.menuItem32,
            this.menuItem33,
            this.menuItem34,
            this.menuItem35,
            this.menuItem38,
            this.menuItem36});
            this.menuItemVConcatenate.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemVConcatenate.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemVConcatenate.Text = "Concatenate vertically";
            this.menuItemVConcatenate.UseSystemFont = true;
            this.menuItemVConcatenate.Click += new System.EventHandler(this.menuItemVConcatenate_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem31.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem31.DrawImage = true;
            this.menuItem31.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem31.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem31.Image = ((System.Drawing.Image)(resources.GetObject("menuItem31.Image")));
            this.menuItem31.Index = 0;
            this.menuItem31.OwnerDraw = true;
            this.menuItem31.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem31.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem31.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            this.menuItem31.Text = "No space";
            this.menuItem31.UseSystemFont = true;
            this.menuItem31.Click += new System.EventHandler(this.menuItemVConcatenate0_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem37.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem37.DrawImage = false;
            this.menuItem37.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem37.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem37.Image = null;
            this.menuItem37.Index = 1;
            this.menuItem37.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem37.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem37.Text = "-";
            this.menuItem37.UseSystemFont = true;
            // 
            // menuItem32
            // 
            this.menuItem32.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem32.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem32.DrawImage = false;
            this.menuItem32.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem32.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem32.Image = null;
            this.menuItem32.Index = 2;
            this.menuItem32.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem32.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem32.Text = "10";
            this.menuItem32.UseSystemFont = true;
            this.menuItem32.Click += new System.EventHandler(this.menuItemVConcatenate10_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem33.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem33.DrawImage = false;
            this.menuItem33.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem33.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem33.Image = null;
            this.menuItem33.Index = 3;
            this.menuItem33.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem33.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem33.Text = "20";
            this.menuItem33.UseSystemFont = true;
            this.menuItem33.Click += new System.EventHandler(this.menuItemVConcatenate20_Click);
            // 
            // menuItem34
            // 
            this.menuItem34.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem34.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem34.DrawImage = false;
            this.menuItem34.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem34.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem34.Image = null;
            this.menuItem34.Index = 4;
            this.menuItem34.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem34.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem34.Text = "30";
            this.menuItem34.UseSystemFont = true;
            this.menuItem34.Click += new System.EventHandler(this.menuItemVConcatenate30_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem35.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem35.DrawImage = false;
            this.menuItem35.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem35.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem35.Image = null;
            this.menuItem35.Index = 5;
            this.menuItem35.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem35.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem35.Text = "40";
            this.menuItem35.UseSystemFont = true;
            this.menuItem35.Click += new System.EventHandler(this.menuItemVConcatenate40_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem38.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem38.DrawImage = false;
            this.menuItem38.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem38.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem38.Image = null;
            this.menuItem38.Index = 6;
            this.menuItem38.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem38.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem38.Text = "-";
            this.menuItem38.UseSystemFont = true;
            // 
            // menuItem36
            // 
            this.menuItem36.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem36.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem36.DrawImage = false;
            this.menuItem36.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem36.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem36.Image = null;
            this.menuItem36.Index = 7;
            this.menuItem36.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem36.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem36.Text = "Other...";
            this.menuItem36.UseSystemFont = true;
            this.menuItem36.Click += new System.EventHandler(this.menuItemVConcatenateOther_Click);
            // 
            // menuItemCenter
            // 
            this.menuItemCenter.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemCenter.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemCenter.DrawImage = false;
            this.menuItemCenter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemCenter.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemCenter.Image = null;
            this.menuItemCenter.Index = 6;
            this.menuItemCenter.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHCenter,
            this.mnuItemHCenterInSpread,
            this.menuItem40,
            this.menuItemVCenter});
            this.menuItemCenter.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemCenter.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemCenter.Text = "Center in page";
            this.menuItemCenter.UseSystemFont = true;
            // 
            // menuItemHCenter
            // 
            this.menuItemHCenter.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemHCenter.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemHCenter.DrawImage = true;
            this.menuItemHCenter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemHCenter.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemHCenter.Image = ((System.Drawing.Image)(resources.GetObject("menuItemHCenter.Image")));
            this.menuItemHCenter.Index = 0;
            this.menuItemHCenter.OwnerDraw = true;
            this.menuItemHCenter.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemHCenter.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemHCenter.Text = "Horizontally";
            this.menuItemHCenter.UseSystemFont = true;
            this.menuItemHCenter.Click += new System.EventHandler(this.menuItemHCenter_Click);
            // 
            // mnuItemHCenterInSpread
            // 
            this.mnuItemHCenterInSpread.Index = 1;
            this.mnuItemHCenterInSpread.Text = "InSpread";
            this.mnuItemHCenterInSpread.Click += new System.EventHandler(this.mnuItemContHCenterInSpread_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem40.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem40.DrawImage = false;
            this.menuItem40.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem40.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem40.Image = null;
            this.menuItem40.Index = 2;
            this.menuItem40.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem40.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem40.Text = "-";
            this.menuItem40.UseSystemFont = true;
            // 
            // menuItemVCenter
            // 
            this.menuItemVCenter.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemVCenter.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemVCenter.DrawImage = true;
            this.menuItemVCenter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemVCenter.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemVCenter.Image = ((System.Drawing.Image)(resources.GetObject("menuItemVCenter.Image")));
            this.menuItemVCenter.Index = 3;
            this.menuItemVCenter.OwnerDraw = true;
            this.menuItemVCenter.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemVCenter.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemVCenter.Text = "Vertically";
            this.menuItemVCenter.UseSystemFont = true;
            this.menuItemVCenter.Click += new System.EventHandler(this.menuItemVCenter_Click);
            // 
            // menuItemMakeSize
            // 
            this.menuItemMakeSize.Index = 7;
            this.menuItemMakeSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMakeSameWidth,
            this.mnuMakeSameHeight,
            this.mnuMakeSameSize});
            this.menuItemMakeSize.Text = "Make same size";
            // 
            // mnuMakeSameWidth
            // 
            this.mnuMakeSameWidth.Index = 0;
            this.mnuMakeSameWidth.Text = "Width";
            this.mnuMakeSameWidth.Click += new System.EventHandler(this.mnuMakeSameWidth_Click);
            // 
            // mnuMakeSameHeight
            // 
            this.mnuMakeSameHeight.Index = 1;
            this.mnuMakeSameHeight.Text = "Height";
            this.mnuMakeSameHeight.Click += new System.EventHandler(this.mnuMakeSameHeight_Click);
            // 
            // mnuMakeSameSize
            // 
            this.mnuMakeSameSize.Index = 2;
            this.mnuMakeSameSize.Text = "Both";
            this.mnuMakeSameSize.Click += new System.EventHandler(this.mnuMakeSameSize_Click);
            // 
            // mnuItmOrder
            // 
            this.mnuItmOrder.Index = 8;
            this.mnuItmOrder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuItmSendToBack,
            this.mnuItmBringToFront,
            this.mnuItmMoveBackward,
            this.mnuItmMoveForward});
            this.mnuItmOrder.Text = "Order";
            // 
            // mnuItmSendToBack
            // 
            this.mnuItmSendToBack.Index = 0;
            this.mnuItmSendToBack.Text = "Send to Back";
            this.mnuItmSendToBack.Click += new System.EventHandler(this.mnuItmContSendToBack_Click);
            // 
            // mnuItmBringToFront
            // 
            this.mnuItmBringToFront.Index = 1;
            this.mnuItmBringToFront.Text = "Bring to Front";
            this.mnuItmBringToFront.Click += new System.EventHandler(this.mnuItmContBringToFront_Click);
            // 
            // mnuItmMoveBackward
            // 
            this.mnuItmMoveBackward.Index = 2;
            this.mnuItmMoveBackward.Text = "Move Backward";
            this.mnuItmMoveBackward.Click += new System.EventHandler(this.mnuItmContMoveBackward_Click);
            // 
            // mnuItmMoveForward
            // 
            this.mnuItmMoveForward.Index = 3;
            this.mnuItmMoveForward.Text = "Move Forward";
            this.mnuItmMoveForward.Click += new System.EventHandler(this.mnuItmContMoveForward_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 9;
            this.menuItem8.Text = "-";
            // 
            // mnuProperties
            // 
            this.mnuProperties.Index = 10;
            this.mnuProperties.Text = "Element properties...";
            this.mnuProperties.Click += new System.EventHandler(this.mnuProperties_Click);
            // 
            // mnuElementOpaque
            // 
            this.mnuElementOpaque.Index = 11;
            this.mnuElementOpaque.Text = "Element opaque...";
            this.mnuElementOpaque.Click += new System.EventHandler(this.mnuElementOpaque_Click);
            // 
            // mnuElementLock
            // 
            this.mnuElementLock.Index = 12;
            this.mnuElementLock.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuElLockUnlock,
            this.mnuElLockFixedSize,
            this.mnuElLockReadOnly});
            this.mnuElementLock.Text = "Element lock";
            // 
            // mnuElLockUnlock
            // 
            this.mnuElLockUnlock.Index = 0;
            this.mnuElLockUnlock.Text = "Unlocked element";
            this.mnuElLockUnlock.Click += new System.EventHandler(this.mnuElLockUnlock_Click);
            // 
            // mnuElLockFixedSize
            // 
            this.mnuElLockFixedSize.Index = 1;
            this.mnuElLockFixedSize.Text = "Fixed size element";
            this.mnuElLockFixedSize.Click += new System.EventHandler(this.mnuElLockFixedSize_Click);
            // 
            // mnuElLockReadOnly
            // 
            this.mnuElLockReadOnly.Index = 2;
            this.mnuElLockReadOnly.Text = "Read only element";
            this.mnuElLockReadOnly.Click += new System.EventHandler(this.mnuElLockReadOnly_Click);
            // 
            // mnuItEdSep1
            // 
            this.mnuItEdSep1.BackColor = System.Drawing.SystemColors.Menu;
            this.mnuItEdSep1.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.mnuItEdSep1.DrawImage = false;
            this.mnuItEdSep1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.mnuItEdSep1.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mnuItEdSep1.Image = null;
            this.mnuItEdSep1.Index = 13;
            this.mnuItEdSep1.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.mnuItEdSep1.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mnuItEdSep1.Text = "-";
            this.mnuItEdSep1.UseSystemFont = true;
            // 
            // mnuItemBackgroundLock
            // 
            this.mnuItemBackgroundLock.Index = 14;
            this.mnuItemBackgroundLock.Text = "Background lock";
            // 
            // mnuItEdSep2
            // 
            this.mnuItEdSep2.Index = 15;
            this.mnuItEdSep2.Text = "-";
            // 
            // menuItemEditorOptions
            // 
            this.menuItemEditorOptions.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEditorOptions.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEditorOptions.DrawImage = false;
            this.menuItemEditorOptions.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEditorOptions.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEditorOptions.Image = null;
            this.menuItemEditorOptions.Index = 16;
            this.menuItemEditorOptions.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEditorOptions.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEditorOptions.Text = "Default sample picture ...";
            this.menuItemEditorOptions.UseSystemFont = true;
            this.menuItemEditorOptions.Click += new System.EventHandler(this.menuItemEditorOptions_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.Index = 2;
            this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuOpaque});
            this.mnuTools.Text = "Tools";
            this.mnuTools.Popup += new System.EventHandler(this.mnuTools_Popup);
            // 
            // mnuOpaque
            // 
            this.mnuOpaque.Index = 0;
            this.mnuOpaque.Text = "Opaque...";
            this.mnuOpaque.Click += new System.EventHandler(this.mnuOpaque_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.BackColor = System.Drawing.SystemColors.Menu;
            this.mnuHelp.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.mnuHelp.DrawImage = false;
            this.mnuHelp.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.mnuHelp.ForeColor = System.Drawing.SystemColors.MenuText;
            this.mnuHelp.Image = null;
            this.mnuHelp.Index = 3;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.AboutMnu});
            this.mnuHelp.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.mnuHelp.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.mnuHelp.Text = "Help";
            this.mnuHelp.UseSystemFont = true;
            // 
            // AboutMnu
            // 
            this.AboutMnu.BackColor = System.Drawing.SystemColors.Menu;
            this.AboutMnu.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.AboutMnu.DrawImage = false;
            this.AboutMnu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AboutMnu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.AboutMnu.Image = null;
            this.AboutMnu.Index = 0;
            this.AboutMnu.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.AboutMnu.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.AboutMnu.Text = "About...";
            this.AboutMnu.UseSystemFont = true;
            this.AboutMnu.Click += new System.EventHandler(this.AboutMnu_Click);
            // 
            // listPictures
            // 
            this.listPictures.AutoArrange = false;
            this.listPictures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listPictures.FullRowSelect = true;
            this.listPictures.GridLines = true;
            this.listPictures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listPictures.HideSelection = false;
            this.listPictures.Location = new System.Drawing.Point(4, 599);
            this.listPictures.Name = "listPictures";
            this.listPictures.Size = new System.Drawing.Size(248, 143);
            this.listPictures.TabIndex = 8;
            this.listPictures.UseCompatibleStateImageBehavior = false;
            this.listPictures.View = System.Windows.Forms.View.Details;
            this.listPictures.Leave += new System.EventHandler(this.listPictures_Leave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Type";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Details";
            this.columnHeader2.Width = 180;
            // 
            // backPreviewPicture
            // 
            this.backPreviewPicture.BackColor = System.Drawing.SystemColors.ControlDark;
            this.backPreviewPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backPreviewPicture.Location = new System.Drawing.Point(256, -7);
            this.backPreviewPicture.Name = "backPreviewPicture";
            this.backPreviewPicture.Size = new System.Drawing.Size(488, 531);
            this.backPreviewPicture.TabIndex = 8;
            this.backPreviewPicture.TabStop = false;
            this.backPreviewPicture.MouseEnter += new System.EventHandler(this.backPreviewPicture_MouseEnter);
            // 
            // grpCntl
            // 
            this.grpCntl.Controls.Add(this.btnText);
            this.grpCntl.Controls.Add(this.chkOneLarge);
            this.grpCntl.Controls.Add(this.btnTemplate);
            this.grpCntl.Controls.Add(this.delBtn);
            this.grpCntl.Controls.Add(this.selBtn);
            this.grpCntl.Controls.Add(this.addBtn);
            this.grpCntl.Controls.Add(this.addTxtBtn);
            this.grpCntl.Controls.Add(this.addBgBtn);
            this.grpCntl.Location = new System.Drawing.Point(4, 457);
            this.grpCntl.Name = "grpCntl";
            this.grpCntl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpCntl.Size = new System.Drawing.Size(166, 136);
            this.grpCntl.TabIndex = 6;
            this.grpCntl.TabStop = false;
            // 
            // btnText
            // 
            this.btnText.Image = ((System.Drawing.Image)(resources.GetObject("btnText.Image")));
            this.btnText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnText.Location = new System.Drawing.Point(83, 43);
            this.btnText.Name = "btnText";
            this.btnText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnText.Size = new System.Drawing.Size(79, 24);
            this.btnText.TabIndex = 2;
            this.btnText.Text = "Text";
            this.btnText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkOneLarge
            // 
            this.chkOneLarge.Location = new System.Drawing.Point(85, 103);
            this.chkOneLarge.Name = "chkOneLarge";
            this.chkOneLarge.Size = new System.Drawing.Size(79, 24);
            this.chkOneLarge.TabIndex = 8;
            this.chkOneLarge.Text = "One large";
            this.chkOneLarge.CheckedChanged += new System.EventHandler(this.chkOneLarge_CheckedChanged);
            // 
            // btnTemplate
            // 
            this.btnTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnTemplate.Image")));
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemplate.Location = new System.Drawing.Point(3, 103);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnTemplate.Size = new System.Drawing.Size(78, 24);
            this.btnTemplate.TabIndex = 5;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // delBtn
            // 
            this.delBtn.Image = ((System.Drawing.Image)(resources.GetObject("delBtn.Image")));
            this.delBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delBtn.Location = new System.Drawing.Point(83, 14);
            this.delBtn.Name = "delBtn";
            this.delBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.delBtn.Size = new System.Drawing.Size(79, 24);
            this.delBtn.TabIndex = 4;
            this.delBtn.Text = "Delete";
            this.delBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selBtn
            // 
            this.selBtn.Image = ((System.Drawing.Image)(resources.GetObject("selBtn.Image")));
            this.selBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.selBtn.Location = new System.Drawing.Point(2, 14);
            this.selBtn.Name = "selBtn";
            this.selBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selBtn.Size = new System.Drawing.Size(79, 24);
            this.selBtn.TabIndex = 0;
            this.selBtn.Text = "Select";
            this.selBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addBtn
            // 
            this.addBtn.Image = ((System.Drawing.Image)(resources.GetObject("addBtn.Image")));
            this.addBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addBtn.Location = new System.Drawing.Point(2, 43);
            this.addBtn.Name = "addBtn";
            this.addBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addBtn.Size = new System.Drawing.Size(79, 24);
            this.addBtn.TabIndex = 1;
            this.addBtn.Text = "Picture";
            this.addBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addTxtBtn
            // 
            this.addTxtBtn.Image = ((System.Drawing.Image)(resources.GetObject("addTxtBtn.Image")));
            this.addTxtBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addTxtBtn.Location = new System.Drawing.Point(83, 73);
            this.addTxtBtn.Name = "addTxtBtn";
            this.addTxtBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addTxtBtn.Size = new System.Drawing.Size(79, 24);
            this.addTxtBtn.TabIndex = 3;
            this.addTxtBtn.Text = "Barcode";
            this.addTxtBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addBgBtn
            // 
            this.addBgBtn.Image = ((System.Drawing.Image)(resources.GetObject("addBgBtn.Image")));
            this.addBgBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addBgBtn.Location = new System.Drawing.Point(2, 73);
            this.addBgBtn.Name = "addBgBtn";
            this.addBgBtn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addBgBtn.Size = new System.Drawing.Size(79, 24);
            this.addBgBtn.TabIndex = 6;
            this.addBgBtn.Text = "Bitmap";
            this.addBgBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addBgBtn.Click += new System.EventHandler(this.addBgBtn_Click);
            // 
            // grpFill
            // 
            this.grpFill.Controls.Add(this.label8);
            this.grpFill.Controls.Add(this.fillRightBtn);
            this.grpFill.Controls.Add(this.fillLeftBtn);
            this.grpFill.Controls.Add(this.fillTopBtn);
            this.grpFill.Controls.Add(this.fillBottomBtn);
            this.grpFill.Location = new System.Drawing.Point(177, 457);
            this.grpFill.Name = "grpFill";
            this.grpFill.Size = new System.Drawing.Size(73, 136);
            this.grpFill.TabIndex = 7;
            this.grpFill.TabStop = false;
            this.grpFill.Leave += new System.EventHandler(this.fillGroupCtl_Leave);
            this.grpFill.Enter += new System.EventHandler(this.fillGroupCtl_Enter);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "Duplicate";
            // 
            // fillRightBtn
            // 
            this.fillRightBtn.BackColor = System.Drawing.Color.LemonChiffon;
            this.fillRightBtn.Image = ((System.Drawing.Image)(resources.GetObject("fillRightBtn.Image")));
            this.fillRightBtn.Location = new System.Drawing.Point(36, 66);
            this.fillRightBtn.Name = "fillRightBtn";
            this.fillRightBtn.Size = new System.Drawing.Size(32, 32);
            this.fillRightBtn.TabIndex = 3;
            this.fillRightBtn.UseVisualStyleBackColor = false;
            this.fillRightBtn.Click += new System.EventHandler(this.fillRightBtn_Click);
            // 
            // fillLeftBtn
            // 
            this.fillLeftBtn.BackColor = System.Drawing.Color.LemonChiffon;
            this.fillLeftBtn.Image = ((System.Drawing.Image)(resources.GetObject("fillLeftBtn.Image")));
            this.fillLeftBtn.Location = new System.Drawing.Point(4, 66);
            this.fillLeftBtn.Name = "fillLeftBtn";
            this.fillLeftBtn.Size = new System.Drawing.Size(32, 32);
            this.fillLeftBtn.TabIndex = 2;
            this.fillLeftBtn.UseVisualStyleBackColor = false;
            this.fillLeftBtn.Click += new System.EventHandler(this.fillLeftBtn_Click);
            // 
            // fillTopBtn
            // 
            this.fillTopBtn.BackColor = System.Drawing.Color.LemonChiffon;
            this.fillTopBtn.Image = ((System.Drawing.Image)(resources.GetObject("fillTopBtn.Image")));
            this.fillTopBtn.Location = new System.Drawing.Point(4, 31);
            this.fillTopBtn.Name = "fillTopBtn";
            this.fillTopBtn.Size = new System.Drawing.Size(32, 32);
            this.fillTopBtn.TabIndex = 0;
            this.fillTopBtn.UseVisualStyleBackColor = false;
            this.fillTopBtn.Click += new System.EventHandler(this.fillTopBtn_Click);
            // 
            // fillBottomBtn
            // 
            this.fillBottomBtn.BackColor = System.Drawing.Color.LemonChiffon;
            this.fillBottomBtn.Image = ((System.Drawing.Image)(resources.GetObject("fillBottomBtn.Image")));
            this.fillBottomBtn.Location = new System.Drawing.Point(36, 31);
            this.fillBottomBtn.Name = "fillBottomBtn";
            this.fillBottomBtn.Size = new System.Drawing.Size(32, 32);
            this.fillBottomBtn.TabIndex = 1;
            this.fillBottomBtn.UseVisualStyleBackColor = false;
            this.fillBottomBtn.Click += new System.EventHandler(this.fillBottomBtn_Click);
            // 
            // PreviewPicture
            // 
            this.PreviewPicture.BackColor = System.Drawing.Color.White;
            this.PreviewPicture.ContextMenu = this.contextMenu;
            this.PreviewPicture.Location = new System.Drawing.Point(299, 1);
            this.PreviewPicture.Name = "PreviewPicture";
            this.PreviewPicture.Size = new System.Drawing.Size(400, 530);
            this.PreviewPicture.TabIndex = 15;
            this.PreviewPicture.TabStop = false;
            this.PreviewPicture.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPicture_Paint);
            // 
            // contextMenu
            // 
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // menuItem68
            // 
            this.menuItem68.Index = -1;
            this.menuItem68.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem69,
            this.menuItem70,
            this.menuItem71});
            this.menuItem68.Text = "Make same size";
            // 
            // menuItem69
            // 
            this.menuItem69.Index = 0;
            this.menuItem69.Text = "Width";
            // 
            // menuItem70
            // 
            this.menuItem70.Index = 1;
            this.menuItem70.Text = "Height";
            // 
            // menuItem71
            // 
            this.menuItem71.Index = 2;
            this.menuItem71.Text = "Both";
            // 
            // menuItem72
            // 
            this.menuItem72.Index = -1;
            this.menuItem72.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem73,
            this.menuItem74,
            this.menuItem75,
            this.menuItem76});
            this.menuItem72.Text = "Order";
            // 
            // menuItem73
            // 
            this.menuItem73.Index = 0;
            this.menuItem73.Text = "Send to Back";
            // 
            // menuItem74
            // 
            this.menuItem74.Index = 1;
            this.menuItem74.Text = "Bring To Front";
            // 
            // menuItem75
            // 
            this.menuItem75.Index = 2;
            this.menuItem75.Text = "Move Backward";
            // 
            // menuItem76
            // 
            this.menuItem76.Index = 3;
            this.menuItem76.Text = "Move Forward";
            // 
            // menuItem77
            // 
            this.menuItem77.Index = -1;
            this.menuItem77.Text = "-";
            // 
            // menuItem78
            // 
            this.menuItem78.Index = -1;
            this.menuItem78.Text = "Element properties...";
            // 
            // menuItem79
            // 
            this.menuItem79.Index = -1;
            this.menuItem79.Text = "Element opaque...";
            // 
            // menuItem80
            // 
            this.menuItem80.Index = -1;
            this.menuItem80.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem81,
            this.menuItem82,
            this.menuItem83});
            this.menuItem80.Text = "Element lock";
            // 
            // menuItem81
            // 
            this.menuItem81.Index = 0;
            this.menuItem81.Text = "Unlocked element";
            // 
            // menuItem82
            // 
            this.menuItem82.Index = 1;
            this.menuItem82.Text = "Fixed size element";
            // 
            // menuItem83
            // 
            this.menuItem83.Index = 2;
            this.menuItem83.Text = "Read only element";
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.RestoreDirectory = true;
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.DefaultExt = "pck";
            this.OpenFileDialog.Filter = "Package files (*.pck) | *.pck  | All files (*.*) | *.*";
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // OpenBgDlg
            // 
            this.OpenBgDlg.Filter = "Image files (*.jpg, *.jpeg) | *.jpg; *.jpeg  | All files (*.*) | *.*";
            // 
            // radioButton1
            // 
            this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1.BackColor = System.Drawing.SystemColors.Control;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.radioButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton1.Location = new System.Drawing.Point(7, 8);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(245, 24);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "Back";
            this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // grpPaper
            // 
            this.grpPaper.Controls.Add(this.outputSetsCtl);
            this.grpPaper.Controls.Add(this.label5);
            this.grpPaper.Controls.Add(this.shrinkCtl);
            this.grpPaper.Controls.Add(this.snapGridCtl);
            this.grpPaper.Controls.Add(this.paperHCtl);
            this.grpPaper.Controls.Add(this.lblPaperSize);
            this.grpPaper.Controls.Add(this.paperWCtl);
            this.grpPaper.Controls.Add(this.label3);
            this.grpPaper.Controls.Add(this.gridHCtl);
            this.grpPaper.Controls.Add(this.gridWCtl);
            this.grpPaper.Controls.Add(this.label6);
            this.grpPaper.Controls.Add(this.autoTrimCtl);
            this.grpPaper.Location = new System.Drawing.Point(4, 35);
            this.grpPaper.Name = "grpPaper";
            this.grpPaper.Size = new System.Drawing.Size(248, 152);
            this.grpPaper.TabIndex = 1;
            this.grpPaper.TabStop = false;
            // 
            // outputSetsCtl
            // 
            this.outputSetsCtl.Image = ((System.Drawing.Image)(resources.GetObject("outputSetsCtl.Image")));
            this.outputSetsCtl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.outputSetsCtl.Location = new System.Drawing.Point(112, 35);
            this.outputSetsCtl.Name = "outputSetsCtl";
            this.outputSetsCtl.Size = new System.Drawing.Size(128, 21);
            this.outputSetsCtl.TabIndex = 2;
            this.outputSetsCtl.Text = "Output sets";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 18);
            this.label5.TabIndex = 33;
            this.label5.Text = "Shrink:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shrinkCtl
            // 
            this.shrinkCtl.DecimalPlaces = 2;
            this.shrinkCtl.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.shrinkCtl.Location = new System.Drawing.Point(112, 102);
            this.shrinkCtl.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.shrinkCtl.Name = "shrinkCtl";
            this.shrinkCtl.Size = new System.Drawing.Size(128, 20);
            this.shrinkCtl.TabIndex = 6;
            this.shrinkCtl.ValueChanged += new System.EventHandler(this.shrinkCtl_ValueChanged);
            // 
            // snapGridCtl
            // 
            this.snapGridCtl.Location = new System.Drawing.Point(113, 82);
            this.snapGridCtl.Name = "snapGridCtl";
            this.snapGridCtl.Size = new System.Drawing.Size(127, 17);
            this.snapGridCtl.TabIndex = 3;
            this.snapGridCtl.Text = "Snap";
            // 
            // paperHCtl
            // 
            this.paperHCtl.DecimalPlaces = 3;
            this.paperHCtl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.paperHCtl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paperHCtl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.paperHCtl.Location = new System.Drawing.Point(112, 10);
            this.paperHCtl.Name = "paperHCtl";
            this.paperHCtl.Size = new System.Drawing.Size(64, 22);
            this.paperHCtl.TabIndex = 0;
            this.paperHCtl.Value = new decimal(new int[] {
            1778,
            0,
            0,
            131072});
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.Location = new System.Drawing.Point(8, 19);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(96, 45);
            this.lblPaperSize.TabIndex = 26;
            this.lblPaperSize.Text = "Paper size (cm):";
            // 
            // paperWCtl
            // 
            this.paperWCtl.DecimalPlaces = 3;
            this.paperWCtl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.paperWCtl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.paperWCtl.Location = new System.Drawing.Point(176, 10);
            this.paperWCtl.Name = "paperWCtl";
            this.paperWCtl.Size = new System.Drawing.Size(64, 22);
            this.paperWCtl.TabIndex = 1;
            this.paperWCtl.Value = new decimal(new int[] {
            127,
            0,
            0,
            65536});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 18);
            this.label3.TabIndex = 22;
            this.label3.Text = "Grid:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridHCtl
            // 
            this.gridHCtl.DecimalPlaces = 3;
            this.gridHCtl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.gridHCtl.Location = new System.Drawing.Point(112, 59);
            this.gridHCtl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.gridHCtl.Name = "gridHCtl";
            this.gridHCtl.Size = new System.Drawing.Size(64, 20);
            this.gridHCtl.TabIndex = 4;
            this.gridHCtl.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // gridWCtl
            // 
            this.gridWCtl.DecimalPlaces = 3;
            this.gridWCtl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.gridWCtl.Location = new System.Drawing.Point(176, 59);
            this.gridWCtl.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.gridWCtl.Name = "gridWCtl";
            this.gridWCtl.Size = new System.Drawing.Size(64, 20);
            this.gridWCtl.TabIndex = 5;
            this.gridWCtl.Value = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 19);
            this.label6.TabIndex = 33;
            this.label6.Text = "Trim:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoTrimCtl
            // 
            this.autoTrimCtl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoTrimCtl.Location = new System.Drawing.Point(112, 125);
            this.autoTrimCtl.Name = "autoTrimCtl";
            this.autoTrimCtl.Size = new System.Drawing.Size(128, 21);
            this.autoTrimCtl.TabIndex = 7;
            this.autoTrimCtl.SelectionChangeCommitted += new System.EventHandler(this.autoTrimCtl_SelectedIndexChanged);
            // 
            // bgColorCtl
            // 
            this.bgColorCtl.BackColor = System.Drawing.Color.White;
            this.bgColorCtl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bgColorCtl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bgColorCtl.ForeColor = System.Drawing.Color.Black;
            this.bgColorCtl.Location = new System.Drawing.Point(220, 14);
            this.bgColorCtl.Name = "bgColorCtl";
            this.bgColorCtl.Size = new System.Drawing.Size(16, 15);
            this.bgColorCtl.TabIndex = 30;
            this.bgColorCtl.Click += new System.EventHandler(this.bgColorCtl_Click);
            this.bgColorCtl.EnabledChanged += new System.EventHandler(this.bgColorCtl_EnabledChanged);
            // 
            // bgColorCtl2
            // 
            this.bgColorCtl2.BackColor = System.Drawing.SystemColors.Control;
            this.bgColorCtl2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bgColorCtl2.Location = new System.Drawing.Point(128, 11);
            this.bgColorCtl2.Name = "bgColorCtl2";
            this.bgColorCtl2.Size = new System.Drawing.Size(112, 21);
            this.bgColorCtl2.TabIndex = 2;
            this.bgColorCtl2.Text = "Back color...";
            this.bgColorCtl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bgColorCtl2.UseVisualStyleBackColor = false;
            this.bgColorCtl2.Click += new System.EventHandler(this.bgColorCtl_Click);
            // 
            // grpFrame
            // 
            this.grpFrame.Controls.Add(this.cmbFrameMethod);
            this.grpFrame.Controls.Add(this.lblFrameMethod);
            this.grpFrame.Controls.Add(this.grpMaskBuild);
            this.grpFrame.Controls.Add(this.grpFading);
            this.grpFrame.Controls.Add(this.btnFrameFile);
            this.grpFrame.Controls.Add(this.btnFrameSampleFile);
            this.grpFrame.Controls.Add(this.btnMask);
            this.grpFrame.Controls.Add(this.txtMask);
            this.grpFrame.Controls.Add(this.lblMask);
            this.grpFrame.Location = new System.Drawing.Point(4, 232);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Size = new System.Drawing.Size(248, 224);
            this.grpFrame.TabIndex = 4;
            this.grpFrame.TabStop = false;
            // 
            // cmbFrameMethod
            // 
            this.cmbFrameMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrameMethod.Location = new System.Drawing.Point(96, 48);
            this.cmbFrameMethod.Name = "cmbFrameMethod";
            this.cmbFrameMethod.Size = new System.Drawing.Size(144, 21);
            this.cmbFrameMethod.TabIndex = 2;
            this.cmbFrameMethod.SelectionChangeCommitted += new System.EventHandler(this.cmbFrameMethod_SelectionChangeCommitted);
            // 
            // lblFrameMethod
            // 
            this.lblFrameMethod.Location = new System.Drawing.Point(8, 47);
            this.lblFrameMethod.Name = "lblFrameMethod";
            this.lblFrameMethod.Size = new System.Drawing.Size(80, 23);
            this.lblFrameMethod.TabIndex = 5;
            this.lblFrameMethod.Text = "Frame method";
            this.lblFrameMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpMaskBuild
            // 
            this.grpMaskBuild.Controls.Add(this.radBuildMask);
            this.grpMaskBuild.Controls.Add(this.radExternalMask);
            this.grpMaskBuild.Location = new System.Drawing.Point(8, 96);
            this.grpMaskBuild.Name = "grpMaskBuild";
            this.grpMaskBuild.Size = new System.Drawing.Size(232, 40);
            this.grpMaskBuild.TabIndex = 3;
            this.grpMaskBuild.TabStop = false;
            this.grpMaskBuild.Text = "Mask";
            // 
            // radBuildMask
            // 
            this.radBuildMask.Location = new System.Drawing.Point(8, 14);
            this.radBuildMask.Name = "radBuildMask";
            this.radBuildMask.Size = new System.Drawing.Size(104, 20);
            this.radBuildMask.TabIndex = 0;
            this.radBuildMask.Text = "Build mask";
            this.radBuildMask.CheckedChanged += new System.EventHandler(this.radBuildMask_CheckedChanged);
            // 
            // radExternalMask
            // 
            this.radExternalMask.Location = new System.Drawing.Point(120, 14);
            this.radExternalMask.Name = "radExternalMask";
            this.radExternalMask.Size = new System.Drawing.Size(104, 20);
            this.radExternalMask.TabIndex = 1;
            this.radExternalMask.Text = "External mask";
            this.radExternalMask.CheckedChanged += new System.EventHandler(this.radExternalMask_CheckedChanged);
            // 
            // grpFading
            // 
            this.grpFading.Controls.Add(this.label4);
            this.grpFading.Controls.Add(this.imageToFrameCtl);
            this.grpFading.Controls.Add(this.frameToImageCtl);
            this.grpFading.Controls.Add(this.label7);
            this.grpFading.Controls.Add(this.makeFrameBtn);
            this.grpFading.Location = new System.Drawing.Point(8, 136);
            this.grpFading.Name = "grpFading";
            this.grpFading.Size = new System.Drawing.Size(232, 80);
            this.grpFading.TabIndex = 4;
            this.grpFading.TabStop = false;
            this.grpFading.Text = "Fading effect";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 36;
            this.label4.Text = "Image to frame:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageToFrameCtl
            // 
            this.imageToFrameCtl.Location = new System.Drawing.Point(96, 16);
            this.imageToFrameCtl.Name = "imageToFrameCtl";
            this.imageToFrameCtl.Size = new System.Drawing.Size(128, 16);
            this.imageToFrameCtl.TabIndex = 0;
            this.imageToFrameCtl.TabStop = true;
            // 
            // frameToImageCtl
            // 
            this.frameToImageCtl.Location = new System.Drawing.Point(96, 36);
            this.frameToImageCtl.Name = "frameToImageCtl";
            this.frameToImageCtl.Size = new System.Drawing.Size(128, 16);
            this.frameToImageCtl.TabIndex = 1;
            this.frameToImageCtl.TabStop = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 36;
            this.label7.Text = "Frame to image:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // makeFrameBtn
            // 
            this.makeFrameBtn.BackColor = System.Drawing.SystemColors.Control;
            this.makeFrameBtn.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.makeFrameBtn.ImageIndex = 4;
            this.makeFrameBtn.Location = new System.Drawing.Point(96, 54);
            this.makeFrameBtn.Name = "makeFrameBtn";
            this.makeFrameBtn.Size = new System.Drawing.Size(128, 20);
            this.makeFrameBtn.TabIndex = 2;
            this.makeFrameBtn.Text = "Refresh";
            this.makeFrameBtn.UseVisualStyleBackColor = false;
            this.makeFrameBtn.Click += new System.EventHandler(this.makeFrameBtn_Click);
            // 
            // btnFrameFile
            // 
            this.btnFrameFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnFrameFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFrameFile.Image")));
            this.btnFrameFile.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnFrameFile.Location = new System.Drawing.Point(8, 16);
            this.btnFrameFile.Name = "btnFrameFile";
            this.btnFrameFile.Size = new System.Drawing.Size(112, 22);
            this.btnFrameFile.TabIndex = 0;
            this.btnFrameFile.Text = "Frame file ...";
            this.btnFrameFile.UseVisualStyleBackColor = false;
            this.btnFrameFile.Click += new System.EventHandler(this.frameFileBtn_Click);
            // 
            // btnFrameSampleFile
            // 
            this.btnFrameSampleFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnFrameSampleFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFrameSampleFile.Image")));
            this.btnFrameSampleFile.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnFrameSampleFile.Location = new System.Drawing.Point(128, 16);
            this.btnFrameSampleFile.Name = "btnFrameSampleFile";
            this.btnFrameSampleFile.Size = new System.Drawing.Size(112, 22);
            this.btnFrameSampleFile.TabIndex = 1;
            this.btnFrameSampleFile.Text = "Sample file...";
            this.btnFrameSampleFile.UseVisualStyleBackColor = false;
            this.btnFrameSampleFile.Click += new System.EventHandler(this.frameSampleFileBtn_Click);
            // 
            // btnMask
            // 
            this.btnMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMask.Image = ((System.Drawing.Image)(resources.GetObject("btnMask.Image")));
            this.btnMask.Location = new System.Drawing.Point(220, 72);
            this.btnMask.Name = "btnMask";
            this.btnMask.Size = new System.Drawing.Size(20, 20);
            this.btnMask.TabIndex = 4;
            this.btnMask.Click += new System.EventHandler(this.txtMask_Click);
            // 
            // txtMask
            // 
            this.txtMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMask.Location = new System.Drawing.Point(96, 72);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(120, 20);
            this.txtMask.TabIndex = 3;
            this.txtMask.Leave += new System.EventHandler(this.txtMask_Leave);
            // 
            // lblMask
            // 
            this.lblMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMask.Location = new System.Drawing.Point(8, 74);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(72, 16);
            this.lblMask.TabIndex = 6;
            this.lblMask.Text = "Frame mask ";
            this.lblMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radBgColor
            // 
            this.radBgColor.Location = new System.Drawing.Point(8, 9);
            this.radBgColor.Name = "radBgColor";
            this.radBgColor.Size = new System.Drawing.Size(112, 24);
            this.radBgColor.TabIndex = 0;
            this.radBgColor.Text = "Simple";
            this.radBgColor.Click += new System.EventHandler(this.radBgColor_Click);
            // 
            // radBgPicture
            // 
            this.radBgPicture.Location = new System.Drawing.Point(8, 33);
            this.radBgPicture.Name = "radBgPicture";
            this.radBgPicture.Size = new System.Drawing.Size(112, 24);
            this.radBgPicture.TabIndex = 1;
            this.radBgPicture.Text = "Picture";
            this.radBgPicture.Click += new System.EventHandler(this.radBgPicture_Click);
            // 
            // radBackFrame
            // 
            this.radBackFrame.Location = new System.Drawing.Point(128, 16);
            this.radBackFrame.Name = "radBackFrame";
            this.radBackFrame.Size = new System.Drawing.Size(64, 16);
            this.radBackFrame.TabIndex = 1;
            this.radBackFrame.Text = "Frame";
            this.radBackFrame.CheckedChanged += new System.EventHandler(this.bgTypeCtls_CheckedChanged);
            // 
            // bgFileCtl
            // 
            this.bgFileCtl.BackColor = System.Drawing.SystemColors.Control;
            this.bgFileCtl.Image = ((System.Drawing.Image)(resources.GetObject("bgFileCtl.Image")));
            this.bgFileCtl.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.bgFileCtl.Location = new System.Drawing.Point(128, 35);
            this.bgFileCtl.Name = "bgFileCtl";
            this.bgFileCtl.Size = new System.Drawing.Size(112, 21);
            this.bgFileCtl.TabIndex = 3;
            this.bgFileCtl.Text = "Picture file ...";
            this.bgFileCtl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bgFileCtl.UseVisualStyleBackColor = false;
            this.bgFileCtl.Click += new System.EventHandler(this.bgFileCtl_Click);
            // 
            // radBackBackground
            // 
            this.radBackBackground.Location = new System.Drawing.Point(8, 16);
            this.radBackBackground.Name = "radBackBackground";
            this.radBackBackground.Size = new System.Drawing.Size(88, 16);
            this.radBackBackground.TabIndex = 0;
            this.radBackBackground.Text = "Background";
            this.radBackBackground.CheckedChanged += new System.EventHandler(this.bgTypeCtls_CheckedChanged);
            // 
            // grpBackground
            // 
            this.grpBackground.Controls.Add(this.bgColorCtl);
            this.grpBackground.Controls.Add(this.bgColorCtl2);
            this.grpBackground.Controls.Add(this.radBgColor);
            this.grpBackground.Controls.Add(this.radBgPicture);
            this.grpBackground.Controls.Add(this.bgFileCtl);
            this.grpBackground.Location = new System.Drawing.Point(272, 584);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(248, 64);
            this.grpBackground.TabIndex = 3;
            this.grpBackground.TabStop = false;
            this.grpBackground.Visible = false;
            // 
            // grpMaskExtern
            // 
            this.grpMaskExtern.Controls.Add(this.btnBrowseMaskFile);
            this.grpMaskExtern.Controls.Add(this.txtExternalMask);
            this.grpMaskExtern.Controls.Add(this.label1);
            this.grpMaskExtern.Location = new System.Drawing.Point(528, 576);
            this.grpMaskExtern.Name = "grpMaskExtern";
            this.grpMaskExtern.Size = new System.Drawing.Size(232, 80);
            this.grpMaskExtern.TabIndex = 5;
            this.grpMaskExtern.TabStop = false;
            this.grpMaskExtern.Text = "External mask";
            this.grpMaskExtern.Visible = false;
            // 
            // btnBrowseMaskFile
            // 
            this.btnBrowseMaskFile.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseMaskFile.Image")));
            this.btnBrowseMaskFile.Location = new System.Drawing.Point(204, 39);
            this.btnBrowseMaskFile.Name = "btnBrowseMaskFile";
            this.btnBrowseMaskFile.Size = new System.Drawing.Size(20, 20);
            this.btnBrowseMaskFile.TabIndex = 1;
            this.btnBrowseMaskFile.Click += new System.EventHandler(this.btnBrowseMaskFile_Click);
            // 
            // txtExternalMask
            // 
            this.txtExternalMask.Location = new System.Drawing.Point(8, 39);
            this.txtExternalMask.Name = "txtExternalMask";
            this.txtExternalMask.Size = new System.Drawing.Size(194, 20);
            this.txtExternalMask.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Mask file:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuTemplate
            // 
            this.contextMenuTemplate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemPackage,
            this.menuItemFrame,
            this.menuItemSpecial});
            // 
            // menuItemPackage
            // 
            this.menuItemPackage.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemPackage.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemPackage.DrawImage = true;
            this.menuItemPackage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemPackage.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemPackage.Image = ((System.Drawing.Image)(resources.GetObject("menuItemPackage.Image")));
            this.menuItemPackage.Index = 0;
            this.menuItemPackage.OwnerDraw = true;
            this.menuItemPackage.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemPackage.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemPackage.Text = "Package...";
            this.menuItemPackage.UseSystemFont = true;
            this.menuItemPackage.Click += new System.EventHandler(this.menuItemPackage_Click);
            // 
            // menuItemFrame
            // 
            this.menuItemFrame.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemFrame.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemFrame.DrawImage = true;
            this.menuItemFrame.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemFrame.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemFrame.Image = ((System.Drawing.Image)(resources.GetObject("menuItemFrame.Image")));
            this.menuItemFrame.Index = 1;
            this.menuItemFrame.OwnerDraw = true;
            this.menuItemFrame.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemFrame.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemFrame.Text = "Frame...";
            this.menuItemFrame.UseSystemFont = true;
            this.menuItemFrame.Visible = false;
            this.menuItemFrame.Click += new System.EventHandler(this.menuItemFrame_Click);
            // 
            // menuItemSpecial
            // 
            this.menuItemSpecial.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemSpecial.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemSpecial.DrawImage = true;
            this.menuItemSpecial.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemSpecial.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemSpecial.Image = ((System.Drawing.Image)(resources.GetObject("menuItemSpecial.Image")));
            this.menuItemSpecial.Index = 2;
            this.menuItemSpecial.OwnerDraw = true;
            this.menuItemSpecial.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemSpecial.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemSpecial.Text = "Special photo..";
            this.menuItemSpecial.UseSystemFont = true;
            this.menuItemSpecial.Click += new System.EventHandler(this.menuItemSpecial_Click);
            // 
            // grpBackType
            // 
            this.grpBackType.Controls.Add(this.radBackFrame);
            this.grpBackType.Controls.Add(this.radBackBackground);
            this.grpBackType.Location = new System.Drawing.Point(4, 189);
            this.grpBackType.Name = "grpBackType";
            this.grpBackType.Size = new System.Drawing.Size(248, 40);
            this.grpBackType.TabIndex = 2;
            this.grpBackType.TabStop = false;
            // 
            // menuItem46
            // 
            this.menuItem46.Index = -1;
            this.menuItem46.Text = "";
            // 
            // menuItem47
            // 
            this.menuItem47.Index = -1;
            this.menuItem47.Text = "";
            // 
            // contextMenuClipart
            // 
            this.contextMenuClipart.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miBitmap,
            this.miStamp});
            // 
            // miBitmap
            // 
            this.miBitmap.Index = 0;
            this.miBitmap.Text = "Bitmap";
            this.miBitmap.Click += new System.EventHandler(this.miBitmap_Click);
            // 
            // miStamp
            // 
            this.miStamp.Index = 1;
            this.miStamp.Text = "Stamp";
            this.miStamp.Click += new System.EventHandler(this.miStamp_Click);
            // 
            // menuItemEx2
            // 
            this.menuItemEx2.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx2.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx2.DrawImage = false;
            this.menuItemEx2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx2.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx2.Image = null;
            this.menuItemEx2.Index = -1;
            this.menuItemEx2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEx3,
            this.menuItemEx4,
            this.menuItemEx5,
            this.menuItemEx6,
            this.menuItemEx7,
            this.menuItemEx8,
            this.menuItemEx9,
            this.menuItem65,
            this.menuItem66});
            this.menuItemEx2.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx2.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx2.Text = "Align";
            this.menuItemEx2.UseSystemFont = true;
            // 
            // menuItemEx3
            // 
            this.menuItemEx3.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx3.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx3.DrawImage = true;
            this.menuItemEx3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx3.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx3.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx3.Image")));
            this.menuItemEx3.Index = 0;
            this.menuItemEx3.OwnerDraw = true;
            this.menuItemEx3.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx3.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx3.Text = "Left";
            this.menuItemEx3.UseSystemFont = true;
            // 
            // menuItemEx4
            // 
            this.menuItemEx4.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx4.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx4.DrawImage = true;
            this.menuItemEx4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx4.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx4.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx4.Image")));
            this.menuItemEx4.Index = 1;
            this.menuItemEx4.OwnerDraw = true;
            this.menuItemEx4.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx4.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx4.Text = "Center";
            this.menuItemEx4.UseSystemFont = true;
            // 
            // menuItemEx5
            // 
            this.menuItemEx5.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx5.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx5.DrawImage = true;
            this.menuItemEx5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx5.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx5.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx5.Image")));
            this.menuItemEx5.Index = 2;
            this.menuItemEx5.OwnerDraw = true;
            this.menuItemEx5.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx5.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx5.Text = "Right";
            this.menuItemEx5.UseSystemFont = true;
            // 
            // menuItemEx6
            // 
            this.menuItemEx6.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx6.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx6.DrawImage = false;
            this.menuItemEx6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx6.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx6.Image = null;
            this.menuItemEx6.Index = 3;
            this.menuItemEx6.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx6.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx6.Text = "-";
            this.menuItemEx6.UseSystemFont = true;
            // 
            // menuItemEx7
            // 
            this.menuItemEx7.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx7.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx7.DrawImage = true;
            this.menuItemEx7.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx7.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx7.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx7.Image")));
            this.menuItemEx7.Index = 4;
            this.menuItemEx7.OwnerDraw = true;
            this.menuItemEx7.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx7.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx7.Text = "Top";
            this.menuItemEx7.UseSystemFont = true;
            // 
            // menuItemEx8
            // 
            this.menuItemEx8.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx8.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx8.DrawImage = true;
            this.menuItemEx8.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx8.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx8.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx8.Image")));
            this.menuItemEx8.Index = 5;
            this.menuItemEx8.OwnerDraw = true;
            this.menuItemEx8.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx8.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx8.Text = "Middle";
            this.menuItemEx8.UseSystemFont = true;
            // 
            // menuItemEx9
            // 
            this.menuItemEx9.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx9.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx9.DrawImage = true;
            this.menuItemEx9.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx9.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx9.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx9.Image")));
            this.menuItemEx9.Index = 6;
            this.menuItemEx9.OwnerDraw = true;
            this.menuItemEx9.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx9.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx9.Text = "Bottom";
            this.menuItemEx9.UseSystemFont = true;
            // 
            // menuItem65
            // 
            this.menuItem65.Index = 7;
            this.menuItem65.Text = "-";
            // 
            // menuItem66
            // 
            this.menuItem66.Index = 8;
            this.menuItem66.Text = "Align to Grid";
            // 
            // menuItemEx10
            // 
            this.menuItemEx10.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx10.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx10.DrawImage = false;
            this.menuItemEx10.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx10.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx10.Image = null;
            this.menuItemEx10.Index = -1;
            this.menuItemEx10.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEx11,
            this.menuItemEx20,
            this.menuItemEx21});
            this.menuItemEx10.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx10.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx10.Text = "Space";
            this.menuItemEx10.UseSystemFont = true;
            // 
            // menuItemEx11
            // 
            this.menuItemEx11.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx11.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx11.DrawImage = false;
            this.menuItemEx11.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx11.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx11.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx11.Image")));
            this.menuItemEx11.Index = 0;
            this.menuItemEx11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEx12,
            this.menuItemEx13,
            this.menuItemEx14,
            this.menuItemEx15,
            this.menuItemEx16,
            this.menuItemEx17,
            this.menuItemEx18,
            this.menuItemEx19});
            this.menuItemEx11.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx11.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx11.Text = "Concatenate horizontally ";
            this.menuItemEx11.UseSystemFont = true;
            // 
            // menuItemEx12
            // 
            this.menuItemEx12.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx12.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx12.DrawImage = true;
            this.menuItemEx12.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx12.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx12.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx12.Image")));
            this.menuItemEx12.Index = 0;
            this.menuItemEx12.OwnerDraw = true;
            this.menuItemEx12.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx12.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx12.Text = "No space";
            this.menuItemEx12.UseSystemFont = true;
            // 
            // menuItemEx13
            // 
            this.menuItemEx13.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx13.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx13.DrawImage = false;
            this.menuItemEx13.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx13.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx13.Image = null;
            this.menuItemEx13.Index = 1;
            this.menuItemEx13.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx13.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx13.Text = "-";
            this.menuItemEx13.UseSystemFont = true;
            // 
            // menuItemEx14
            // 
            this.menuItemEx14.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx14.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx14.DrawImage = false;
            this.menuItemEx14.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx14.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx14.Image = null;
            this.menuItemEx14.Index = 2;
            this.menuItemEx14.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx14.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx14.Text = "10";
            this.menuItemEx14.UseSystemFont = true;
            // 
            // menuItemEx15
            // 
            this.menuItemEx15.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx15.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx15.DrawImage = false;
            this.menuItemEx15.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx15.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx15.Image = null;
            this.menuItemEx15.Index = 3;
            this.menuItemEx15.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx15.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx15.Text = "20";
            this.menuItemEx15.UseSystemFont = true;
            // 
            // menuItemEx16
            // 
            this.menuItemEx16.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx16.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx16.DrawImage = false;
            this.menuItemEx16.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx16.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx16.Image = null;
            this.menuItemEx16.Index = 4;
            this.menuItemEx16.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx16.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx16.Text = "30";
            this.menuItemEx16.UseSystemFont = true;
            // 
            // menuItemEx17
            // 
            this.menuItemEx17.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx17.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx17.DrawImage = false;
            this.menuItemEx17.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx17.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx17.Image = null;
            this.menuItemEx17.Index = 5;
            this.menuItemEx17.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx17.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx17.Text = "40";
            this.menuItemEx17.UseSystemFont = true;
            // 
            // menuItemEx18
            // 
            this.menuItemEx18.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx18.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx18.DrawImage = false;
            this.menuItemEx18.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx18.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx18.Image = null;
            this.menuItemEx18.Index = 6;
            this.menuItemEx18.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx18.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx18.Text = "-";
            this.menuItemEx18.UseSystemFont = true;
            // 
            // menuItemEx19
            // 
            this.menuItemEx19.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx19.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx19.DrawImage = false;
            this.menuItemEx19.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx19.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx19.Image = null;
            this.menuItemEx19.Index = 7;
            this.menuItemEx19.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx19.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx19.Text = "Other...";
            this.menuItemEx19.UseSystemFont = true;
            // 
            // menuItemEx20
            // 
            this.menuItemEx20.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx20.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx20.DrawImage = false;
            this.menuItemEx20.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx20.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx20.Image = null;
            this.menuItemEx20.Index = 1;
            this.menuItemEx20.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx20.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx20.Text = "-";
            this.menuItemEx20.UseSystemFont = true;
            // 
            // menuItemEx21
            // 
            this.menuItemEx21.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx21.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx21.DrawImage = false;
            this.menuItemEx21.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx21.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx21.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx21.Image")));
            this.menuItemEx21.Index = 2;
            this.menuItemEx21.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEx22,
            this.menuItemEx23,
            this.menuItemEx24,
            this.menuItemEx25,
            this.menuItemEx26,
            this.menuItemEx27,
            this.menuItemEx28,
            this.menuItemEx29});
            this.menuItemEx21.OwnerDraw = true;
            this.menuItemEx21.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx21.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx21.Text = "Concatenate vertically";
            this.menuItemEx21.UseSystemFont = true;
            // 
            // menuItemEx22
            // 
            this.menuItemEx22.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx22.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx22.DrawImage = true;
            this.menuItemEx22.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx22.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx22.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx22.Image")));
            this.menuItemEx22.Index = 0;
            this.menuItemEx22.OwnerDraw = true;
            this.menuItemEx22.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx22.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx22.Text = "No space";
            this.menuItemEx22.UseSystemFont = true;
            // 
            // menuItemEx23
            // 
            this.menuItemEx23.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx23.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx23.DrawImage = false;
            this.menuItemEx23.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx23.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx23.Image = null;
            this.menuItemEx23.Index = 1;
            this.menuItemEx23.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx23.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx23.Text = "-";
            this.menuItemEx23.UseSystemFont = true;
            // 
            // menuItemEx24
            // 
            this.menuItemEx24.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx24.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx24.DrawImage = false;
            this.menuItemEx24.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx24.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx24.Image = null;
            this.menuItemEx24.Index = 2;
            this.menuItemEx24.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx24.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx24.Text = "10";
            this.menuItemEx24.UseSystemFont = true;
            // 
            // menuItemEx25
            // 
            this.menuItemEx25.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx25.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx25.DrawImage = false;
            this.menuItemEx25.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx25.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx25.Image = null;
            this.menuItemEx25.Index = 3;
            this.menuItemEx25.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx25.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx25.Text = "20";
            this.menuItemEx25.UseSystemFont = true;
            // 
            // menuItemEx26
            // 
            this.menuItemEx26.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx26.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx26.DrawImage = false;
            this.menuItemEx26.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx26.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx26.Image = null;
            this.menuItemEx26.Index = 4;
            this.menuItemEx26.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx26.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx26.Text = "30";
            this.menuItemEx26.UseSystemFont = true;
            // 
            // menuItemEx27
            // 
            this.menuItemEx27.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx27.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx27.DrawImage = false;
            this.menuItemEx27.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx27.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx27.Image = null;
            this.menuItemEx27.Index = 5;
            this.menuItemEx27.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx27.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx27.Text = "40";
            this.menuItemEx27.UseSystemFont = true;
            // 
            // menuItemEx28
            // 
            this.menuItemEx28.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx28.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx28.DrawImage = false;
            this.menuItemEx28.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx28.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx28.Image = null;
            this.menuItemEx28.Index = 6;
            this.menuItemEx28.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx28.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx28.Text = "-";
            this.menuItemEx28.UseSystemFont = true;
            // 
            // menuItemEx29
            // 
            this.menuItemEx29.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx29.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx29.DrawImage = false;
            this.menuItemEx29.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx29.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx29.Image = null;
            this.menuItemEx29.Index = 7;
            this.menuItemEx29.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx29.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx29.Text = "Other..";
            this.menuItemEx29.UseSystemFont = true;
            // 
            // menuItemEx30
            // 
            this.menuItemEx30.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx30.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx30.DrawImage = false;
            this.menuItemEx30.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx30.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx30.Image = null;
            this.menuItemEx30.Index = -1;
            this.menuItemEx30.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEx31,
            this.menuItem67,
            this.menuItemEx32,
            this.menuItemEx33});
            this.menuItemEx30.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx30.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx30.Text = "Center in page";
            this.menuItemEx30.UseSystemFont = true;
            // 
            // menuItemEx31
            // 
            this.menuItemEx31.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx31.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx31.DrawImage = true;
            this.menuItemEx31.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx31.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx31.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx31.Image")));
            this.menuItemEx31.Index = 0;
            this.menuItemEx31.OwnerDraw = true;
            this.menuItemEx31.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx31.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx31.Text = "Horizontally";
            this.menuItemEx31.UseSystemFont = true;
            // 
            // menuItem67
            // 
            this.menuItem67.Index = 1;
            this.menuItem67.Text = "In Spread";
            // 
            // menuItemEx32
            // 
            this.menuItemEx32.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx32.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx32.DrawImage = false;
            this.menuItemEx32.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx32.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx32.Image = null;
            this.menuItemEx32.Index = 2;
            this.menuItemEx32.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx32.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx32.Text = "-";
            this.menuItemEx32.UseSystemFont = true;
            // 
            // menuItemEx33
            // 
            this.menuItemEx33.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx33.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItemEx33.DrawImage = true;
            this.menuItemEx33.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItemEx33.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItemEx33.Image = ((System.Drawing.Image)(resources.GetObject("menuItemEx33.Image")));
            this.menuItemEx33.Index = 3;
            this.menuItemEx33.OwnerDraw = true;
            this.menuItemEx33.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItemEx33.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItemEx33.Text = "Vertically";
            this.menuItemEx33.UseSystemFont = true;
            // 
            // menuItem6
            // 
            this.menuItem6.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem6.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem6.DrawImage = false;
            this.menuItem6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem6.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem6.Image = null;
            this.menuItem6.Index = -1;
            this.menuItem6.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem6.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem6.Text = "-";
            this.menuItem6.UseSystemFont = true;
            // 
            // menuItem44
            // 
            this.menuItem44.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem44.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem44.DrawImage = false;
            this.menuItem44.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem44.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem44.Image = null;
            this.menuItem44.Index = -1;
            this.menuItem44.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem44.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem44.Text = "-";
            this.menuItem44.UseSystemFont = true;
            // 
            // menuItem45
            // 
            this.menuItem45.BackColor = System.Drawing.SystemColors.Menu;
            this.menuItem45.CheckAreaColor = System.Drawing.SystemColors.Menu;
            this.menuItem45.DrawImage = false;
            this.menuItem45.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.menuItem45.ForeColor = System.Drawing.SystemColors.MenuText;
            this.menuItem45.Image = null;
            this.menuItem45.Index = -1;
            this.menuItem45.SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.menuItem45.SelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.menuItem45.Text = "-";
            this.menuItem45.UseSystemFont = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 730);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.grpBackType);
            this.Controls.Add(this.grpMaskExtern);
            this.Controls.Add(this.grpBackground);
            this.Controls.Add(this.grpFrame);
            this.Controls.Add(this.grpPaper);
            this.Controls.Add(this.PreviewPicture);
            this.Controls.Add(this.grpFill);
            this.Controls.Add(this.grpCntl);
            this.Controls.Add(this.listPictures);
            this.Controls.Add(this.backPreviewPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(768, 762);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M-Photo Template  Maker";
            ((System.ComponentModel.ISupportInitialize)(this.backPreviewPicture)).EndInit();
            this.grpCntl.ResumeLayout(false);
            this.grpFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
            this.grpPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shrinkCtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperHCtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paperWCtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHCtl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWCtl)).EndInit();
            this.grpFrame.ResumeLayout(false);
            this.grpFrame.PerformLayout();
            this.grpMaskBuild.ResumeLayout(false);
            this.grpFading.ResumeLayout(false);
            this.grpBackground.ResumeLayout(false);
            this.grpMaskExtern.ResumeLayout(false);
            this.grpMaskExtern.PerformLayout();
            this.grpBackType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
