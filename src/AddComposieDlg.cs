using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Objects;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class AddComposieDlg : Form
	{
		public Composite_Content Content;
		public string Segment = string.Empty;
		public string SubSegment = string.Empty;
		public double PaperWidthReal, PaperHeightReal;
		public int ColumnsCount, RowsCount;
		public double PictureWidthReal, PictureHeightReal, TextAreaHeightReal, TextYOffsetReal;
		public Font TextFont;
		public Color TextForeColor, TextBackColor;
		public bool Students, Teachers, Principals;
		public string StudentTextTemplate = string.Empty, TeacherTextTemplate = string.Empty, PrincipalTextTemplate = string.Empty;
		public int TextType;
		public Composite_SortOrder SortOrder;
		public bool BuildCompositeByClass;
		public string Frame = string.Empty;
		public double FrameBorder;
		public Color FrameBorderColor;
		public bool FrameBorderAutoTrim;
		public FrameMethod FrameMethod;
		public Color FrameTrasparentColor;
		public string Mask = string.Empty;

		public AddComposieDlg(bool newComposite, bool contentEditable) { }
	}
}
