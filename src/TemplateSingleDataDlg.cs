using System.Collections;
using System.Windows.Forms;
using TelbeLia.Objects;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class TemplateSingleDataDlg : Form
	{
		public TemplateSingleTypes TemplateType;
		public bool AllowSelectEmptyItem;
		public bool AllowMutliselect;
		public ArrayList Exclude;
		public TemplateSingleData TemplateData;
	}
}
