using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;

// SKELETON: members the callers use; the dialog is to be written.
namespace TelbeLia.TemplateMaker
{
	internal class TemplateDetailsDlg : Form
	{
		public TemplateDetailsDlg(DBDatabase database, TemplateFileSingle templateFile, string templatePath, bool hasDynamicText) { }
	}
}
