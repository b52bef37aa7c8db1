/*
 * Exercises MainForm's template save and open by member name. The round-trip test edits the form's
 * TemplateFileSingle and visual editor and saves under a folder per template name. It then
 * switches type to wipe that state, opens the file again, and compares the text SaveTemplate()
 * returns before and after. Other tests cover a .pck whose content is not a template, and the
 * arithmetic by which CalculateLayout fits equal composite cells into the paper with equal gaps.
 * Tolerance compares the computed doubles to within 1e-4.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The .pck file through MainForm's save and open.
	/// </summary>
	public class TemplateFileTests
	{
		static TemplateVisualEditor Editor(MainForm form)
		{
			return App.Get<TemplateVisualEditor>(form, "m_visualEditor");
		}

		/// <summary>
		/// Named File, this helper hides System.IO.File inside the class, which is why the tests
		/// spell out System.IO.File.Delete and System.IO.File.WriteAllText.
		/// </summary>
		static TemplateFileSingle File(MainForm form)
		{
			return App.Get<TemplateFileSingle>(form, "_template_file");
		}

		/// <summary>
		/// Saves the edited template as base folder/name/name.pck, as Save does once it has a path.
		/// </summary>
		static void Save(MainForm form, TemplateSingleTypes type, string name)
		{
			// With the path from GetTemplatePath set beforehand, the Save click has somewhere to
			// write and opens no file dialog, which Ui.Unexpected would otherwise record.
			App.Call(form, "SetTemplatePath", App.Call(form, "GetTemplatePath", name, type, false));
			App.Click(form, "fileSaveMnu_Click");
		}

		[Fact]
		public void SaveAndOpenKeepTheTemplate()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPOSITE);
				// A 2 by 1 layout makes two composite cells; with the text added below, that is
				// why three elements come back after opening.
				App.Call(form, "CalculateLayout", 2, 1, 12.7, 17.78, 3.0, 4.0, 1.0, 0.5);
				TemplateFileSingle file = File(form);
				file.CompositeStudents = false;
				file.CompositeStudentTextTemplate = "{Person.FirstName}";
				file.CompositeTextFont = CompositeInstance.Font = new Font(FontFamily.GenericSerif, 14, FontStyle.Italic);
				file.CompositeStudentSortingOrder = Composite_SortOrder.First_Name;
				App.Get<Label>(form, "bgColorCtl").BackColor = Color.FromArgb(200, 10, 10);
				TxtInstance text = new TxtInstance { Text = "Class of\n{Class.Name}", Rotate = 90, EditType = EditTypes.FixedSize, WidthReal = 5, HeightReal = 1 };
				Editor(form).AddElement(text);
				Save(form, TemplateSingleTypes.COMPOSITE, "Class5");
				// The string from SaveTemplate() with no path is the reference that the reopened
				// template must reproduce exactly.
				string saved = file.SaveTemplate();
				Assert.False((bool)App.Call(form, "TemplateIsChanged"));

				// Switching to FRAME and zeroing the static PictureWidthReal clears what the form
				// and CompositeInstance hold, so the checks after opening pass only if the file
				// restores them.
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.FRAME);
				CompositeInstance.PictureWidthReal = 0;
				App.Call(form, "OpenTemplate", TemplateSingleTypes.COMPOSITE, "Class5");
				Assert.Equal(saved, File(form).SaveTemplate());
				Assert.Equal(3, Editor(form).m_elements.Count);
				Assert.Equal("Class of\n{Class.Name}", Editor(form).m_elements.OfType<TxtInstance>().Single().Text);
				Assert.Equal(14, CompositeInstance.Font.Size);
				Assert.Equal(file.CompositePictureWidth, CompositeInstance.PictureWidthReal, 6);
				Assert.False((bool)App.Call(form, "TemplateIsChanged"));
				Assert.Empty(Ui.Unexpected);

				((TmplFileElement)Editor(form).m_elements[0]).LeftReal += 1;
				Assert.True((bool)App.Call(form, "TemplateIsChanged"));
				// with its file gone the edits are still unsaved
				System.IO.File.Delete(App.Get<string>(form, "_template_path"));
				Assert.True((bool)App.Call(form, "TemplateIsChanged"));
			});
		}

		[Fact]
		public void AFileThatIsNotATemplateIsNotOpened()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				string folder = Path.Combine(Application.StartupPath, "Data", "Frames", "Broken");
				Directory.CreateDirectory(folder);
				System.IO.File.WriteAllText(Path.Combine(folder, "Broken.pck"), "not a template");
				Ui.AnswerMessage(DialogResult.OK);
				// Only one OK is queued, and Messages.Single fails if opening shows no box or more
				// than one.
				App.Call(form, "OpenTemplate", TemplateSingleTypes.FRAME, "Broken");
				Assert.StartsWith(Path.Combine(folder, "Broken.pck"), Ui.Messages.Single());
				Assert.Equal(Path.Combine(folder, "Broken.pck"), App.Get<string>(form, "_template_path"));
				Assert.Empty(Editor(form).m_elements);
			});
		}

		[Fact]
		public void TheCompositeLayoutSpreadsEqualCellsOverThePaper()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPOSITE);
				// Bound 0.9 * 20 / 4 = 4.5 by 0.9 * 10 / 2 = 4.5; the cell 3 by 4 + 0.5 + 1 is scaled
				// by 4.5 / 5.5 to 2.4545 by 4.5, leaving gaps of (20 - 4 * 2.4545) / 5 and 1/3 of 1.
				App.Call(form, "CalculateLayout", 4, 2, 20.0, 10.0, 3.0, 4.0, 1.0, 0.5);
				// Traced: scale ≈ 0.8182, width ≈ 2.4545, gap = (20 − 9.818) / 5 ≈ 2.036. Two rows
				// of height 4.5 on paper 10 high leave 1, split into three gaps of 1/3.
				double scale = 4.5 / 5.5, width = 3 * scale, gap = (20 - 4 * width) / 5;
				Assert.Equal(new[] { 4 * scale, 3 * scale, scale, 0.5 * scale },
					new[] { CompositeInstance.PictureHeightReal, CompositeInstance.PictureWidthReal, CompositeInstance.TextAreaHeightReal, CompositeInstance.TextYOffsetReal }, new Tolerance());
				CompositeInstance[] cells = Editor(form).m_elements.OfType<CompositeInstance>().ToArray();
				// Indexes run 1 to 8 row by row, so cells[4] starts the second row and cells[7]
				// ends it at 4 gaps plus 3 widths.
				Assert.Equal(Enumerable.Range(1, 8), cells.Select(c => c.Index));
				Assert.Equal(new[] { gap, 2 * gap + width, gap, 4 * gap + 3 * width }, new[] { cells[0].LeftReal, cells[1].LeftReal, cells[4].LeftReal, cells[7].LeftReal }, new Tolerance());
				Assert.Equal(new[] { 1 / 3.0, 4.5 + 2 / 3.0, 4.5 }, new[] { cells[0].TopReal, cells[4].TopReal, cells[4].HeightReal }, new Tolerance());
			});
		}

		/// <summary>
		/// GetHashCode returns 0 for every value, so any two values that Equals calls close also
		/// share a hash.
		/// </summary>
		class Tolerance : System.Collections.Generic.IEqualityComparer<double>
		{
			public bool Equals(double x, double y)
			{
				// For example, 2.4545 from the comment matches 3 * 4.5 / 5.5 = 2.454545…
				return System.Math.Abs(x - y) < 1e-4;
			}

			public int GetHashCode(double value)
			{
				return 0;
			}
		}
	}
}
