using System;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;

namespace TemplateMaker.Tests
{
	public class EditorTests
	{
		[Fact]
		public void StartFitsThePreviewToThePaper()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				TemplateVisualEditor editor = App.Get<TemplateVisualEditor>(form, "m_visualEditor");
				PictureBox preview = editor.m_previewPicture;
				Assert.True(editor.m_backPreviewPicture.Bounds.Contains(preview.Bounds));
				Assert.Equal(12.7 / 17.78, (double)preview.Width / preview.Height, 2);
				Assert.Empty(editor.m_elements);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
			});
		}
	}
}
