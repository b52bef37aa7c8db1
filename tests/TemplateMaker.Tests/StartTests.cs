/*
 * Drives the program's start on the harness's window thread, in three ways: a MainForm built
 * directly, one built by Program.CreateMainForm from command-line flags, or the non-public static
 * Main invoked by reflection. Templates are first written under the startup folder's Data tree
 * with TemplateFileSingle, so the start finds them. Before each start the test queues one answer
 * for every message box or window it expects, in the order they will open. Afterwards it compares
 * Ui.Messages, the texts of the answered boxes in order, with the expected texts. Where checked,
 * Ui.Unexpected must stay empty, meaning no modal window opened without a queued answer.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using Xunit;
using Global = TelbeLia.Utilities.ApplicationTexts.Global;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The start, its flags, the ini file, the texts and the sample pictures.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// Runs the program's own start with these flags; it returns once its window has ended.
		/// </summary>
		static void RunProgram(params string[] args)
		{
			// Main is looked up as NonPublic and Static, so it must stay a non-public static
			// method taking the string array. Anything Main throws comes back wrapped in a
			// TargetInvocationException, which Ui.Run rethrows as the test's failure.
			typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
		}

		static string Frames
		{
			// Tests put frame templates here, either in a subfolder of their own
			// (Frames/Flags/Flags.pck) or loose, as the moving test does.
			get { return Path.Combine(Application.StartupPath, "Data", "Frames"); }
		}

		/// <summary>
		/// Writes a frame template with its frame picture and one photo place into folder.
		/// </summary>
		static string MakeFrame(string folder, string name)
		{
			Directory.CreateDirectory(folder);
			// The blank 40 by 60 bitmap only has to exist: the template names it only as
			// frame.png, and the start looks for it in the template's folder, which is why
			// deleting Frames/Flags/frame.png later gives the "(frame.png)" error.
			using (Bitmap frame = new Bitmap(40, 60))
			{
				frame.Save(Path.Combine(folder, "frame.png"));
			}
			TemplateFileSingle file = new TemplateFileSingle { TemplateType = TemplateSingleTypes.FRAME };
			file.BgElement.Type = BgFileElement.BgType.FRAME;
			file.BgElement.FrameFilename = "frame.png";
			// This single photo place is the one element StartsFlagsOpenTheNamedTemplate expects
			// the visual editor to hold after opening.
			file.Elements.Add(new PicInstance { LeftReal = 2, TopReal = 3, WidthReal = 8, HeightReal = 10 });
			string path = Path.Combine(folder, name + ".pck");
			// Asserted so a failed write stops the test here and not at a later, unrelated check.
			Assert.True(file.SaveTemplate(path, string.Empty));
			return path;
		}

		[Fact]
		public void StartsOnANewFrameWithTheLicensedMenusLocked()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				// The title is text 8515 followed by the bracketed text 8516; with -name:Flags the
				// brackets carry the template name instead.
				Assert.Equal(Global.Text(8515) + " - [" + Global.Text(8516) + "]", form.Text);
				Assert.Equal(TemplateSingleTypes.FRAME, App.Get<TemplateFileSingle>(form, "_template_file").TemplateType);
				Assert.False(App.Get<MenuItem>(form, "newPackageMnu").Enabled);
				Assert.False(App.Get<MenuItem>(form, "newCompositeItem").Enabled);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void StartFlagsOpenTheNamedTemplate()
		{
			Ui.Run(() =>
			{
				App.Reset();
				MakeFrame(Path.Combine(Frames, "Flags"), "Flags");
				// Answers the first box of this start with No; its text is the first of the three
				// checked at the end, because Ui.Run clears Messages only when the test begins.
				Ui.AnswerMessage(DialogResult.No);
				MainForm form = Program.CreateMainForm(new[] { "-type:FRAME", "-name:Flags", "-nodb" });
				form.Show();
				Assert.Equal(Global.Text(8515) + " - [Flags]", form.Text);
				Assert.Single(App.Get<TelbeLia.Utilities.TemplateVisualEditor>(form, "m_visualEditor").m_elements);
				Assert.NotNull(App.Get<Image>(form, "m_realModeImage"));
				// a frame whose picture is gone ends the program on its error without asking to save
				File.Delete(Path.Combine(Frames, "Flags", "frame.png"));
				Ui.AnswerMessage(DialogResult.OK);
				Ui.AnswerMessage(DialogResult.No);
				// left for a question to save, which would show in the messages
				Ui.AnswerMessage(DialogResult.No);
				RunProgram("-type:FRAME", "-name:Flags", "-nodb");
				// The last queued No is never used: Messages holding exactly these three texts
				// shows that no question to save came after the error.
				Assert.Equal(new[] { Global.Text(8040), Global.Text(8044) + "(frame.png)", Global.Text(8040) }, Ui.Messages);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void ALicensedTypeAtTheStartIsRefusedAndTheProgramEnds()
		{
			Ui.Run(() =>
			{
				App.Reset();
				// The first block only checks that CreateMainForm copies the flags onto the form:
				// -content:School becomes Composite_Content.School, and ReadConfiguration is
				// expected to be false.
				string[] args = { "-type:composite", "-order:1002", "-class:5A", "-content:School", "-sample:x.jpg", "-nodb" };
				using (MainForm form = Program.CreateMainForm(args))
				{
					Assert.Equal(new object[] { "1002", "5A", Composite_Content.School, "x.jpg", false },
						new object[] { form.OrderNumber, form.ClassName, form.CompositeContent, form.SampleImage, form.ReadConfiguration });
				}
				MainForm shown = null;
				// A raw answer rather than AnswerMessage, so the box's Owner, the main form, can
				// be kept for the Abort check.
				Ui.Answer(box =>
				{
					shown = (MainForm)box.Owner;
					Ui.Messages.Add(Ui.MessageText(box));
					box.DialogResult = DialogResult.OK;
				});
				// Main returns once the window has ended; the harness cancels one that stays open.
				RunProgram(args);
				Assert.Equal(new[] { Global.Text(939) }, Ui.Messages);
				// Abort shows that the program ended its window itself; a window the harness
				// cancels for lack of an answer gets Cancel instead.
				Assert.Equal(DialogResult.Abort, shown.DialogResult);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void AnAlbumPageOpensAtTheStartWithItsMultipleBackground()
		{
			Ui.Run(() =>
			{
				App.Reset();
				// For an album page -name takes this full path, and the form's _template_path must
				// come back equal to it.
				string page = Path.Combine(Application.StartupPath, "Data", "Albums", "Job1", "Page", "Page.pck");
				Directory.CreateDirectory(Path.GetDirectoryName(page));
				using (Bitmap sky = new Bitmap(20, 10))
				{
					sky.Save(Path.Combine(Path.GetDirectoryName(page), "sky.jpg"));
				}
				TemplateFileSingle file = new TemplateFileSingle { TemplateType = TemplateSingleTypes.SPREADALBUMPAGE, SizeX = 20, SizeY = 10 };
				file.BgElement.Type = BgFileElement.BgType.PICTURE;
				file.BgElement.BgPicture = "sky.jpg";
				Assert.True(file.SaveTemplate(page, string.Empty));
				object[] opened = null;
				Ui.Answer<MainForm>(form =>
				{
					BgFileElement bg = App.Get<TemplateFileSingle>(form, "_template_file").BgElement;
					opened = new object[] { App.Get<string>(form, "_template_path"), bg.Type, ((PicInstance)bg.Center.Template).Picture, bg.Center.Template.WidthReal };
					form.Close();
				});
				// the picture background became a multiple one: not saved
				Ui.AnswerMessage(DialogResult.No);
				RunProgram("-type:SPREADALBUMPAGE", "-name:" + page, "-nodb");
				// The PICTURE background must come back as MULTIPLE, its centre a PicInstance
				// holding sky.jpg whose width of 20.0 matches the page's SizeX of 20.
				Assert.Equal(new object[] { page, BgFileElement.BgType.MULTIPLE, "sky.jpg", 20.0 }, opened);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void GridSpacingComesBackFromTheIniFile()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				// Closing the form must store both spacings, since the second form gets them back
				// with no other save step.
				App.Get<NumericUpDown>(form, "gridHCtl").Value = 1.25m;
				App.Get<NumericUpDown>(form, "gridWCtl").Value = 0.75m;
				form.Close();
				// Close disposes a form shown with Show rather than modally, so IsDisposed also
				// proves that no question to save held it open.
				Assert.True(form.IsDisposed);

				form = new MainForm { ReadConfiguration = false };
				form.Show();
				Assert.Equal(1.25m, App.Get<NumericUpDown>(form, "gridHCtl").Value);
				Assert.Equal(0.75m, App.Get<NumericUpDown>(form, "gridWCtl").Value);
			});
		}

		[Fact]
		public void ExitAsksToSaveChangedWork()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				// Ctrl+X in a box of the window is the box's cut, not Exit
				typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(App.Get<TextBox>(form, "txtExternalMask"), new object[] { new Message(), Keys.Control | Keys.X });
				Assert.False(form.IsDisposed);
				// CreateCentralPicture leaves unsaved work: the first close, answered Cancel,
				// keeps the form, and the second, answered No, lets it go. Both boxes show text
				// 8022.
				App.Call(form, "CreateCentralPicture");
				Ui.AnswerMessage(DialogResult.Cancel);
				form.Close();
				Assert.False(form.IsDisposed);
				Ui.AnswerMessage(DialogResult.No);
				form.Close();
				Assert.True(form.IsDisposed);
				Assert.Equal(new[] { Global.Text(8022), Global.Text(8022) }, Ui.Messages);
			});
		}

		[Fact]
		public void TheStartMovesLooseTemplatesIntoFoldersAndMakesTheirSamples()
		{
			Ui.Run(() =>
			{
				App.Reset();
				// Old.pck sits loose in Frames. The start must move it to Frames/Old/Old.pck and
				// write SampleImage.jpg there. Each of the four queued answers pairs, in order,
				// with one of the four expected texts.
				MakeFrame(Frames, "Old");
				Ui.AnswerMessage(DialogResult.Yes);
				Ui.AnswerMessage(DialogResult.OK);
				Ui.AnswerMessage(DialogResult.Yes);
				Ui.AnswerMessage(DialogResult.OK);
				MainForm form = new MainForm { ReadConfiguration = false };
				form.Show();
				Assert.Equal(new[] { Global.Text(8036), Global.Text(8038), Global.Text(8040), Global.Text(8020) }, Ui.Messages);
				Assert.True(File.Exists(Path.Combine(Frames, "Old", "Old.pck")));
				Assert.True(File.Exists(Path.Combine(Frames, "Old", "SampleImage.jpg")));
			});
		}

		[Fact]
		public void CreateSamplesDrawsEachTemplate()
		{
			Ui.Run(() =>
			{
				App.Reset();
				string path = MakeFrame(Path.Combine(Frames, "One"), "One");
				// a frame with its own (external) mask
				TemplateFileSingle file = new TemplateFileSingle();
				// The frame is read back, given the external mask.png with SupportEditor off, and
				// saved again; the 5 by 5 mask file is written only afterwards.
				Assert.True(file.ReadTemplate(path));
				file.BgElement.SupportEditor = false;
				file.BgElement.MaskFilename = "mask.png";
				Assert.True(file.SaveTemplate(path, string.Empty));
				using (Bitmap mask = new Bitmap(5, 5))
				{
					mask.Save(Path.Combine(Frames, "One", "mask.png"));
				}
				Ui.AnswerMessage(DialogResult.No);
				MainForm form = new MainForm { ReadConfiguration = false };
				form.Show();
				Ui.AnswerMessage(DialogResult.OK);
				Ui.AnswerMessage(DialogResult.OK);
				App.Click(form, "fileCreateSamplesMnu_Click");
				// The bytes are read into memory so that no open Image keeps a file locked. The
				// sample's 178 traces as 250 * 12.7 / 17.78 ≈ 178.6, cut to a whole pixel.
				using (Image sample = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(Frames, "One", "SampleImage.jpg")))))
				using (Image mask = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(Frames, "One", "mask.png")))))
				{
					// 250 pixels on the longer side of a 12.7 x 17.78 cm page; the own mask stays
					Assert.Equal(new[] { new Size(178, 250), new Size(5, 5) }, new[] { sample.Size, mask.Size });
				}
				// an album page has no template folder to make samples in
				form = Program.CreateMainForm(new[] { "-type:SPREADALBUMPAGE", "-nodb" });
				// The album-page form gets the same two OK answers while showing; its Create
				// samples click must then open no unanswered window.
				form.Show();
				Ui.AnswerMessage(DialogResult.OK);
				Ui.AnswerMessage(DialogResult.OK);
				App.Click(form, "fileCreateSamplesMnu_Click");
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void ThePreviewFollowsEachChange()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				// After the change to COMPANION, paper of 20 by 10 must give a preview whose width
				// over height rounds to 2.0 at one decimal place.
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPANION);
				App.Get<NumericUpDown>(form, "paperWCtl").Value = 20;
				App.Get<NumericUpDown>(form, "paperHCtl").Value = 10;
				Image preview = App.Get<Image>(form, "m_realModeImage");
				Assert.Equal(2.0, (double)preview.Width / preview.Height, 1);
			});
		}
	}
}
