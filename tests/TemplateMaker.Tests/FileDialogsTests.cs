/*
 * Drives the template maker's file dialogs the way a user would. Each test starts a main form and
 * queues answers for the dialogs, message boxes and file pickers it expects with `Ui.Answer`,
 * `Ui.AnswerMessage` and `Ui.AnswerFile`, always before the click or call that opens them. It then
 * invokes private handlers by name through `App.Click` or `App.Call`. Results are checked on
 * private fields read back by name, on files in the configured folders and on rows in the form's
 * database. Each test ends by asserting that `Ui.Unexpected` is empty. Small helpers write teal
 * pictures, find controls by name and run one-value SQL queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using TelbeLia.Utilities.ApplicationTexts;
using Xunit;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The dialogs for opening, saving and describing templates, answered as a user would.
	/// </summary>
	public class FileDialogsTests
	{
		/// <summary>
		/// The first OK on `SaveAsDlg`, with no name typed, is expected to be refused with message
		/// 21000, which the queued OK answers. The dialog is then filled in and confirmed;
		/// afterwards New clears the path and Open has to find the saved template again.
		/// </summary>
		[Fact]
		public void SaveAsOfANewFrameRefusesAnEmptyNameCreatesItsOutputSetAndOpenFindsIt()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				CommonConfigData config = App.Get<CommonConfigData>(form, "_commonConfigData");
				NewFrameWithPicture(form);
				string proposedCm = null, proposedInch = null;
				Ui.Answer<SaveAsDlg>(d =>
				{
					// no name yet: refused, the dialog stays
					Click(d, "OKBtn");
					// Read before being typed over so the proposal can be checked: the cm text
					// 15.24x10.16 is the inch text 6.00x4.00 times 2.54.
					proposedCm = Ctl<TextBox>(d, "txtCmDisplay").Text;
					proposedInch = Ctl<TextBox>(d, "txtInchDisplay").Text;
					Ctl<TextBox>(d, "txtName").Text = "Wedding";
					// Only the cm display is overwritten, so the stored output set is expected to
					// hold the typed cm text beside the proposed inch text.
					Ctl<TextBox>(d, "txtCmDisplay").Text = "Wedding 15x10";
					Click(d, "OKBtn");
				});
				Ui.AnswerMessage(DialogResult.OK);
				App.Click(form, "fileSaveAsMnu_Click");

				// A template is saved as `<FrameFolder>/<name>/<name>.pck`, with the frame's
				// `mask.png` in the same folder.
				string path = Path.Combine(config.FrameFolder, "Wedding", "Wedding.pck");
				Assert.Equal(new[] { Global.Text(21000) }, Ui.Messages);
				Assert.Equal("15.24x10.16 cm|6.00x4.00 in", proposedCm + "|" + proposedInch);
				Assert.Equal(path, App.Get<string>(form, "_template_path"));
				Assert.True(File.Exists(path));
				Assert.True(File.Exists(Path.Combine(config.FrameFolder, "Wedding", "mask.png")));
				IDbConnection db = App.Get<DBDatabase>(form, "_database").Handle;
				// `||` joins both columns so one scalar query checks them together.
				Assert.Equal("Wedding 15x10|6.00x4.00 in", Sql(db, "SELECT CmDisplay || '|' || InchDisplay FROM OutputSets WHERE TemplateID = (SELECT ID FROM Templates WHERE Name = 'Wedding')"));

				// New resets `_template_path` to empty, so the path seen after Open can only come
				// from opening the saved file.
				App.Click(form, "newFrameMnu_Click");
				Assert.Equal(string.Empty, App.Get<string>(form, "_template_path"));
				string listed = null;
				Ui.Answer<TemplateSingleDataDlg>(d =>
				{
					ListBox list = Ctl<ListBox>(d, "lstTemplates");
					listed = string.Join(",", list.Items.Cast<object>());
					list.SelectedIndex = 0;
					Click(d, "OKBtn");
				});
				App.Click(form, "fileOpenFrameMnu_Click");
				Assert.Equal("Wedding", listed);
				Assert.Equal(path, App.Get<string>(form, "_template_path"));
				// The background keeps only the file name `frame.jpg`, not the temp path it was
				// picked from.
				Assert.Equal("frame.jpg", App.Get<TemplateFileSingle>(form, "_template_file").BgElement.FrameFilename);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void CancelledSaveAsAndOpenChangeNothing()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				CommonConfigData config = App.Get<CommonConfigData>(form, "_commonConfigData");
				NewFrameWithPicture(form);
				TemplateFileSingle file = App.Get<TemplateFileSingle>(form, "_template_file");
				Ui.Answer<SaveAsDlg>(d =>
				{
					Ctl<TextBox>(d, "txtName").Text = "Gone";
					Click(d, "CancelBtn");
				});
				App.Click(form, "fileSaveAsMnu_Click");
				// This passes only if every entry in the frame folder is named `.keep`, so a
				// cancelled Save As must leave no folder or file behind.
				Assert.DoesNotContain(Directory.GetFileSystemEntries(config.FrameFolder), f => Path.GetFileName(f) != ".keep");
				Assert.Equal("0", Sql(App.Get<DBDatabase>(form, "_database").Handle, "SELECT COUNT(*) FROM Templates"));

				// the changed frame is kept (No), then the list is cancelled
				Ui.AnswerMessage(DialogResult.No);
				Ui.Answer<TemplateSingleDataDlg>(d => Click(d, "CancelBtn"));
				App.Click(form, "fileOpenFrameMnu_Click");
				// The same instance, not an equal one, shows that the cancelled Open loaded
				// nothing over the current frame.
				Assert.Same(file, App.Get<TemplateFileSingle>(form, "_template_file"));
				Assert.Equal("frame.jpg", file.BgElement.FrameFilename);
				Assert.Equal(string.Empty, App.Get<string>(form, "_template_path"));
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// The first OK is refused with message 21001 because a `{Person.FirstName}` text exists
		/// and no segment is set. Afterwards the combos are read and filled, then a cancelled run
		/// and a run without a database are checked.
		/// </summary>
		[Fact]
		public void SpecialDetailsOfferTheDatabasesChoicesAndNeedASegmentForDynamicTexts()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				// Two sub-segments on different segment IDs; once Sports is picked only Soccer is
				// listed, so the sub-segment list follows the chosen segment.
				Sql(App.Get<DBDatabase>(form, "_database").Handle, "INSERT INTO SubSegments (SegmentID, Name) VALUES (1, 'Prom'), (2, 'Soccer')");
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.SPECIAL);
				TemplateVisualEditor editor = App.Get<TemplateVisualEditor>(form, "m_visualEditor");
				// Size is given both in real units and in editor pixels through `ToPixelW` and
				// `ToPixelH`.
				editor.AddElement(new TxtInstance { Text = "{Person.FirstName}", WidthReal = 5, HeightReal = 1, Width = editor.ToPixelW(5), Height = editor.ToPixelH(1) });
				TemplateFileSingle file = App.Get<TemplateFileSingle>(form, "_template_file");
				string segments = null, subSegments = null, types = null;
				Ui.Answer<TemplateDetailsDlg>(d =>
				{
					// a dynamic text and no segment: refused
					Click(d, "OKBtn");
					ComboBox segment = Ctl<ComboBox>(d, "cmbSegment");
					segments = Items(segment);
					types = Items(Ctl<ComboBox>(d, "cmbSpecialType"));
					segment.SelectedIndex = segment.FindStringExact(SegmentData.SPORTS_SEGMENT_STR);
					// Read only after the segment is selected, since that selection is what fills
					// this list.
					subSegments = Items(Ctl<ComboBox>(d, "cmbSubSegment"));
					Ctl<ComboBox>(d, "cmbSubSegment").SelectedIndex = 0;
					// Typed, not picked: "Team Photo" is not among the listed types and is still
					// stored as the special type.
					Ctl<ComboBox>(d, "cmbSpecialType").Text = "Team Photo";
					Click(d, "OKBtn");
				});
				Ui.AnswerMessage(DialogResult.OK);
				// `SetSpecialProperties` returns `true` when the dialog is confirmed and `false`
				// when it is cancelled.
				Assert.True((bool)App.Call(form, "SetSpecialProperties"));
				Assert.Equal(new[] { Global.Text(21001) }, Ui.Messages);
				Assert.Equal("School,Sports|Soccer|Class Composite,School Composite", segments + "|" + subSegments + "|" + types);
				Assert.Equal("Sports|Soccer|Team Photo", file.Segment + "|" + file.SubSegment + "|" + file.SpecialType);

				Ui.Answer<TemplateDetailsDlg>(d =>
				{
					Ctl<ComboBox>(d, "cmbSegment").Text = SegmentData.SCHOOL_SEGMENT_STR;
					Click(d, "CancelBtn");
				});
				// Cancelling discards the School typed into the combo, so `Segment` stays Sports.
				Assert.False((bool)App.Call(form, "SetSpecialProperties"));
				Assert.Equal("Sports", file.Segment);
				Assert.Empty(Ui.Unexpected);

				// without a database the segment is school, sports or typed, the rest typed
				form = App.Start(f => f.ReadConfiguration = false);
				file = App.Get<TemplateFileSingle>(form, "_template_file");
				Ui.Answer<TemplateDetailsDlg>(d =>
				{
					segments = Items(Ctl<ComboBox>(d, "cmbSegment"));
					Ctl<ComboBox>(d, "cmbSegment").Text = "Wedding";
					Ctl<ComboBox>(d, "cmbSubSegment").Text = "Church";
					Click(d, "OKBtn");
				});
				Assert.True((bool)App.Call(form, "SetSpecialProperties"));
				Assert.Equal("School,Sports", segments);
				// No special type was entered, so it ends as an empty string after the last
				// separator.
				Assert.Equal("Wedding|Church|", file.Segment + "|" + file.SubSegment + "|" + file.SpecialType);
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// Add in `SelectMaskDlg` opens a file picker answered with a 20x10 picture. It is
		/// previewed, copied into `MaskFolder` and set as the first element's mask. Without a
		/// database the Add button is hidden and only the folder's files are offered.
		/// </summary>
		[Fact]
		public void MaskDialogAddsAPictureWithADatabaseAndListsTheMasksFolder()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				string oval = Picture(Path.Combine(Path.GetTempPath(), "oval.png"), 20, 10, ImageFormat.Png);
				bool previewed = false;
				Ui.Answer<SelectMaskDlg>(d =>
				{
					Click(d, "AddBtn");
					// A width of 20 shows the preview holds the picked picture, not some other
					// image.
					previewed = Ctl<PictureBox>(d, "picPreview").Image.Width == 20;
					Click(d, "OKBtn");
				});
				Ui.AnswerFile(oval);
				App.Click(form, "txtMask_Click");
				string mask = Path.Combine(App.Get<CommonConfigData>(form, "_commonConfigData").MaskFolder, "oval.png");
				Assert.True(previewed);
				Assert.True(File.Exists(mask));
				// The element records the copy inside `MaskFolder`, not the temp source path.
				Assert.Equal(mask, ((TmplFileElement)App.Get<TemplateVisualEditor>(form, "m_visualEditor").m_elements[0]).Mask);
				Assert.Empty(Ui.Unexpected);

				// without a database nothing can be added; the folder's masks are listed
				form = App.Start(f => f.ReadConfiguration = false);
				string folder = App.Get<CommonConfigData>(form, "_commonConfigData").MaskFolder;
				// Written straight into the mask folder so that the list has known contents.
				Picture(Path.Combine(folder, "heart.png"), 8, 8, ImageFormat.Png);
				Picture(Path.Combine(folder, "star.png"), 8, 8, ImageFormat.Png);
				bool addOffered = true;
				string listed = null;
				Ui.Answer<SelectMaskDlg>(d =>
				{
					addOffered = Ctl<Button>(d, "AddBtn").Visible;
					ListBox list = Ctl<ListBox>(d, "lstMasks");
					listed = string.Join(",", list.Items.Cast<object>());
					list.SelectedItem = "star.png";
					Click(d, "OKBtn");
				});
				App.Click(form, "txtMask_Click");
				Assert.False(addOffered);
				Assert.Equal("heart.png,star.png", listed);
				// Choosing a listed name puts the full path into `txtMask`.
				Assert.Equal(Path.Combine(folder, "star.png"), App.Get<TextBox>(form, "txtMask").Text);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void EditorOptionsReplaceTheDefaultSampleAndAboutShowsTheProgram()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				string sample = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
				// The sample beside the program is replaced by the test, so its bytes are kept and
				// written back in `finally` even when an assertion fails.
				byte[] original = File.ReadAllBytes(sample);
				try
				{
					string other = Picture(Path.Combine(Path.GetTempPath(), "other.jpg"), 30, 20, ImageFormat.Jpeg);
					Size before = Size.Empty, after = Size.Empty;
					Ui.Answer<EditorOptionsDlg>(d =>
					{
						before = Ctl<PictureBox>(d, "picSample").Image.Size;
						// Change opens a file picker, answered by the queued `other.jpg`.
						Click(d, "ChangeBtn");
						after = Ctl<PictureBox>(d, "picSample").Image.Size;
						Click(d, "CloseBtn");
					});
					Ui.AnswerFile(other);
					App.Click(form, "menuItemEditorOptions_Click");
					// The original size is decoded from the saved bytes because the file on disk
					// has already been replaced.
					Assert.Equal(Image.FromStream(new MemoryStream(original)).Size, before);
					Assert.Equal(new Size(30, 20), after);
					// The new sample must be a byte-for-byte copy of the picked file.
					Assert.Equal(File.ReadAllBytes(other), File.ReadAllBytes(sample));
				}
				finally
				{
					File.WriteAllBytes(sample, original);
				}

				string texts = null;
				Ui.Answer<AboutDlg>(d =>
				{
					// All control texts are joined with `|`, so the checks below match the product
					// name and version as whole texts.
					texts = string.Join("|", Ui.All(d).Select(c => c.Text));
					Click(d, "OKBtn");
				});
				App.Click(form, "AboutMnu_Click");
				Assert.Contains(Application.ProductName + "|", texts);
				Assert.Contains("|" + Application.ProductVersion + "|", texts);
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// A minimal JOB page is saved, then opened with the `-templateset` option. Closing the
		/// form shows `SaveRealAlbumPageDlg`: Cancel keeps the form open and the file untouched.
		/// Save with the template-set box checked closes the form, sets `SaveAlbumPageAsTemplate`
		/// and rewrites the page.
		/// </summary>
		[Fact]
		public void ClosingAnAlbumPageAsksToSaveItAndAsATemplateSet()
		{
			Ui.Run(() =>
			{
				string page = Path.Combine(Application.StartupPath, "Data", "Albums", "Job1", "Page", "Page.pck");
				App.Reset();
				TemplateFileSingle file = new TemplateFileSingle { TemplateType = TemplateSingleTypes.JOB, SizeX = 10, SizeY = 10 };
				file.BgElement.Type = BgFileElement.BgType.COLOR;
				Directory.CreateDirectory(Path.GetDirectoryName(page));
				Assert.True(file.SaveTemplate(page, string.Empty));
				MainForm form = Program.CreateMainForm(new[] { "-type:JOB", "-name:" + page, "-templateset" });
				form.Show();
				// A fixed past write time, so any later save shows up as a changed timestamp.
				DateTime saved = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				File.SetLastWriteTimeUtc(page, saved);

				Ui.Answer<SaveRealAlbumPageDlg>(d => Click(d, "CancelBtn"));
				form.Close();
				Assert.True(form.Visible);
				Assert.Equal(saved, File.GetLastWriteTimeUtc(page));

				Ui.Answer<SaveRealAlbumPageDlg>(d =>
				{
					Ctl<CheckBox>(d, "chkSaveAsTemplateSet").Checked = true;
					Click(d, "SaveBtn");
				});
				form.Close();
				Assert.False(form.Visible);
				Assert.True(form.SaveAlbumPageAsTemplate);
				Assert.NotEqual(saved, File.GetLastWriteTimeUtc(page));
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// A new frame whose frame picture (frame.jpg) the user chose, ready to be saved; the
		/// preview built its mask.
		/// </summary>
		static void NewFrameWithPicture(MainForm form)
		{
			App.Click(form, "newFrameMnu_Click");
			Ui.AnswerFile(Picture(Path.Combine(Path.GetTempPath(), "frame.jpg"), 40, 60, ImageFormat.Jpeg));
			App.Click(form, "frameFileBtn_Click");
		}

		/// <summary>
		/// Writes a teal picture of the given size and format and returns its path, so a call can
		/// be nested inside an answer.
		/// </summary>
		static string Picture(string path, int width, int height, ImageFormat format)
		{
			using (Bitmap picture = new Bitmap(width, height))
			{
				Graphics.FromImage(picture).Clear(Color.Teal);
				picture.Save(path, format);
			}
			return path;
		}

		static T Ctl<T>(Form form, string name) where T : Control
		{
			// `First` throws when no control of that type has the name, so a renamed control fails
			// the test here.
			return Ui.All(form).OfType<T>().First(c => c.Name == name);
		}

		static void Click(Form form, string button)
		{
			Ctl<Button>(form, button).PerformClick();
		}

		static string Items(ComboBox combo)
		{
			return string.Join(",", combo.Items.Cast<object>());
		}

		/// <summary>
		/// The first column of the first row as text.
		/// </summary>
		static string Sql(IDbConnection db, string sql)
		{
			// `Convert.ToString` turns a missing row or a NULL into an empty string instead of
			// null.
			using (IDbCommand command = db.CreateCommand())
			{
				command.CommandText = sql;
				return Convert.ToString(command.ExecuteScalar());
			}
		}
	}
}
