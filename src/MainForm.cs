/*
 * Holds the constants, working state and control fields of the template-editing main form, and
 * sets the form up. The parameterless constructor builds the designer controls, loads localized
 * dialog and menu texts, fills the auto-trim list and creates two modeless opacity dialogs owned
 * by the form. It then pins the form to the primary screen's working area and only after that
 * calls InitializeVisualEditor. The bool constructor runs InitializeComponent alone, so the fields
 * that only the parameterless constructor sets stay null. FormatProvider and Profile are built on
 * first access and cached, and Dispose frees the pens and brushes the form owns but leaves the
 * stock brushes alone.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;
using System.IO;
using System.Globalization;
using System.Text;


using TelbeLia.GUI;
using TelbeLia.Utilities;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.HaspUtil;
using TelbeLia.Controls;


namespace TelbeLia.TemplateMaker
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		#region Constants
		public const double def_width = 12.7;
		public const double def_height = 17.78;
		protected const string SAMPLE_IMAGE_NAME = "SampleImage.jpg";
		private const string GRID_SECTION = "Grid";
		private const string H_GRID = "HGrid";
		private const string V_GRID = "VGrid";
		#endregion
		#region Variables
		protected int _listPicturesDefHeight = 0;
		public UnitTypes Unit = UnitTypes.cm;

		/// <summary>
		/// Untyped ArrayList, so items come back as object and must be cast by whoever reads them.
		/// </summary>
		private ArrayList _persons = new ArrayList();

		protected bool _exit_on_cancel = false;

		private SegmentOrderData _segmentOrderData;
		private SegmentClassData _segmentOrderClassData;

		/// <summary>
		/// Created with true as part of field initialization, before either constructor body runs,
		/// so the editor object already exists when the parameterless constructor calls
		/// InitializeVisualEditor. After MainForm(bool) it exists but InitializeVisualEditor is
		/// never called on it.
		/// </summary>
		protected TemplateVisualEditor m_visualEditor = new TemplateVisualEditor(true);
		/// <summary>
		/// Created during field initialization, so every MainForm instance gets one whichever
		/// constructor is used.
		/// </summary>
		public HaspCntl m_hasp = new HaspCntl();
		protected TemplateBuilder m_builder = new TemplateBuilder();
		/// <summary>
		/// Stays Undefined until something assigns a concrete template type.
		/// </summary>
		private TemplateSingleTypes _template_type = TemplateSingleTypes.Undefined;
		private string _template_path = string.Empty;
		private string _template_name = string.Empty;
		private string _order_number = string.Empty;
		private string _class_name = string.Empty;

		/// <summary>
		/// Null until an element is assigned.
		/// </summary>
		private LargeInstance _one_large_element = null;

		private bool _allow_change_template_type = true;
		protected TemplateFileSingle _template_file = new TemplateFileSingle();
		protected DBDatabase _database;
		protected CommonConfigData _commonConfigData;
		protected PhotoLabData _photoLabData;
		protected CustomerData _photographer;
		protected string _sample_path = string.Empty;
		protected string m_baseFolder = string.Empty;
		protected string m_sampleName = string.Empty;
		protected bool m_useExternalMask;
		
		protected Image m_realModeImage = null;

		/// <summary>
		/// UnicodeEncoding encodes text as UTF-16.
		/// </summary>
		UnicodeEncoding _encoder = new UnicodeEncoding();

		Composite_Content _composite_content;

		/// <summary>
		/// Black pen of width 1, owned by the form and released in Dispose.
		/// </summary>
		Pen border_pen = new Pen(Brushes.Black, 1);
		/// <summary>
		/// Brushes.* are shared stock brushes; they must never be disposed through these fields.
		/// The two text brushes are the form's own and are replaced on each paint.
		/// </summary>
		Brush bg_brush = Brushes.LightGray;
		Brush text_brush = new SolidBrush(Color.Black);
		Brush text_bg_brush = new SolidBrush(Color.Transparent);
		/// <summary>
		/// Left null here and assigned a gray pen of width 1 only by the parameterless constructor.
		/// After MainForm(bool) it stays null, which is why Dispose calls Dispose on each entry
		/// through ?.
		/// </summary>
		Pen _black_pen;

		Pen _comp_item_def_pen = new Pen(Color.Gray, 2.0f);
		/// <summary>
		/// ControlPaint.LightLight gives a much lighter tint of LightGray for the default fill.
		/// </summary>
		SolidBrush _comp_item_def_brush = new SolidBrush(ControlPaint.LightLight(Color.LightGray));
		SolidBrush _comp_item_principal_brush = new SolidBrush(Color.MediumBlue);
		SolidBrush _comp_item_teacher_brush = new SolidBrush(Color.LightBlue);
		/// <summary>
		/// These three labels are looked up once, when the form is created, and wrapped in
		/// brackets, e.g. a looked-up text "X" becomes "[ X ]". A later change of application
		/// language will not update them on an existing form.
		/// </summary>
		string _comp_item_def_text = "[ " + TelbeLia.Utilities.ApplicationTexts.Global.Text(8503) + " ]";
		string _comp_item_principal_text = "[ " + TelbeLia.Utilities.ApplicationTexts.Global.Text(8504) + " ]";
		string _comp_item_teacher_text = "[ " + TelbeLia.Utilities.ApplicationTexts.Global.Text(8505) + " ]";

		public bool IsSpreadAlbumPage = false;
		public bool SaveAlbumPageAsTemplate = false;
		public bool ShowSaveAsTemplateDialog = false;

		/// <summary>
		/// Returning false means a thumbnail build that uses this callback is never asked to abort.
		/// </summary>
		public bool ThumbnailCallback()
		{// Do not change. Delegate callback
			return false;
		}
		/// <summary>
		/// Dark gray pen, 4 units wide, owned by the form and released in Dispose.
		/// </summary>
		private Pen _pen = new Pen(new SolidBrush(Color.FromArgb(100, 100, 100)), 4);
		public string AlbumImageFolder = string.Empty;
		public bool ReadConfiguration = true;
		private bool m_allowCompoundBackground = true;
		BgFileElement.MultipleBgItem[] m_items;
		/// <summary>
		/// One color dialog is created with the form and reused for each color choice, not created
		/// per use.
		/// </summary>
		ColorSelectionDlg m_selectColorDlg = new ColorSelectionDlg();
		/// <summary>
		/// Starts true, so the template counts as ready until something clears the flag.
		/// </summary>
		bool m_templateIsReady = true; 

		/// <summary>
		/// Both opacity dialogs are created only by the parameterless constructor and stay null
		/// after MainForm(bool).
		/// </summary>
		OpaqueModlessDlg _opaque_dlg;
		OpaqueModlessDlg _element_opaque_dlg;

		protected float one_large_element_cf = 0.2f;

		#endregion
		#region Controls
		private MenuItemEx menuItem5;
		private System.Windows.Forms.ListView listPictures;
		private System.Windows.Forms.PictureBox backPreviewPicture;
		private System.Windows.Forms.Button addBtn;
		private System.Windows.Forms.Button fillRightBtn;
		private System.Windows.Forms.Button fillLeftBtn;
		private System.Windows.Forms.Button fillTopBtn;
		private System.Windows.Forms.Button fillBottomBtn;
		private MenuItemEx selectAllMnu;
		public System.Windows.Forms.PictureBox PreviewPicture;
		private MenuItemEx fileOpenMnu;
		private MenuItemEx fileSaveMnu;
		private MenuItemEx fileSaveAsMnu;
		private MenuItemEx fileExitMnu;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
		private System.Windows.Forms.OpenFileDialog OpenFileDialog;
		private MenuItemEx fileNewCtl;
		private System.Windows.Forms.Button selBtn;
		private System.Windows.Forms.Button delBtn;
		private System.Windows.Forms.GroupBox grpFill;
		private System.Windows.Forms.Button addTxtBtn;
		private System.Windows.Forms.Button addBgBtn;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.OpenFileDialog OpenBgDlg;
		private System.Windows.Forms.GroupBox grpPaper;
		private System.Windows.Forms.NumericUpDown paperHCtl;
		private System.Windows.Forms.NumericUpDown paperWCtl;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown gridHCtl;
		private System.Windows.Forms.NumericUpDown gridWCtl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown shrinkCtl;
		private System.Windows.Forms.CheckBox snapGridCtl;
		private MenuItemEx menuItemEditorOptions;
		private MenuItemEx fileCreateSamplesMnu;
		private MenuItemEx AboutMnu;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox autoTrimCtl;
		private System.Windows.Forms.Label bgColorCtl;
		private System.Windows.Forms.Button bgColorCtl2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton radBackFrame;
		private System.Windows.Forms.RadioButton radBackBackground;
		private System.Windows.Forms.GroupBox grpBackground;
		private System.Windows.Forms.Button outputSetsCtl;
		private System.Windows.Forms.RadioButton radBgColor;
		private System.Windows.Forms.RadioButton radBgPicture;
		private System.Windows.Forms.Button bgFileCtl;
		private System.Windows.Forms.GroupBox grpCntl;
		private MenuItemEx newPackageMnu;
		private MenuItemEx newFrameMnu;
		private MenuItemEx newSpecialMnu;
		private MenuItemEx templatePropMnu;
		private System.Windows.Forms.Button btnFrameFile;
		private System.Windows.Forms.Button btnFrameSampleFile;
		private MenuItemEx fileOpenPackageMnu;
		private MenuItemEx fileOpenFrameMnu;
		private MenuItemEx fileOpenSpecialMnu;
		private System.Windows.Forms.HScrollBar imageToFrameCtl;
		private System.Windows.Forms.HScrollBar frameToImageCtl;
		private System.Windows.Forms.Button makeFrameBtn;
		private System.Windows.Forms.Label lblPaperSize;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpFading;
		private System.Windows.Forms.GroupBox grpMaskBuild;
		private System.Windows.Forms.RadioButton radBuildMask;
		private System.Windows.Forms.RadioButton radExternalMask;
		private System.Windows.Forms.GroupBox grpMaskExtern;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtExternalMask;
		private System.Windows.Forms.Button btnBrowseMaskFile;
		private System.Windows.Forms.Button btnTemplate;
		public System.Windows.Forms.ContextMenu contextMenuTemplate;
		private MenuItemEx menuItemFrame;
		private MenuItemEx menuItemSpecial;
		private MenuItemEx menuItemPackage;
		private MenuItemEx menuItemRotate;
		private MenuItemEx menuItemAlign;
		private MenuItemEx menuItemAlignLeft;
		private MenuItemEx menuItemAlignCenter;
		private MenuItemEx menuItemAlignRight;
		private MenuItemEx menuItemAlignTop;
		private MenuItemEx menuItemMiddle;
		private MenuItemEx menuItemAlignBottom;
		private MenuItemEx menuItem6;
		private MenuItemEx menuItemSpace;
		private MenuItemEx menuItemHConcatenate;
		private MenuItemEx menuItemVConcatenate;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private MenuItemEx newCompositeItem;
		private System.Windows.Forms.GroupBox grpBackType;
		private System.Windows.Forms.GroupBox grpFrame;
		private MenuItemEx mnuFile;
		private MenuItemEx mnuItEdit;
		public System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.CheckBox chkOneLarge;
		private MenuItemEx menuItem23;
		private MenuItemEx menuItem24;
		private MenuItemEx menuItem25;
		private MenuItemEx menuItem26;
		private MenuItemEx menuItem27;
		private MenuItemEx menuItem28;
		private MenuItemEx menuItem29;
		private MenuItemEx menuItem30;
		private MenuItemEx menuItem31;
		private MenuItemEx menuItem32;
		private MenuItemEx menuItem33;
		private MenuItemEx menuItem34;
		private MenuItemEx menuItem35;
		private MenuItemEx menuItem36;
		private MenuItemEx menuItem37;
		private MenuItemEx menuItem38;
		private MenuItemEx menuItemCenter;
		private MenuItemEx menuItemHCenter;
		private MenuItemEx menuItemVCenter;
		private MenuItemEx menuItem39;
		private MenuItemEx menuItem40;
		private MenuItemEx menuItem45;
		private MenuItemEx menuItem44;
		private System.Windows.Forms.MenuItem menuItemAlignToGrid;
		private System.Windows.Forms.MenuItem menuItem46;
		private System.Windows.Forms.MenuItem menuItem47;
		private System.Windows.Forms.MenuItem menuItem48;
		private System.Windows.Forms.MenuItem menuItem49;
		private System.Windows.Forms.MenuItem mnuItRotate0;
		private System.Windows.Forms.MenuItem mnuItRotate90;
		private System.Windows.Forms.MenuItem mnuItRotate180;
		private System.Windows.Forms.MenuItem mnuItRotate270;
		private System.Windows.Forms.MenuItem mnuItRotateMore;
		private System.Windows.Forms.MenuItem menuItem56;
		private System.Windows.Forms.MenuItem mnuItRotateLess;
		private System.Windows.Forms.MenuItem menuItem59;
		private System.Windows.Forms.MenuItem mnuItRotateOther;
		private MenuItemEx mnuHelp;
		private MenuItemEx mnuItEdSep1;
		private MenuItemEx menuItemSep3;
		private System.Windows.Forms.MenuItem mnuOpaque;
		private System.Windows.Forms.MenuItem mnuTools;
		private System.Windows.Forms.MenuItem menuItemMakeSize;
		private System.Windows.Forms.MenuItem mnuMakeSameWidth;
		private System.Windows.Forms.MenuItem mnuMakeSameHeight;
		private System.Windows.Forms.MenuItem mnuMakeSameSize;
		private System.Windows.Forms.MenuItem mnuSwitchOrientation;
		private System.Windows.Forms.MenuItem mnuProperties;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnuItemHCenterInSpread;
		private System.Windows.Forms.MenuItem mnuItmOrder;
		private System.Windows.Forms.MenuItem mnuItmSendToBack;
		private System.Windows.Forms.MenuItem mnuItmBringToFront;
		private System.Windows.Forms.MenuItem mnuItmMoveBackward;
		private System.Windows.Forms.MenuItem mnuItmMoveForward;
		private System.Windows.Forms.MenuItem mnuElementOpaque;
		private System.Windows.Forms.ComboBox cmbFrameMethod;
		private System.Windows.Forms.Label lblFrameMethod;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button btnMask;
		private System.Windows.Forms.TextBox txtMask;
		private System.Windows.Forms.Label lblMask;
		private System.Windows.Forms.MenuItem mnuElementLock;
		private System.Windows.Forms.MenuItem mnuElLockUnlock;
		private System.Windows.Forms.MenuItem mnuElLockFixedSize;
		private System.Windows.Forms.MenuItem mnuElLockReadOnly;
		private System.Windows.Forms.Button btnText;
		public System.Windows.Forms.ContextMenu contextMenuClipart;
		private System.Windows.Forms.MenuItem miBitmap;
		private System.Windows.Forms.MenuItem miStamp;
		private System.Windows.Forms.MenuItem mnuItemBackgroundLock;
		private System.Windows.Forms.MenuItem mnuItEdSep2;
		public System.Windows.Forms.ContextMenu contextMenu;
		private MenuItemEx menuItemEx2;
		private MenuItemEx menuItemEx3;
		private MenuItemEx menuItemEx4;
		private MenuItemEx menuItemEx5;
		private MenuItemEx menuItemEx6;
		private MenuItemEx menuItemEx7;
		private MenuItemEx menuItemEx8;
		private MenuItemEx menuItemEx9;
		private System.Windows.Forms.MenuItem menuItem65;
		private System.Windows.Forms.MenuItem menuItem66;
		private MenuItemEx menuItemEx10;
		private MenuItemEx menuItemEx11;
		private MenuItemEx menuItemEx12;
		private MenuItemEx menuItemEx13;
		private MenuItemEx menuItemEx14;
		private MenuItemEx menuItemEx15;
		private MenuItemEx menuItemEx16;
		private MenuItemEx menuItemEx17;
		private MenuItemEx menuItemEx18;
		private MenuItemEx menuItemEx19;
		private MenuItemEx menuItemEx20;
		private MenuItemEx menuItemEx21;
		private MenuItemEx menuItemEx22;
		private MenuItemEx menuItemEx23;
		private MenuItemEx menuItemEx24;
		private MenuItemEx menuItemEx25;
		private MenuItemEx menuItemEx26;
		private MenuItemEx menuItemEx27;
		private MenuItemEx menuItemEx28;
		private MenuItemEx menuItemEx29;
		private MenuItemEx menuItemEx30;
		private MenuItemEx menuItemEx31;
		private System.Windows.Forms.MenuItem menuItem67;
		private MenuItemEx menuItemEx32;
		private MenuItemEx menuItemEx33;
		private System.Windows.Forms.MenuItem menuItem68;
		private System.Windows.Forms.MenuItem menuItem69;
		private System.Windows.Forms.MenuItem menuItem70;
		private System.Windows.Forms.MenuItem menuItem71;
		private System.Windows.Forms.MenuItem menuItem72;
		private System.Windows.Forms.MenuItem menuItem73;
		private System.Windows.Forms.MenuItem menuItem74;
		private System.Windows.Forms.MenuItem menuItem75;
		private System.Windows.Forms.MenuItem menuItem76;
		private System.Windows.Forms.MenuItem menuItem77;
		private System.Windows.Forms.MenuItem menuItem78;
		private System.Windows.Forms.MenuItem menuItem79;
		private System.Windows.Forms.MenuItem menuItem80;
		private System.Windows.Forms.MenuItem menuItem81;
		private System.Windows.Forms.MenuItem menuItem82;
		private System.Windows.Forms.MenuItem menuItem83;
		private MenuItemEx mnuOpenBaseComposite;
		#endregion

		/// <summary>
		/// Runs only InitializeComponent. It skips localization, the auto-trim list, both opacity
		/// dialogs, _black_pen, the fixed size and InitializeVisualEditor. The forTexts argument is
		/// not read.
		/// </summary>
		public MainForm(bool forTexts)
		{
			InitializeComponent();
		}
		public MainForm()
		{
			InitializeComponent();

			_black_pen = new Pen(Color.Gray, 1);

			#region Locale texts
			// Prefix joined to each menu's field name to form its text key, e.g.
			// "TemplateMakerLib.mainMenu".
			string componentName = "TemplateMakerLib.";

			TelbeLia.Utilities.ApplicationTexts.Global.SetDialogTexts(this);

			TelbeLia.Utilities.ApplicationTexts.Global.SetMenuTexts(this.mainMenu, componentName + "mainMenu");
			TelbeLia.Utilities.ApplicationTexts.Global.SetMenuTexts(this.contextMenuTemplate, componentName + "contextMenuTemplate");
			TelbeLia.Utilities.ApplicationTexts.Global.SetMenuTexts(this.contextMenuClipart, componentName + "contextMenuClipart");
			#endregion
			#region Auto trim it
			autoTrimCtl.Items.Add(new NameIDData((int)AutoTrimTypes.none, TelbeLia.Utilities.AutoTrimTypesNameConvertor.ToString(AutoTrimTypes.none)));
			autoTrimCtl.Items.Add(new NameIDData((int)AutoTrimTypes.perBoarder, TelbeLia.Utilities.AutoTrimTypesNameConvertor.ToString(AutoTrimTypes.perBoarder)));
			// The enum value is used as the list index. It lands on the none entry only if none is
			// numerically equal to its position in the list, which holds while the items are added
			// in enum order starting at zero.
			autoTrimCtl.SelectedIndex = (int)AutoTrimTypes.none;
			#endregion

			_opaque_dlg = new OpaqueModlessDlg();
			// Opacity changes in this dialog go to opaque_dlg_OpacityChanged. Its Closing event
			// goes to _opaque_dlg_Closing.
			_opaque_dlg.BgOpacityChanged += new OpaqueModlessDlg.OnBgOpacityChanged(opaque_dlg_OpacityChanged);
			_opaque_dlg.Closing += new CancelEventHandler(_opaque_dlg_Closing);
			// Making the form the owner keeps the modeless dialog above it and minimizes the
			// dialog along with it.
			_opaque_dlg.Owner = this;

			_element_opaque_dlg = new OpaqueModlessDlg();
			_element_opaque_dlg.BgOpacityChanged += new OpaqueModlessDlg.OnBgOpacityChanged(element_opaque_dlg_OpacityChanged);
			_element_opaque_dlg.Closing += new CancelEventHandler(_element_opaque_dlg_Closing);
			// Only the element opacity dialog allows a transparent back color. The background
			// dialog keeps its default for this setting.
			_element_opaque_dlg.AllowTransparentBackColor = true;
			_element_opaque_dlg.Owner = this;

			Point pt = new Point(0,0);
			this.Location = pt;
			// The chained assignment sets the minimum, maximum and current size to the same
			// working-area size. Together with the location (0,0), this keeps the form filling the
			// primary screen and stops the user from resizing it.
			this.MinimumSize  = this.MaximumSize = this.Size = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Size;

			// Called last, after localization, the dialogs and the final size are in place.
			InitializeVisualEditor();
		}

		CultureInfo _formatProvider;
		/// <summary>
		/// Built once on first use from a new instance of the current culture. A CultureInfo made
		/// with the constructor is writable, so its NumberFormat can be changed. The decimal
		/// separator is then forced to "." and the group separator to ",". For example, 12.7
		/// formats as "12.7" and "12.7" parses back to 12.7 even where the user's locale writes
		/// "12,7".
		/// </summary>
		private CultureInfo FormatProvider
		{
			get
			{
				if (this._formatProvider == null)
				{
					this._formatProvider = new CultureInfo(CultureInfo.CurrentCulture.LCID);
					this._formatProvider.NumberFormat.NumberDecimalSeparator = ".";
					this._formatProvider.NumberFormat.NumberGroupSeparator = ",";
				}
				return _formatProvider;
			}
		}

		string _profile = string.Empty;
		/// <summary>
		/// Resolved on first access to the file TemlateMaker.ini in the application's startup
		/// folder and cached. The empty-string check is what triggers the one-time build.
		/// </summary>
		private string Profile
		{
			get
			{
				if (_profile == string.Empty)
				{
					_profile = Path.Combine(Application.StartupPath, @"TemlateMaker.ini");
				}
				return _profile;
			}
		}

		/// <summary>
		/// Releases the designer container first, then the pens and brushes the form created
		/// itself. bg_brush is deliberately left out of the list because it refers to a stock
		/// brush. The null-conditional call covers _black_pen, which is null when the form was
		/// built with MainForm(bool).
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				foreach (IDisposable graphics in new IDisposable[] { border_pen, text_brush, text_bg_brush, _black_pen, _comp_item_def_pen,
					_comp_item_def_brush, _comp_item_principal_brush, _comp_item_teacher_brush, _pen })
				{
					graphics?.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Null until a selection of indices is stored.
		/// </summary>
		int[] _arSelectedIndices = null;

	}
}
