/*
 * Drives the main window through its own handlers, reached by reflection through App, to check how
 * a template's background and frame are chosen, saved, reopened and previewed. Each test runs
 * inside Ui.Run and starts from a fresh program folder with App.Start. Picture makes one-colour
 * files on the fly, so the middle pixel of the window's private preview bitmap, read by Middle,
 * should show that colour. ColorNear lets the pixel differ a little, since most pictures are
 * JPEGs. Ui.AnswerFile and Ui.AnswerMessage are called before the step whose answer they give.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;
using Global = TelbeLia.Utilities.ApplicationTexts.Global;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The background and the frame of a template.
	/// </summary>
	public class BackgroundTests
	{
		/// <summary>
		/// Writes a 30 by 40 picture of one colour into the folder, creating the folder if needed.
		/// It is saved as PNG when the name ends in .png and as JPEG otherwise, and the full path
		/// is returned.
		/// </summary>
		static string Picture(string folder, string name, Color color)
		{
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, name);
			using (Bitmap picture = new Bitmap(30, 40))
			{
				using (Graphics g = Graphics.FromImage(picture))
				{
					g.Clear(color);
				}
				picture.Save(path, path.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
			}
			return path;
		}

		/// <summary>
		/// The colour in the middle of the preview's picture.
		/// </summary>
		static int Middle(MainForm form)
		{
			Bitmap preview = App.Get<Bitmap>(form, "m_realModeImage");
			return preview.GetPixel(preview.Width / 2, preview.Height / 2).ToArgb();
		}

		/// <summary>
		/// Named File, this helper hides System.IO.File inside the class, which is why the file
		/// check further down spells System.IO.File out.
		/// </summary>
		static TemplateFileSingle File(MainForm form)
		{
			return App.Get<TemplateFileSingle>(form, "_template_file");
		}

		[Fact]
		public void AFrameKeepsItsPictureSampleMaskAndMethod()
		{
			Ui.Run(() =>
			{
				// ReadConfiguration is set in the setup action because Start runs it after
				// construction and before Show.
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				string pictures = Path.Combine(Path.GetTempPath(), "frame-test");
				Ui.AnswerFile(Picture(pictures, "gold.jpg", Color.Gold));
				App.Click(form, "frameFileBtn_Click");
				Assert.Single(App.Get<TemplateVisualEditor>(form, "m_visualEditor").m_elements);
				Assert.Equal(Color.Gold.ToArgb(), Middle(form), new ColorNear());

				Ui.AnswerFile(Picture(pictures, "face.jpg", Color.Tan));
				App.Click(form, "frameSampleFileBtn_Click");
				ComboBox method = App.Get<ComboBox>(form, "cmbFrameMethod");
				method.SelectedItem = Global.Text(480);
				App.Call(form, "cmbFrameMethod_SelectionChangeCommitted", method, EventArgs.Empty);
				// The outline picture is given before radExternalMask is checked, and the reopened
				// template below expects it as the mask file.
				Ui.AnswerFile(Picture(pictures, "outline.png", Color.Black));
				App.Get<RadioButton>(form, "radExternalMask").Checked = true;

				App.Call(form, "SetTemplatePath", Path.Combine(Application.StartupPath, "Data", "Frames", "Gold", "Gold.pck"));
				App.Click(form, "fileSaveMnu_Click");
				string folder = Path.Combine(Application.StartupPath, "Data", "Frames", "Gold");
				// Ordinal order puts upper-case letters before lower-case ones, so Gold.pck and
				// SampleImage.jpg lead the list ahead of face.jpg.
				Assert.Equal(new[] { "Gold.pck", "SampleImage.jpg", "face.jpg", "gold.jpg", "outline.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));

				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.FRAME);
				App.Call(form, "OpenTemplate", TemplateSingleTypes.FRAME, "Gold");
				// Reopening by name checks that the saved file kept each setting: the frame,
				// sample and mask names, SupportEditor false, and the method chosen as text 480,
				// read back as BorderMat.
				Assert.Equal(new object[] { "gold.jpg", "face.jpg", "outline.png", false, FrameMethod.BorderMat },
					new object[] { File(form).BgElement.FrameFilename, File(form).BgElement.SampleFilename, File(form).BgElement.MaskFilename, File(form).BgElement.SupportEditor, File(form).FrameMethod });
				Assert.True(App.Get<RadioButton>(form, "radExternalMask").Checked);
				Assert.Equal(Global.Text(480), method.Text);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void ABackgroundPictureIsCopiedAndShown()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPANION);
				Ui.AnswerFile(Picture(Path.Combine(Path.GetTempPath(), "bg-test"), "sea.jpg", Color.Navy));
				App.Get<RadioButton>(form, "radBgPicture").Checked = true;
				App.Click(form, "radBgPicture_Click");
				// The template keeps only the picture's file name, while the picture itself is
				// expected to be copied into Data/Temp.
				Assert.Equal(new object[] { BgFileElement.BgType.PICTURE, "sea.jpg" }, new object[] { File(form).BgElement.Type, File(form).BgElement.BgPicture });
				Assert.True(System.IO.File.Exists(Path.Combine(Application.StartupPath, "Data", "Temp", "sea.jpg")));
				Assert.Equal(Color.Navy.ToArgb(), Middle(form), new ColorNear());

				Ui.AnswerFile(Picture(Path.Combine(Path.GetTempPath(), "bg-test"), "sun.jpg", Color.Orange));
				App.Click(form, "bgFileCtl_Click");
				Assert.Equal(Color.Orange.ToArgb(), Middle(form), new ColorNear());
			});
		}

		[Fact]
		public void AMultipleBackgroundTakesOnlyStandardBackgrounds()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPANION);
				TemplateVisualEditor.SetMultipleBgCenterLayout(File(form));
				// All answers are queued before the single click. The test then expects exactly
				// one message, text 8051, and expects the center item to hold the full path of the
				// picture under Data/Backgrounds rather than own.jpg.
				Ui.Answer<SelectMultipleBgItemDlg>(d => d.DialogResult = DialogResult.OK);
				Ui.AnswerFile(Picture(Path.Combine(Path.GetTempPath(), "bg-test"), "own.jpg", Color.Red));
				Ui.AnswerMessage(DialogResult.OK);
				string standard = Picture(Path.Combine(Application.StartupPath, "Data", "Backgrounds"), "field.jpg", Color.Green);
				Ui.AnswerFile(standard);
				App.Click(form, "bgFileCtl_Click");
				Assert.Equal(new[] { Global.Text(8051) }, Ui.Messages);
				Assert.Equal(standard, ((PicInstance)File(form).BgElement.Center.Template).Picture);
				Assert.Equal(Color.Green.ToArgb(), Middle(form), new ColorNear());
			});
		}

		/// <summary>
		/// Colours that JPEG compression left within a few steps of each other.
		/// </summary>
		class ColorNear : System.Collections.Generic.IEqualityComparer<int>
		{
			public bool Equals(int x, int y)
			{
				Color a = Color.FromArgb(x), b = Color.FromArgb(y);
				// Sums the absolute red, green and blue differences and treats a total under 30 as
				// equal. For example, Gold (255,215,0) against (250,210,5) sums to 15, so the two
				// match.
				return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) < 30;
			}

			public int GetHashCode(int value)
			{
				// A constant hash puts every colour in the same bucket and leaves the decision to
				// Equals, since differing hashes would split near colours apart.
				return 0;
			}
		}
	}
}
