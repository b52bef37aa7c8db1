using System.Windows.Forms;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class SelectMaskDlg : Form
	{
		public string MasksFolder = string.Empty;
		public bool AllowMasksAddition;
		public string Mask = string.Empty;
	}
}
