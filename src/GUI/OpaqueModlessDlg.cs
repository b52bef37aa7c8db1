using System.Drawing;
using System.Windows.Forms;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.GUI
{
	public class OpaqueModlessDlg : Form
	{
		public delegate void OnBgOpacityChanged(int opacity, Color backColor);
		public event OnBgOpacityChanged BgOpacityChanged;
		public int BgOpacity;
		public Color BgBackColor;
		public bool AllowTransparentBackColor;
	}
}
