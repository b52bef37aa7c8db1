using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TemplateMaker.Tests
{
	public class UiProbeTests
	{
		[Fact]
		public void MessageAndFileDialogAreAnswered()
		{
			Ui.Run(() =>
			{
				Ui.AnswerMessage(DialogResult.No);
				Assert.Equal(DialogResult.No, MessageBox.Show("hello there", "cap", MessageBoxButtons.YesNo));
				Assert.Equal("hello there", Ui.Messages[0]);
				string f = Path.GetTempFileName();
				OpenFileDialog dlg = new OpenFileDialog();
				Ui.AnswerFile(f);
				Assert.Equal(DialogResult.OK, dlg.ShowDialog());
				Assert.Equal(f, dlg.FileName);
			});
		}
	}
}
