using System.Drawing;
using System.Windows.Forms;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.GUI
{
	public class ColorSelectionDlg : Form
	{
		public Color SelectedColor;
		public bool ShowAdvancedMode;
	}
}
