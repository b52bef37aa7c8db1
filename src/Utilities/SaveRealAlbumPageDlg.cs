using System.Windows.Forms;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.Utilities
{
	public class SaveRealAlbumPageDlg : Form
	{
		public bool SaveAsTemplateSet;
	}
}
