/*
 * Collects a composite's settings in a modal form: the caller sets the properties after
 * construction, shows the dialog, and reads the same properties and the public font and colour
 * fields back once it closes with OK. The constructor fills the fixed lists and appends the
 * database's frame templates. Most properties map onto a single control, and the sizes go through
 * SetReal and GetReal, which keep the exact double in the control's Tag. Choosing a frame swaps
 * which of two panels sharing one spot is shown, the pick buttons replace a field and repaint its
 * sample, and OK checks the grid and picture sizes first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.GUI;
using TelbeLia.Objects;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// The settings of a composite: content, segment, paper and grid (new composite only), the
	/// cell's picture and text, the persons shown, the frame and the mask. Sizes are plain numbers
	/// in the editor's unit.
	/// </summary>
	internal class AddComposieDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The frame methods in the order of the method list, texts 480 to 483.
		/// </summary>
		private static readonly FrameMethod[] FRAME_METHODS = {
			FrameMethod.BorderMat, FrameMethod.Shadow, FrameMethod.BorderMatAndShadow, FrameMethod.EmbossingWithStamps };

		private System.Windows.Forms.GroupBox grpContent;
		private System.Windows.Forms.RadioButton radClass;
		private System.Windows.Forms.RadioButton radSchool;
		private System.Windows.Forms.Label lblSegment;
		private System.Windows.Forms.ComboBox cmbSegment;
		private System.Windows.Forms.Label lblSubSegment;
		private System.Windows.Forms.TextBox txtSubSegment;
		private System.Windows.Forms.GroupBox grpLayout;
		private System.Windows.Forms.Label lblPaper;
		private System.Windows.Forms.NumericUpDown numPaperWidth;
		private System.Windows.Forms.Label lblPaperX;
		private System.Windows.Forms.NumericUpDown numPaperHeight;
		private System.Windows.Forms.Label lblGrid;
		private System.Windows.Forms.NumericUpDown numColumns;
		private System.Windows.Forms.Label lblGridX;
		private System.Windows.Forms.NumericUpDown numRows;
		private System.Windows.Forms.GroupBox grpCell;
		private System.Windows.Forms.Label lblPictureSize;
		private System.Windows.Forms.NumericUpDown numPictureWidth;
		private System.Windows.Forms.Label lblPictureX;
		private System.Windows.Forms.NumericUpDown numPictureHeight;
		private System.Windows.Forms.Label lblTextArea;
		private System.Windows.Forms.NumericUpDown numTextAreaHeight;
		private System.Windows.Forms.Label lblTextOffset;
		private System.Windows.Forms.NumericUpDown numTextOffset;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.Button btnForeColor;
		private System.Windows.Forms.Button btnBackColor;
		private System.Windows.Forms.Panel panelTextSample;
		private System.Windows.Forms.GroupBox grpPersons;
		private System.Windows.Forms.CheckBox chkStudents;
		private System.Windows.Forms.TextBox txtStudentTemplate;
		private System.Windows.Forms.CheckBox chkTeachers;
		private System.Windows.Forms.TextBox txtTeacherTemplate;
		private System.Windows.Forms.CheckBox chkPrincipals;
		private System.Windows.Forms.TextBox txtPrincipalTemplate;
		private System.Windows.Forms.Label lblTextType;
		private System.Windows.Forms.ComboBox cmbTextType;
		private System.Windows.Forms.Label lblSortOrder;
		private System.Windows.Forms.ComboBox cmbSortOrder;
		private System.Windows.Forms.CheckBox chkBuildByClass;
		private System.Windows.Forms.GroupBox grpFrame;
		private System.Windows.Forms.Label lblFrame;
		private System.Windows.Forms.ComboBox cmbFrame;
		private System.Windows.Forms.Panel panelBorder;
		private System.Windows.Forms.Label lblBorderWidth;
		private System.Windows.Forms.NumericUpDown numBorderWidth;
		private System.Windows.Forms.Label lblBorderColor;
		private System.Windows.Forms.Panel panelBorderColor;
		private System.Windows.Forms.Button btnBorderColor;
		private System.Windows.Forms.CheckBox chkBorderAutoTrim;
		private System.Windows.Forms.Panel panelFrameMethod;
		private System.Windows.Forms.Label lblFrameMethod;
		private System.Windows.Forms.ComboBox cmbFrameMethod;
		private System.Windows.Forms.Label lblTransparentColor;
		private System.Windows.Forms.Panel panelTransparentColor;
		private System.Windows.Forms.Button btnTransparentColor;
		private System.Windows.Forms.Label lblMask;
		private System.Windows.Forms.TextBox txtMask;
		private System.Windows.Forms.Button btnMask;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;

		/// <summary>
		/// These start with the defaults below, and the font and colour buttons replace them in
		/// place and repaint their sample, so a caller may preset them before ShowDialog and reads
		/// them afterwards.
		/// </summary>
		public Font TextFont = CompositeInstance.Font;
		public Color TextForeColor = Color.Black;
		public Color TextBackColor = Color.Transparent;
		public Color FrameBorderColor = Color.White;
		public Color FrameTransparentColor = Color.White;

		/// <summary>
		/// Paper size and grid can be set only for a new composite, the content only when
		/// contentEditable.
		/// </summary>
		public AddComposieDlg(bool newComposite, bool contentEditable)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;

			// Both radio buttons are locked together, so when content isn't editable the Content
			// set by the caller is what the dialog returns.
			radClass.Enabled = radSchool.Enabled = contentEditable;
			// For a composite that isn't new the group is disabled, and since its properties have
			// no setters the values read back are the designer's: 20 x 25 paper and a 5 by 4 grid.
			grpLayout.Enabled = newComposite;

			cmbSegment.Items.AddRange(new object[] { SegmentData.SCHOOL_SEGMENT_STR, SegmentData.SPORTS_SEGMENT_STR });
			cmbSegment.SelectedIndex = 0;
			cmbTextType.Items.AddRange(new object[] {
				ApplicationTexts.Global.Text(22020), ApplicationTexts.Global.Text(22021), ApplicationTexts.Global.Text(22022) });
			cmbTextType.SelectedIndex = 0;
			// In the order of Composite_SortOrder.
			cmbSortOrder.Items.AddRange(new object[] { ApplicationTexts.Global.Text(22025), ApplicationTexts.Global.Text(22026) });
			// Set through the property, which casts the enum to a list index, so this picks the
			// item whose position equals Last_Name's numeric value.
			SortOrder = Composite_SortOrder.Last_Name;
			cmbFrameMethod.Items.AddRange(new object[] {
				ApplicationTexts.Global.Text(480), ApplicationTexts.Global.Text(481), ApplicationTexts.Global.Text(482), ApplicationTexts.Global.Text(483) });
			// The FrameMethod getter indexes FRAME_METHODS with the list's selection, so it needs
			// one; a value outside the array would make IndexOf return -1 and clear it.
			FrameMethod = FrameMethod.EmbossingWithStamps;
			// Index 0 is the empty entry meaning no frame and index 1 is the border frame, so
			// database templates start at index 2.
			cmbFrame.Items.AddRange(new object[] { string.Empty, FrameData.BORDER_FRAME_NAME });
			AddFrameTemplates();
			// Choosing the empty entry raises cmbFrame_SelectedIndexChanged, which hides both
			// frame panels.
			cmbFrame.SelectedIndex = 0;
		}

		public Composite_Content Content
		{
			get { return radSchool.Checked ? Composite_Content.School : Composite_Content.Class; }
			set
			{
				radSchool.Checked = value == Composite_Content.School;
				radClass.Checked = !radSchool.Checked;
			}
		}

		/// <summary>
		/// One of the segments the list offers; another value leaves the list as it is.
		/// </summary>
		public string Segment
		{
			get { return cmbSegment.Text; }
			set { cmbSegment.SelectedItem = value; }
		}

		public string SubSegment
		{
			get { return txtSubSegment.Text; }
			set { txtSubSegment.Text = value; }
		}

		public double PaperWidthReal
		{
			// Read straight from the control without SetReal's Tag, so the value is the decimal
			// shown, between the designer's minimum 0.1 and maximum 300.
			get { return (double)numPaperWidth.Value; }
		}

		public double PaperHeightReal
		{
			get { return (double)numPaperHeight.Value; }
		}

		public int ColumnsCount
		{
			// The designer sets no Minimum here, so NumericUpDown's default of 0 can come back;
			// OKBtn_Click refuses it.
			get { return (int)numColumns.Value; }
		}

		public int RowsCount
		{
			get { return (int)numRows.Value; }
		}

		public double PictureWidthReal
		{
			// Goes through GetReal and SetReal so an untouched size keeps the exact double the
			// caller set.
			get { return GetReal(numPictureWidth); }
			set { SetReal(numPictureWidth, value); }
		}

		public double PictureHeightReal
		{
			get { return GetReal(numPictureHeight); }
			set { SetReal(numPictureHeight, value); }
		}

		public double TextAreaHeightReal
		{
			get { return GetReal(numTextAreaHeight); }
			set { SetReal(numTextAreaHeight, value); }
		}

		public double TextYOffsetReal
		{
			get { return GetReal(numTextOffset); }
			set { SetReal(numTextOffset, value); }
		}

		public bool Students
		{
			get { return chkStudents.Checked; }
			set { chkStudents.Checked = value; }
		}

		public bool Teachers
		{
			get { return chkTeachers.Checked; }
			set { chkTeachers.Checked = value; }
		}

		public bool Principals
		{
			get { return chkPrincipals.Checked; }
			set { chkPrincipals.Checked = value; }
		}

		public string StudentTextTemplate
		{
			get { return txtStudentTemplate.Text; }
			set { txtStudentTemplate.Text = value; }
		}

		public string TeacherTextTemplate
		{
			get { return txtTeacherTemplate.Text; }
			set { txtTeacherTemplate.Text = value; }
		}

		public string PrincipalTextTemplate
		{
			get { return txtPrincipalTemplate.Text; }
			set { txtPrincipalTemplate.Text = value; }
		}

		/// <summary>
		/// The index of the chosen person text layout.
		/// </summary>
		public int TextType
		{
			// Reads -1 when nothing is selected; the setter takes 0 to 2, the three texts added in
			// the constructor.
			get { return cmbTextType.SelectedIndex; }
			set { cmbTextType.SelectedIndex = value; }
		}

		public Composite_SortOrder SortOrder
		{
			// The list index is cast to the enum, so the items must stay in the enum's order;
			// index 1 reads as the member whose value is 1.
			get { return (Composite_SortOrder)cmbSortOrder.SelectedIndex; }
			set { cmbSortOrder.SelectedIndex = (int)value; }
		}

		public bool BuildCompositeByClass
		{
			get { return chkBuildByClass.Checked; }
			set { chkBuildByClass.Checked = value; }
		}

		/// <summary>
		/// The frame's name: empty for none, FrameData.BORDER_FRAME_NAME for the border, or a
		/// frame template; a name the list lacks is added to it.
		/// </summary>
		public string Frame
		{
			get { return cmbFrame.Text; }
			set
			{
				// FindStringExact ignores case, so an existing entry matches whatever its case;
				// otherwise Add returns the new item's index, which then becomes the selection.
				int index = cmbFrame.FindStringExact(value);
				cmbFrame.SelectedIndex = index >= 0 ? index : cmbFrame.Items.Add(value);
			}
		}

		public double FrameBorder
		{
			get { return GetReal(numBorderWidth); }
			set { SetReal(numBorderWidth, value); }
		}

		public bool FrameBorderAutoTrim
		{
			get { return chkBorderAutoTrim.Checked; }
			set { chkBorderAutoTrim.Checked = value; }
		}

		public FrameMethod FrameMethod
		{
			// The list index picks from FRAME_METHODS, so item 2 (text 482) yields
			// BorderMatAndShadow.
			get { return FRAME_METHODS[cmbFrameMethod.SelectedIndex]; }
			set { cmbFrameMethod.SelectedIndex = Array.IndexOf(FRAME_METHODS, value); }
		}

		/// <summary>
		/// The mask picture's path, or empty for none.
		/// </summary>
		public string Mask
		{
			get { return txtMask.Text; }
			set { txtMask.Text = value; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpContent = new System.Windows.Forms.GroupBox();
			this.radClass = new System.Windows.Forms.RadioButton();
			this.radSchool = new System.Windows.Forms.RadioButton();
			this.lblSegment = new System.Windows.Forms.Label();
			this.cmbSegment = new System.Windows.Forms.ComboBox();
			this.lblSubSegment = new System.Windows.Forms.Label();
			this.txtSubSegment = new System.Windows.Forms.TextBox();
			this.grpLayout = new System.Windows.Forms.GroupBox();
			this.lblPaper = new System.Windows.Forms.Label();
			this.numPaperWidth = new System.Windows.Forms.NumericUpDown();
			this.lblPaperX = new System.Windows.Forms.Label();
			this.numPaperHeight = new System.Windows.Forms.NumericUpDown();
			this.lblGrid = new System.Windows.Forms.Label();
			this.numColumns = new System.Windows.Forms.NumericUpDown();
			this.lblGridX = new System.Windows.Forms.Label();
			this.numRows = new System.Windows.Forms.NumericUpDown();
			this.grpCell = new System.Windows.Forms.GroupBox();
			this.lblPictureSize = new System.Windows.Forms.Label();
			this.numPictureWidth = new System.Windows.Forms.NumericUpDown();
			this.lblPictureX = new System.Windows.Forms.Label();
			this.numPictureHeight = new System.Windows.Forms.NumericUpDown();
			this.lblTextArea = new System.Windows.Forms.Label();
			this.numTextAreaHeight = new System.Windows.Forms.NumericUpDown();
			this.lblTextOffset = new System.Windows.Forms.Label();
			this.numTextOffset = new System.Windows.Forms.NumericUpDown();
			this.btnFont = new System.Windows.Forms.Button();
			this.btnForeColor = new System.Windows.Forms.Button();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.panelTextSample = new System.Windows.Forms.Panel();
			this.grpPersons = new System.Windows.Forms.GroupBox();
			this.chkStudents = new System.Windows.Forms.CheckBox();
			this.txtStudentTemplate = new System.Windows.Forms.TextBox();
			this.chkTeachers = new System.Windows.Forms.CheckBox();
			this.txtTeacherTemplate = new System.Windows.Forms.TextBox();
			this.chkPrincipals = new System.Windows.Forms.CheckBox();
			this.txtPrincipalTemplate = new System.Windows.Forms.TextBox();
			this.lblTextType = new System.Windows.Forms.Label();
			this.cmbTextType = new System.Windows.Forms.ComboBox();
			this.lblSortOrder = new System.Windows.Forms.Label();
			this.cmbSortOrder = new System.Windows.Forms.ComboBox();
			this.chkBuildByClass = new System.Windows.Forms.CheckBox();
			this.grpFrame = new System.Windows.Forms.GroupBox();
			this.lblFrame = new System.Windows.Forms.Label();
			this.cmbFrame = new System.Windows.Forms.ComboBox();
			this.panelBorder = new System.Windows.Forms.Panel();
			this.lblBorderWidth = new System.Windows.Forms.Label();
			this.numBorderWidth = new System.Windows.Forms.NumericUpDown();
			this.lblBorderColor = new System.Windows.Forms.Label();
			this.panelBorderColor = new System.Windows.Forms.Panel();
			this.btnBorderColor = new System.Windows.Forms.Button();
			this.chkBorderAutoTrim = new System.Windows.Forms.CheckBox();
			this.panelFrameMethod = new System.Windows.Forms.Panel();
			this.lblFrameMethod = new System.Windows.Forms.Label();
			this.cmbFrameMethod = new System.Windows.Forms.ComboBox();
			this.lblTransparentColor = new System.Windows.Forms.Label();
			this.panelTransparentColor = new System.Windows.Forms.Panel();
			this.btnTransparentColor = new System.Windows.Forms.Button();
			this.lblMask = new System.Windows.Forms.Label();
			this.txtMask = new System.Windows.Forms.TextBox();
			this.btnMask = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.grpContent.SuspendLayout();
			this.grpLayout.SuspendLayout();
			this.grpCell.SuspendLayout();
			this.grpPersons.SuspendLayout();
			this.grpFrame.SuspendLayout();
			this.panelBorder.SuspendLayout();
			this.panelFrameMethod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPaperWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaperHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPictureWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPictureHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextAreaHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// grpContent
			// 
			this.grpContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.radClass,
																				this.radSchool,
																				this.lblSegment,
																				this.cmbSegment,
																				this.lblSubSegment,
																				this.txtSubSegment});
			this.grpContent.Location = new System.Drawing.Point(8, 8);
			this.grpContent.Name = "grpContent";
			this.grpContent.Size = new System.Drawing.Size(300, 112);
			this.grpContent.TabIndex = 0;
			this.grpContent.Text = "Content";
			// 
			// radClass
			// 
			this.radClass.Checked = true;
			this.radClass.Location = new System.Drawing.Point(12, 18);
			this.radClass.Name = "radClass";
			this.radClass.Size = new System.Drawing.Size(100, 24);
			this.radClass.TabIndex = 0;
			this.radClass.Text = "Class";
			// 
			// radSchool
			// 
			this.radSchool.Location = new System.Drawing.Point(120, 18);
			this.radSchool.Name = "radSchool";
			this.radSchool.Size = new System.Drawing.Size(100, 24);
			this.radSchool.TabIndex = 1;
			this.radSchool.Text = "School";
			// 
			// lblSegment
			// 
			this.lblSegment.Location = new System.Drawing.Point(12, 48);
			this.lblSegment.Name = "lblSegment";
			this.lblSegment.Size = new System.Drawing.Size(104, 21);
			this.lblSegment.TabIndex = 2;
			this.lblSegment.Text = "Segment:";
			this.lblSegment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSegment
			// 
			this.cmbSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSegment.Location = new System.Drawing.Point(120, 48);
			this.cmbSegment.Name = "cmbSegment";
			this.cmbSegment.Size = new System.Drawing.Size(168, 21);
			this.cmbSegment.TabIndex = 3;
			// 
			// lblSubSegment
			// 
			this.lblSubSegment.Location = new System.Drawing.Point(12, 78);
			this.lblSubSegment.Name = "lblSubSegment";
			this.lblSubSegment.Size = new System.Drawing.Size(104, 21);
			this.lblSubSegment.TabIndex = 4;
			this.lblSubSegment.Text = "Sub-segment:";
			this.lblSubSegment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSubSegment
			// 
			this.txtSubSegment.Location = new System.Drawing.Point(120, 78);
			this.txtSubSegment.Name = "txtSubSegment";
			this.txtSubSegment.Size = new System.Drawing.Size(168, 20);
			this.txtSubSegment.TabIndex = 5;
			this.txtSubSegment.Text = "";
			// 
			// grpLayout
			// 
			this.grpLayout.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lblPaper,
																				this.numPaperWidth,
																				this.lblPaperX,
																				this.numPaperHeight,
																				this.lblGrid,
																				this.numColumns,
																				this.lblGridX,
																				this.numRows});
			this.grpLayout.Location = new System.Drawing.Point(8, 124);
			this.grpLayout.Name = "grpLayout";
			this.grpLayout.Size = new System.Drawing.Size(300, 84);
			this.grpLayout.TabIndex = 1;
			this.grpLayout.Text = "Layout";
			// 
			// lblPaper
			// 
			this.lblPaper.Location = new System.Drawing.Point(12, 20);
			this.lblPaper.Name = "lblPaper";
			this.lblPaper.Size = new System.Drawing.Size(104, 21);
			this.lblPaper.TabIndex = 0;
			this.lblPaper.Text = "Paper (W x H):";
			this.lblPaper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPaperWidth
			// 
			this.numPaperWidth.DecimalPlaces = 2;
			this.numPaperWidth.Increment = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.numPaperWidth.Location = new System.Drawing.Point(120, 20);
			this.numPaperWidth.Maximum = new System.Decimal(new int[] {
																		300,
																		0,
																		0,
																		0});
			this.numPaperWidth.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.numPaperWidth.Name = "numPaperWidth";
			this.numPaperWidth.Size = new System.Drawing.Size(76, 20);
			this.numPaperWidth.TabIndex = 1;
			this.numPaperWidth.Value = new System.Decimal(new int[] {
																	20,
																	0,
																	0,
																	0});
			// 
			// lblPaperX
			// 
			this.lblPaperX.Location = new System.Drawing.Point(198, 20);
			this.lblPaperX.Name = "lblPaperX";
			this.lblPaperX.Size = new System.Drawing.Size(12, 21);
			this.lblPaperX.TabIndex = 2;
			this.lblPaperX.Text = "x";
			this.lblPaperX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPaperHeight
			// 
			this.numPaperHeight.DecimalPlaces = 2;
			this.numPaperHeight.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.numPaperHeight.Location = new System.Drawing.Point(212, 20);
			this.numPaperHeight.Maximum = new System.Decimal(new int[] {
																		300,
																		0,
																		0,
																		0});
			this.numPaperHeight.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.numPaperHeight.Name = "numPaperHeight";
			this.numPaperHeight.Size = new System.Drawing.Size(76, 20);
			this.numPaperHeight.TabIndex = 3;
			this.numPaperHeight.Value = new System.Decimal(new int[] {
																		25,
																		0,
																		0,
																		0});
			// 
			// lblGrid
			// 
			this.lblGrid.Location = new System.Drawing.Point(12, 50);
			this.lblGrid.Name = "lblGrid";
			this.lblGrid.Size = new System.Drawing.Size(104, 21);
			this.lblGrid.TabIndex = 4;
			this.lblGrid.Text = "Columns x rows:";
			this.lblGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numColumns
			// 
			this.numColumns.Location = new System.Drawing.Point(120, 50);
			this.numColumns.Name = "numColumns";
			this.numColumns.Size = new System.Drawing.Size(76, 20);
			this.numColumns.TabIndex = 5;
			this.numColumns.Value = new System.Decimal(new int[] {
																	5,
																	0,
																	0,
																	0});
			// 
			// lblGridX
			// 
			this.lblGridX.Location = new System.Drawing.Point(198, 50);
			this.lblGridX.Name = "lblGridX";
			this.lblGridX.Size = new System.Drawing.Size(12, 21);
			this.lblGridX.TabIndex = 6;
			this.lblGridX.Text = "x";
			this.lblGridX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRows
			// 
			this.numRows.Location = new System.Drawing.Point(212, 50);
			this.numRows.Name = "numRows";
			this.numRows.Size = new System.Drawing.Size(76, 20);
			this.numRows.TabIndex = 7;
			this.numRows.Value = new System.Decimal(new int[] {
																4,
																0,
																0,
																0});
			// 
			// grpCell
			// 
			this.grpCell.Controls.AddRange(new System.Windows.Forms.Control[] {
																			this.lblPictureSize,
																			this.numPictureWidth,
																			this.lblPictureX,
																			this.numPictureHeight,
																			this.lblTextArea,
																			this.numTextAreaHeight,
																			this.lblTextOffset,
																			this.numTextOffset,
																			this.btnFont,
																			this.btnForeColor,
																			this.btnBackColor,
																			this.panelTextSample});
			this.grpCell.Location = new System.Drawing.Point(8, 212);
			this.grpCell.Name = "grpCell";
			this.grpCell.Size = new System.Drawing.Size(300, 196);
			this.grpCell.TabIndex = 2;
			this.grpCell.Text = "Picture and text";
			// 
			// lblPictureSize
			// 
			this.lblPictureSize.Location = new System.Drawing.Point(12, 20);
			this.lblPictureSize.Name = "lblPictureSize";
			this.lblPictureSize.Size = new System.Drawing.Size(104, 21);
			this.lblPictureSize.TabIndex = 0;
			this.lblPictureSize.Text = "Picture (W x H):";
			this.lblPictureSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPictureWidth
			// 
			this.numPictureWidth.DecimalPlaces = 2;
			this.numPictureWidth.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.numPictureWidth.Location = new System.Drawing.Point(120, 20);
			this.numPictureWidth.Maximum = new System.Decimal(new int[] {
																		300,
																		0,
																		0,
																		0});
			this.numPictureWidth.Name = "numPictureWidth";
			this.numPictureWidth.Size = new System.Drawing.Size(76, 20);
			this.numPictureWidth.TabIndex = 1;
			this.numPictureWidth.Value = new System.Decimal(new int[] {
																		2,
																		0,
																		0,
																		0});
			// 
			// lblPictureX
			// 
			this.lblPictureX.Location = new System.Drawing.Point(198, 20);
			this.lblPictureX.Name = "lblPictureX";
			this.lblPictureX.Size = new System.Drawing.Size(12, 21);
			this.lblPictureX.TabIndex = 2;
			this.lblPictureX.Text = "x";
			this.lblPictureX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPictureHeight
			// 
			this.numPictureHeight.DecimalPlaces = 2;
			this.numPictureHeight.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.numPictureHeight.Location = new System.Drawing.Point(212, 20);
			this.numPictureHeight.Maximum = new System.Decimal(new int[] {
																			300,
																			0,
																			0,
																			0});
			this.numPictureHeight.Name = "numPictureHeight";
			this.numPictureHeight.Size = new System.Drawing.Size(76, 20);
			this.numPictureHeight.TabIndex = 3;
			this.numPictureHeight.Value = new System.Decimal(new int[] {
																		25,
																		0,
																		0,
																		65536});
			// 
			// lblTextArea
			// 
			this.lblTextArea.Location = new System.Drawing.Point(12, 48);
			this.lblTextArea.Name = "lblTextArea";
			this.lblTextArea.Size = new System.Drawing.Size(104, 21);
			this.lblTextArea.TabIndex = 4;
			this.lblTextArea.Text = "Text area height:";
			this.lblTextArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTextAreaHeight
			// 
			this.numTextAreaHeight.DecimalPlaces = 2;
			this.numTextAreaHeight.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.numTextAreaHeight.Location = new System.Drawing.Point(120, 48);
			this.numTextAreaHeight.Maximum = new System.Decimal(new int[] {
																			300,
																			0,
																			0,
																			0});
			this.numTextAreaHeight.Name = "numTextAreaHeight";
			this.numTextAreaHeight.Size = new System.Drawing.Size(76, 20);
			this.numTextAreaHeight.TabIndex = 5;
			this.numTextAreaHeight.Value = new System.Decimal(new int[] {
																		5,
																		0,
																		0,
																		65536});
			// 
			// lblTextOffset
			// 
			this.lblTextOffset.Location = new System.Drawing.Point(12, 76);
			this.lblTextOffset.Name = "lblTextOffset";
			this.lblTextOffset.Size = new System.Drawing.Size(104, 21);
			this.lblTextOffset.TabIndex = 6;
			this.lblTextOffset.Text = "Text offset:";
			this.lblTextOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTextOffset
			// 
			this.numTextOffset.DecimalPlaces = 2;
			this.numTextOffset.Increment = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.numTextOffset.Location = new System.Drawing.Point(120, 76);
			this.numTextOffset.Maximum = new System.Decimal(new int[] {
																		300,
																		0,
																		0,
																		0});
			this.numTextOffset.Name = "numTextOffset";
			this.numTextOffset.Size = new System.Drawing.Size(76, 20);
			this.numTextOffset.TabIndex = 7;
			this.numTextOffset.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	65536});
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(12, 106);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(88, 24);
			this.btnFont.TabIndex = 8;
			this.btnFont.Text = "Font...";
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// btnForeColor
			// 
			this.btnForeColor.Location = new System.Drawing.Point(106, 106);
			this.btnForeColor.Name = "btnForeColor";
			this.btnForeColor.Size = new System.Drawing.Size(88, 24);
			this.btnForeColor.TabIndex = 9;
			this.btnForeColor.Text = "Text colour...";
			this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
			// 
			// btnBackColor
			// 
			this.btnBackColor.Location = new System.Drawing.Point(200, 106);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(88, 24);
			this.btnBackColor.TabIndex = 10;
			this.btnBackColor.Text = "Back colour...";
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// panelTextSample
			// 
			this.panelTextSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTextSample.Location = new System.Drawing.Point(12, 138);
			this.panelTextSample.Name = "panelTextSample";
			this.panelTextSample.Size = new System.Drawing.Size(276, 46);
			this.panelTextSample.TabIndex = 11;
			this.panelTextSample.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTextSample_Paint);
			// 
			// grpPersons
			// 
			this.grpPersons.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.chkStudents,
																				this.txtStudentTemplate,
																				this.chkTeachers,
																				this.txtTeacherTemplate,
																				this.chkPrincipals,
																				this.txtPrincipalTemplate,
																				this.lblTextType,
																				this.cmbTextType,
																				this.lblSortOrder,
																				this.cmbSortOrder,
																				this.chkBuildByClass});
			this.grpPersons.Location = new System.Drawing.Point(316, 8);
			this.grpPersons.Name = "grpPersons";
			this.grpPersons.Size = new System.Drawing.Size(300, 200);
			this.grpPersons.TabIndex = 3;
			this.grpPersons.Text = "Persons and text";
			// 
			// chkStudents
			// 
			this.chkStudents.Checked = true;
			this.chkStudents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStudents.Location = new System.Drawing.Point(12, 18);
			this.chkStudents.Name = "chkStudents";
			this.chkStudents.Size = new System.Drawing.Size(104, 24);
			this.chkStudents.TabIndex = 0;
			this.chkStudents.Text = "Students";
			// 
			// txtStudentTemplate
			// 
			this.txtStudentTemplate.Location = new System.Drawing.Point(120, 20);
			this.txtStudentTemplate.Name = "txtStudentTemplate";
			this.txtStudentTemplate.Size = new System.Drawing.Size(168, 20);
			this.txtStudentTemplate.TabIndex = 1;
			this.txtStudentTemplate.Text = "";
			// 
			// chkTeachers
			// 
			this.chkTeachers.Checked = true;
			this.chkTeachers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTeachers.Location = new System.Drawing.Point(12, 46);
			this.chkTeachers.Name = "chkTeachers";
			this.chkTeachers.Size = new System.Drawing.Size(104, 24);
			this.chkTeachers.TabIndex = 2;
			this.chkTeachers.Text = "Teachers";
			// 
			// txtTeacherTemplate
			// 
			this.txtTeacherTemplate.Location = new System.Drawing.Point(120, 48);
			this.txtTeacherTemplate.Name = "txtTeacherTemplate";
			this.txtTeacherTemplate.Size = new System.Drawing.Size(168, 20);
			this.txtTeacherTemplate.TabIndex = 3;
			this.txtTeacherTemplate.Text = "";
			// 
			// chkPrincipals
			// 
			this.chkPrincipals.Checked = true;
			this.chkPrincipals.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrincipals.Location = new System.Drawing.Point(12, 74);
			this.chkPrincipals.Name = "chkPrincipals";
			this.chkPrincipals.Size = new System.Drawing.Size(104, 24);
			this.chkPrincipals.TabIndex = 4;
			this.chkPrincipals.Text = "Principals";
			// 
			// txtPrincipalTemplate
			// 
			this.txtPrincipalTemplate.Location = new System.Drawing.Point(120, 76);
			this.txtPrincipalTemplate.Name = "txtPrincipalTemplate";
			this.txtPrincipalTemplate.Size = new System.Drawing.Size(168, 20);
			this.txtPrincipalTemplate.TabIndex = 5;
			this.txtPrincipalTemplate.Text = "";
			// 
			// lblTextType
			// 
			this.lblTextType.Location = new System.Drawing.Point(12, 106);
			this.lblTextType.Name = "lblTextType";
			this.lblTextType.Size = new System.Drawing.Size(104, 21);
			this.lblTextType.TabIndex = 6;
			this.lblTextType.Text = "Text:";
			this.lblTextType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbTextType
			// 
			this.cmbTextType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTextType.Location = new System.Drawing.Point(120, 106);
			this.cmbTextType.Name = "cmbTextType";
			this.cmbTextType.Size = new System.Drawing.Size(168, 21);
			this.cmbTextType.TabIndex = 7;
			// 
			// lblSortOrder
			// 
			this.lblSortOrder.Location = new System.Drawing.Point(12, 136);
			this.lblSortOrder.Name = "lblSortOrder";
			this.lblSortOrder.Size = new System.Drawing.Size(104, 21);
			this.lblSortOrder.TabIndex = 8;
			this.lblSortOrder.Text = "Sort students by:";
			this.lblSortOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSortOrder
			// 
			this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortOrder.Location = new System.Drawing.Point(120, 136);
			this.cmbSortOrder.Name = "cmbSortOrder";
			this.cmbSortOrder.Size = new System.Drawing.Size(168, 21);
			this.cmbSortOrder.TabIndex = 9;
			// 
			// chkBuildByClass
			// 
			this.chkBuildByClass.Location = new System.Drawing.Point(12, 166);
			this.chkBuildByClass.Name = "chkBuildByClass";
			this.chkBuildByClass.Size = new System.Drawing.Size(276, 24);
			this.chkBuildByClass.TabIndex = 10;
			this.chkBuildByClass.Text = "Build a school composite by class";
			// 
			// grpFrame
			// 
			this.grpFrame.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lblFrame,
																				this.cmbFrame,
																				this.panelBorder,
																				this.panelFrameMethod,
																				this.lblMask,
																				this.txtMask,
																				this.btnMask});
			this.grpFrame.Location = new System.Drawing.Point(316, 212);
			this.grpFrame.Name = "grpFrame";
			this.grpFrame.Size = new System.Drawing.Size(300, 196);
			this.grpFrame.TabIndex = 4;
			this.grpFrame.Text = "Frame";
			// 
			// lblFrame
			// 
			this.lblFrame.Location = new System.Drawing.Point(12, 20);
			this.lblFrame.Name = "lblFrame";
			this.lblFrame.Size = new System.Drawing.Size(104, 21);
			this.lblFrame.TabIndex = 0;
			this.lblFrame.Text = "Frame:";
			this.lblFrame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFrame
			// 
			this.cmbFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrame.Location = new System.Drawing.Point(120, 20);
			this.cmbFrame.Name = "cmbFrame";
			this.cmbFrame.Size = new System.Drawing.Size(168, 21);
			this.cmbFrame.TabIndex = 1;
			this.cmbFrame.SelectedIndexChanged += new System.EventHandler(this.cmbFrame_SelectedIndexChanged);
			// 
			// panelBorder
			// 
			this.panelBorder.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lblBorderWidth,
																				this.numBorderWidth,
																				this.lblBorderColor,
																				this.panelBorderColor,
																				this.btnBorderColor,
																				this.chkBorderAutoTrim});
			this.panelBorder.Location = new System.Drawing.Point(8, 48);
			this.panelBorder.Name = "panelBorder";
			this.panelBorder.Size = new System.Drawing.Size(284, 84);
			this.panelBorder.TabIndex = 2;
			this.panelBorder.Visible = false;
			// 
			// lblBorderWidth
			// 
			this.lblBorderWidth.Location = new System.Drawing.Point(4, 4);
			this.lblBorderWidth.Name = "lblBorderWidth";
			this.lblBorderWidth.Size = new System.Drawing.Size(104, 21);
			this.lblBorderWidth.TabIndex = 0;
			this.lblBorderWidth.Text = "Border width:";
			this.lblBorderWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numBorderWidth
			// 
			this.numBorderWidth.DecimalPlaces = 2;
			this.numBorderWidth.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.numBorderWidth.Location = new System.Drawing.Point(112, 4);
			this.numBorderWidth.Maximum = new System.Decimal(new int[] {
																		300,
																		0,
																		0,
																		0});
			this.numBorderWidth.Name = "numBorderWidth";
			this.numBorderWidth.Size = new System.Drawing.Size(76, 20);
			this.numBorderWidth.TabIndex = 1;
			// 
			// lblBorderColor
			// 
			this.lblBorderColor.Location = new System.Drawing.Point(4, 32);
			this.lblBorderColor.Name = "lblBorderColor";
			this.lblBorderColor.Size = new System.Drawing.Size(104, 21);
			this.lblBorderColor.TabIndex = 2;
			this.lblBorderColor.Text = "Border colour:";
			this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelBorderColor
			// 
			this.panelBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBorderColor.Location = new System.Drawing.Point(112, 34);
			this.panelBorderColor.Name = "panelBorderColor";
			this.panelBorderColor.Size = new System.Drawing.Size(40, 20);
			this.panelBorderColor.TabIndex = 3;
			this.panelBorderColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBorderColor_Paint);
			// 
			// btnBorderColor
			// 
			this.btnBorderColor.Location = new System.Drawing.Point(158, 32);
			this.btnBorderColor.Name = "btnBorderColor";
			this.btnBorderColor.Size = new System.Drawing.Size(30, 24);
			this.btnBorderColor.TabIndex = 4;
			this.btnBorderColor.Text = "...";
			this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
			// 
			// chkBorderAutoTrim
			// 
			this.chkBorderAutoTrim.Location = new System.Drawing.Point(112, 58);
			this.chkBorderAutoTrim.Name = "chkBorderAutoTrim";
			this.chkBorderAutoTrim.Size = new System.Drawing.Size(168, 24);
			this.chkBorderAutoTrim.TabIndex = 5;
			this.chkBorderAutoTrim.Text = "Auto trim";
			// 
			// panelFrameMethod
			// 
			this.panelFrameMethod.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.lblFrameMethod,
																						this.cmbFrameMethod,
																						this.lblTransparentColor,
																						this.panelTransparentColor,
																						this.btnTransparentColor});
			this.panelFrameMethod.Location = new System.Drawing.Point(8, 48);
			this.panelFrameMethod.Name = "panelFrameMethod";
			this.panelFrameMethod.Size = new System.Drawing.Size(284, 84);
			this.panelFrameMethod.TabIndex = 3;
			this.panelFrameMethod.Visible = false;
			// 
			// lblFrameMethod
			// 
			this.lblFrameMethod.Location = new System.Drawing.Point(4, 4);
			this.lblFrameMethod.Name = "lblFrameMethod";
			this.lblFrameMethod.Size = new System.Drawing.Size(104, 21);
			this.lblFrameMethod.TabIndex = 0;
			this.lblFrameMethod.Text = "Frame method:";
			this.lblFrameMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFrameMethod
			// 
			this.cmbFrameMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrameMethod.Location = new System.Drawing.Point(112, 4);
			this.cmbFrameMethod.Name = "cmbFrameMethod";
			this.cmbFrameMethod.Size = new System.Drawing.Size(168, 21);
			this.cmbFrameMethod.TabIndex = 1;
			// 
			// lblTransparentColor
			// 
			this.lblTransparentColor.Location = new System.Drawing.Point(4, 32);
			this.lblTransparentColor.Name = "lblTransparentColor";
			this.lblTransparentColor.Size = new System.Drawing.Size(104, 21);
			this.lblTransparentColor.TabIndex = 2;
			this.lblTransparentColor.Text = "Transparent colour:";
			this.lblTransparentColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelTransparentColor
			// 
			this.panelTransparentColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelTransparentColor.Location = new System.Drawing.Point(112, 34);
			this.panelTransparentColor.Name = "panelTransparentColor";
			this.panelTransparentColor.Size = new System.Drawing.Size(40, 20);
			this.panelTransparentColor.TabIndex = 3;
			this.panelTransparentColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTransparentColor_Paint);
			// 
			// btnTransparentColor
			// 
			this.btnTransparentColor.Location = new System.Drawing.Point(158, 32);
			this.btnTransparentColor.Name = "btnTransparentColor";
			this.btnTransparentColor.Size = new System.Drawing.Size(30, 24);
			this.btnTransparentColor.TabIndex = 4;
			this.btnTransparentColor.Text = "...";
			this.btnTransparentColor.Click += new System.EventHandler(this.btnTransparentColor_Click);
			// 
			// lblMask
			// 
			this.lblMask.Location = new System.Drawing.Point(12, 142);
			this.lblMask.Name = "lblMask";
			this.lblMask.Size = new System.Drawing.Size(104, 21);
			this.lblMask.TabIndex = 4;
			this.lblMask.Text = "Mask:";
			this.lblMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMask
			// 
			this.txtMask.Location = new System.Drawing.Point(120, 142);
			this.txtMask.Name = "txtMask";
			this.txtMask.Size = new System.Drawing.Size(132, 20);
			this.txtMask.TabIndex = 5;
			this.txtMask.Text = "";
			// 
			// btnMask
			// 
			this.btnMask.Location = new System.Drawing.Point(258, 140);
			this.btnMask.Name = "btnMask";
			this.btnMask.Size = new System.Drawing.Size(30, 24);
			this.btnMask.TabIndex = 6;
			this.btnMask.Text = "...";
			this.btnMask.Click += new System.EventHandler(this.btnMask_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(460, 420);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 5;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(541, 420);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 6;
			this.CancelBtn.Text = "Cancel";
			// 
			// AddComposieDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(624, 454);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	this.grpContent,
																	this.grpLayout,
																	this.grpCell,
																	this.grpPersons,
																	this.grpFrame,
																	this.OKBtn,
																	this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddComposieDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Composite";
			((System.ComponentModel.ISupportInitialize)(this.numPaperWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaperHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPictureWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPictureHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextAreaHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).EndInit();
			this.grpContent.ResumeLayout(false);
			this.grpLayout.ResumeLayout(false);
			this.grpCell.ResumeLayout(false);
			this.grpPersons.ResumeLayout(false);
			this.grpFrame.ResumeLayout(false);
			this.panelBorder.ResumeLayout(false);
			this.panelFrameMethod.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows a size and keeps its exact value, so a size the user leaves alone comes back as
		/// it was, not rounded to the control's decimal places.
		/// </summary>
		private static void SetReal(NumericUpDown control, double value)
		{
			// Assigning Value throws ArgumentOutOfRangeException outside the control's Minimum and
			// Maximum, before Tag is set.
			control.Value = (decimal)value;
			// Keeps the double itself, because the cast to decimal keeps at most 15 significant
			// digits: 0.1 + 0.2 (0.30000000000000004) would come back as 0.3.
			control.Tag = value;
		}

		/// <summary>
		/// The size the control holds: the exact value set, unless the user changed it.
		/// </summary>
		private static double GetReal(NumericUpDown control)
		{
			// Tag is converted the same way SetReal converted it, so an unchanged control compares
			// equal; after a user edit the shown decimal differs and is returned instead. A Tag
			// that isn't a double means SetReal never ran on this control.
			if (control.Tag is double && (decimal)(double)control.Tag == control.Value)
			{
				return (double)control.Tag;
			}
			return (double)control.Value;
		}

		/// <summary>
		/// Adds the frame templates of the database to the frame list.
		/// </summary>
		private void AddFrameTemplates()
		{
			ArrayList frames = new ArrayList();
			DBDatabase db = new DBDatabase();
			// If the database doesn't open, the list stays empty and only the empty and border
			// entries remain.
			if (db.Open())
			{
				new DBTemplateSingle(db.Handle, TemplateSingleTypes.FRAME).ReadTemplates(frames);
				// The connection is closed right after reading, and the names are then added in
				// the order ReadTemplates gave them.
				db.Close();
			}
			foreach (TemplateSingleData frame in frames)
			{
				cmbFrame.Items.Add(frame.Name);
			}
		}

		/// <summary>
		/// The border frame shows its width, colour and auto trim; another frame its method and
		/// transparent colour; no frame neither.
		/// </summary>
		private void cmbFrame_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Compared case-insensitively with the invariant culture, so the border entry is
			// recognised whatever its case.
			bool border = string.Compare(Frame, FrameData.BORDER_FRAME_NAME, true, CultureInfo.InvariantCulture) == 0;
			panelBorder.Visible = border;
			// Both panels sit at the same spot in the frame group, so at most one is shown; the
			// empty entry hides both.
			panelFrameMethod.Visible = !border && Frame != string.Empty;
		}

		private void btnFont_Click(object sender, System.EventArgs e)
		{
			using (FontDialog dlg = new FontDialog())
			{
				// Starts from the current font; on Cancel TextFont stays as it was and the sample
				// isn't redrawn.
				dlg.Font = TextFont;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					TextFont = dlg.Font;
					panelTextSample.Invalidate();
				}
			}
		}

		private void btnForeColor_Click(object sender, System.EventArgs e)
		{
			// TextForeColor is passed by ref so Choose can replace it, and the sample is repainted
			// only when Choose returns true.
			if (ColorSelectionDlg.Choose(this, ref TextForeColor, false))
			{
				panelTextSample.Invalidate();
			}
		}

		/// <summary>
		/// The text's back colour may be see-through, so its dialog offers alpha.
		/// </summary>
		private void btnBackColor_Click(object sender, System.EventArgs e)
		{
			if (ColorSelectionDlg.Choose(this, ref TextBackColor, true))
			{
				panelTextSample.Invalidate();
			}
		}

		private void btnBorderColor_Click(object sender, System.EventArgs e)
		{
			if (ColorSelectionDlg.Choose(this, ref FrameBorderColor, false))
			{
				panelBorderColor.Invalidate();
			}
		}

		private void btnTransparentColor_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the frame's transparent colour, repainting its own swatch.
			if (ColorSelectionDlg.Choose(this, ref FrameTransparentColor, false))
			{
				panelTransparentColor.Invalidate();
			}
		}

		private void btnMask_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// The filter lists only PNG files, labelled with text 944.
				dlg.Filter = ApplicationTexts.Global.Text(944) + " (*.png)|*.png";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Goes into the text box, where the user can still edit the path before
					// pressing OK.
					Mask = dlg.FileName;
				}
			}
		}

		/// <summary>
		/// A sample name in the text's font and colours.
		/// </summary>
		private void panelTextSample_Paint(object sender, PaintEventArgs e)
		{
			// The back colour is painted first so that the name is drawn on top of it.
			ColorSelectionDlg.PaintColor(e, panelTextSample, TextBackColor);
			using (SolidBrush brush = new SolidBrush(TextForeColor))
			{
				// Texts 330 and 331 are joined by a space and drawn 4 pixels in from the panel's
				// top left.
				e.Graphics.DrawString(ApplicationTexts.Global.Text(330) + " " + ApplicationTexts.Global.Text(331), TextFont, brush, 4, 4);
			}
		}

		private void panelBorderColor_Paint(object sender, PaintEventArgs e)
		{
			ColorSelectionDlg.PaintColor(e, panelBorderColor, FrameBorderColor);
		}

		private void panelTransparentColor_Paint(object sender, PaintEventArgs e)
		{
			ColorSelectionDlg.PaintColor(e, panelTransparentColor, FrameTransparentColor);
		}

		/// <summary>
		/// Refuses, with a message, fewer than one column or row and a picture without size; the
		/// dialog then stays open.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// The grid counts and the picture sizes come from controls left at NumericUpDown's
			// default minimum of 0, so 0 can reach these checks; the paper has minimum 0.1 and
			// isn't checked.
			if (ColumnsCount < 1 || RowsCount < 1)
			{
				MessageBox.Show(ApplicationTexts.Global.Text(22010), ApplicationTexts.Global.Text(3));
			}
			else if (PictureWidthReal <= 0 || PictureHeightReal <= 0)
			{
				MessageBox.Show(ApplicationTexts.Global.Text(22011), ApplicationTexts.Global.Text(3));
			}
			else
			{
				// Setting DialogResult here is what closes the modal dialog, since OKBtn carries
				// no DialogResult in the designer.
				DialogResult = DialogResult.OK;
			}
		}
	}
}
