using System.Windows.Forms;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class AboutDlg : Form
	{
	}
}
