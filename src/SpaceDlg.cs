using System.Windows.Forms;
using TelbeLia.Utilities;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class SpaceDlg : Form
	{
		public int Space;

		public SpaceDlg(TemplateVisualEditor visualEditor, bool horizontal) { }
	}
}
