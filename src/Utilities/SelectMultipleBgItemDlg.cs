using System.Windows.Forms;
using TelbeLia.Files;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.Utilities
{
	public class SelectMultipleBgItemDlg : Form
	{
		public BgFileElement.MultipleBgItemType ItemType;

		public SelectMultipleBgItemDlg(BgFileElement bgElement) { }
	}
}
