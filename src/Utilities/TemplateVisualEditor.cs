using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;

// SKELETON: signatures the callers use; the bodies are to be written.
namespace TelbeLia.Utilities
{
	public delegate void TemplateChangedDelegate(object sender, EventArgs e);

	public class TemplateVisualEditor
	{
		public enum FillDirection { LEFT, RIGHT, TOP, BOTTOM }
		public enum AlignDirection { Left, Center, Right, Top, Middle, Bottom }
		public enum ConcatenateDirection { ConcatenateH, ConcatenateV }
		public enum Side { Width, Height, Both }
		public enum TemplateElementType
		{
			WHOLE_TEMPLATE,
			FRAME_DESIGN,
			Frame = FRAME_DESIGN,
			SPECIAL_PURPOSE,
			Special = SPECIAL_PURPOSE,
			PHOTO_PACKAGE,
			Group = PHOTO_PACKAGE
		}

		public delegate int AddTemplateElementCallback(TemplateElementType type, int x, int y);

		public event TemplateChangedDelegate TemplateChanged;

		public Form m_form;
		public Button m_selButton, m_delButton, m_txtButton, m_rtfTextButton, m_picButton, m_outputSetsCtl;
		public Button m_fillBottomBtn, m_fillTopBtn, m_fillLeftBtn, m_fillRightBtn;
		public ListView m_listElements;
		public PictureBox m_previewPicture, m_backPreviewPicture;
		public NumericUpDown m_paperWCtl, m_paperHCtl, m_gridWCtl, m_gridHCtl;
		public CheckBox m_snapGridCtl;
		public AddTemplateElementCallback AddTemplateElement;
		public ArrayList m_elements = new ArrayList();
		public ArrayList m_outputSets = new ArrayList();
		public DBDatabase m_database;
		public UnitTypes m_unit = UnitTypes.cm;
		public int m_dpi = 96;
		public bool m_calc;
		public bool m_useTemplateMakerMenu;
		public int m_lastElNumber = 1;
		public bool m_showSegmentDynamicMenu, m_allowSegmentClassDynamicText, m_allowSegmentPersonDynamicText;
		public TemplateSingleTypes m_templateType;
		public string m_segment = string.Empty;
		public string m_defText = string.Empty;
		public bool m_bBgIsFrame;
		public TemplateElementType m_templateElType;
		public bool AllowDeleteCompositeItem;

		public TemplateVisualEditor(bool calc) { }

		public void Init() { throw new NotImplementedException(); }
		public void PaperChanged() { throw new NotImplementedException(); }
		public double CurrentUnitToCm(double x) { throw new NotImplementedException(); }
		public double CmToCurrentUnit(double x) { throw new NotImplementedException(); }
		public int ToPixelW(double real) { throw new NotImplementedException(); }
		public int ToPixelH(double real) { throw new NotImplementedException(); }
		public double ToRealW(int pixels) { throw new NotImplementedException(); }
		public double ToRealH(int pixels) { throw new NotImplementedException(); }
		public void TemplateToCm() { throw new NotImplementedException(); }
		public void TemplateFromCm() { throw new NotImplementedException(); }
		public void ReadOutputSets() { throw new NotImplementedException(); }
		public bool ProcessDialogKey(Keys keyData) { throw new NotImplementedException(); }

		public int AddElement(TmplFileElement el) { throw new NotImplementedException(); }
		public int AddElement(TmplFileElement el, bool selected, bool keepSelection) { throw new NotImplementedException(); }
		public int AddElementToEditor(TmplFileElement el) { throw new NotImplementedException(); }
		public void DeleteElement(int index) { throw new NotImplementedException(); }
		public void DeleteElement(TmplFileElement el) { throw new NotImplementedException(); }
		public void ClearElements() { throw new NotImplementedException(); }
		public TmplFileElement GetNextElementByOrder(TmplFileElement el) { throw new NotImplementedException(); }
		public bool IsOldElementOrderStyleTempalate(ArrayList elements) { throw new NotImplementedException(); }
		public void SetElementOrder(ArrayList elements) { throw new NotImplementedException(); }

