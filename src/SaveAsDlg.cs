using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class SaveAsDlg : Form
	{
		public string m_baseFolder = string.Empty;
		public string m_path = string.Empty;
		public OutputSetData m_outputSet;

		public SaveAsDlg(DBDatabase database, TemplateFileSingle templateFile) { }
	}
}