		public int[] GetSelectedElementIndices() { throw new NotImplementedException(); }
		public int[] GetSelectedUnlockedElementIndices() { throw new NotImplementedException(); }
		public int[] GetSelectedEditabelElementIndices() { throw new NotImplementedException(); }
		public int[] GetReadonlyElementIndices() { throw new NotImplementedException(); }
		public bool IsItemFirstSel(int index) { throw new NotImplementedException(); }
		public void SelectAllElements(bool select) { throw new NotImplementedException(); }
		public void LockSelectedElements(EditTypes editType) { throw new NotImplementedException(); }
		public bool GetLockForSelectedElements(ref EditTypes editType) { throw new NotImplementedException(); }

		public void Align(AlignDirection direction) { throw new NotImplementedException(); }
		public void Concatenate(ConcatenateDirection direction, int space) { throw new NotImplementedException(); }
		public void HCenterPage() { throw new NotImplementedException(); }
		public void VCenterPage() { throw new NotImplementedException(); }
		public void HCenterCurrentSpread() { throw new NotImplementedException(); }
		public void MakeSameSize(Side side, bool keepProportions) { throw new NotImplementedException(); }
		public void RotateSelectedElements(int rotate, bool relative) { throw new NotImplementedException(); }
		public void SwitchSelectedElementsOrientation() { throw new NotImplementedException(); }
		public void SendToBack(int[] indices) { throw new NotImplementedException(); }
		public void SendToFront(int[] indices) { throw new NotImplementedException(); }
		public void MoveBackward(int index) { throw new NotImplementedException(); }
		public void MoveForward(int index) { throw new NotImplementedException(); }
		public void Fill(TmplFileElement el, FillDirection direction, bool stopAtElements) { throw new NotImplementedException(); }
		public void EditSelectedElement() { throw new NotImplementedException(); }
		public void AddBitmap(string clipartFolder) { throw new NotImplementedException(); }
		public void AddStamp(string clipartFolder) { throw new NotImplementedException(); }
		public void addTemplateBtn_Click(object sender, EventArgs e) { throw new NotImplementedException(); }

		public void DrawGrid(Graphics g, Pen pen) { throw new NotImplementedException(); }
		public bool SnapToGrid() { throw new NotImplementedException(); }
		public void SnapElToGrid(TmplFileElement el) { throw new NotImplementedException(); }
		public ArrayList ToGridPoints(int cols, int rows, ref PointF start, ref PointF end) { throw new NotImplementedException(); }
		public bool SnapToGrid(int cols, int rows, bool orderByDistance) { throw new NotImplementedException(); }
		public bool ResizeCompositElements(double pictureWidth, double pictureHeight, double textAreaHeight, double textYOffset) { throw new NotImplementedException(); }

		public static void OnException(Exception e) { throw new NotImplementedException(); }
		public static void VerifyTemplateBackgrond(TemplateFile file) { throw new NotImplementedException(); }
		public static void SetMultipleBgCenterLayout(TemplateFile file) { throw new NotImplementedException(); }
		public static void SetMultipleBgLeftRightLayout(TemplateFile file) { throw new NotImplementedException(); }
		public static void SetMultipleBgImage(BgFileElement.MultipleBgItem[] items, TemplateFile file, string imagePath) { throw new NotImplementedException(); }
		public static void SetMultipleBgColor(BgFileElement.MultipleBgItem[] items, TemplateFile file, Color color) { throw new NotImplementedException(); }
		public static void SetMultipleBgColor(BgFileElement.MultipleBgItem[] items, TemplateFile file, Color color, bool changeTemplate) { throw new NotImplementedException(); }
		public static void SetMultipleBgOpacity(BgFileElement.MultipleBgItem[] items, TemplateFile file, int opacity) { throw new NotImplementedException(); }
	}
}
