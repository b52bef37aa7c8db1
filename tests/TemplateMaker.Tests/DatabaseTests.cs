/*
 * Checks, through the running main window, how the template maker uses its database. It covers
 * start-up reading the configuration and photo lab, closing with message 904 when the file can't
 * be read or has no configuration, Save As registering a template, reading an order with its
 * classes and persons, and a job page preview with pictures assigned in the database. Each test
 * runs inside Ui.Run and starts the form with App.Start, whose optional callback prepares files or
 * rows before start-up. Results are read from the form's members by name through App.Get and
 * App.Call, and from the database through Sql.
 */
using System;
using System.Collections;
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
	public class DatabaseTests
	{
		[Fact]
		public void StartReadsConfigurationAndPhotoLabFromANewDatabase()
		{
			Ui.Run(() =>
			{
				// With no callback, start-up opens the database file in the startup folder, which
				// the assertions below expect to be a new one holding default rows.
				MainForm form = App.Start();
				Assert.Empty(Ui.Messages);
				Assert.Empty(Ui.Unexpected);
				Assert.True(form.Visible);
				Assert.True(File.Exists(Path.Combine(Application.StartupPath, "TemplateMaker.db")));
				// The company and package folder come from the default rows, so these values show
				// that start-up read both tables.
				Assert.Equal("Photo Lab", App.Get<PhotoLabData>(form, "_photoLabData").Company);
				CommonConfigData config = App.Get<CommonConfigData>(form, "_commonConfigData");
				Assert.Equal(Path.Combine(Application.StartupPath, "Data", "Packages"), config.PackageFolder);
			});
		}

		[Fact]
		public void StartClosesWith904WhenTheDatabaseCantBeReadOrHasNoConfiguration()
		{
			Ui.Run(() =>
			{
				string db = Path.Combine(Application.StartupPath, "TemplateMaker.db");
				// The answer is queued before App.Start because the 904 message appears while the
				// form starts.
				Ui.AnswerMessage(DialogResult.OK);
				// The callback runs before start-up opens the database, so overwriting the file
				// with plain text makes that read fail.
				MainForm form = App.Start(f => File.WriteAllText(db, "not a database, not a database, not a database, not a database, not a database"));
				Assert.Equal(new[] { Global.Text(904) }, Ui.Messages);

				// Clearing the messages lets the second start's single message be compared on its
				// own.
				Ui.Messages.Clear();
				Ui.AnswerMessage(DialogResult.OK);
				form = App.Start(f =>
				{
					// Second case: a readable database whose CommonConfig table is emptied, then
					// closed again so start-up opens it afresh.
					DBDatabase database = new DBDatabase();
					Assert.True(database.Open());
					Sql(database.Handle, "DELETE FROM CommonConfig");
					database.Close();
				});
				Assert.Equal(new[] { Global.Text(904) }, Ui.Messages);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void SaveAsRegistersTheTemplateItsOutputSetsSubSegmentAndSpecialType()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				// Switching to the special type makes Save As file the template under the
				// configured special folder and record its special type.
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.SPECIAL);
				TemplateFileSingle file = App.Get<TemplateFileSingle>(form, "_template_file");
				file.BgElement.Type = BgFileElement.BgType.COLOR;
				file.Segment = SegmentData.SPORTS_SEGMENT_STR;
				file.SubSegment = "Soccer";
				file.SpecialType = "Team Photo";
				// The queries below look for output sets 30 wide and 20 high, which are these two
				// paper values in the other order.
				App.Get<NumericUpDown>(form, "paperWCtl").Value = 20;
				App.Get<NumericUpDown>(form, "paperHCtl").Value = 30;
				string path = Path.Combine(App.Get<CommonConfigData>(form, "_commonConfigData").SpecialFolder, "Team", "Team.pck");
				// Saving twice under the same name checks that the second save adds no second
				// Templates row.
				for (int i = 0; i < 2; i++)
				{
					// Each pass queues the dialog answer before the menu click that opens the
					// dialog.
					Ui.Answer<SaveAsDlg>(d =>
					{
						App.Get<TextBox>(d, "txtName").Text = "Team";
						App.Get<TextBox>(d, "txtCmDisplay").Text = "Team 20x30";
						App.Get<TextBox>(d, "txtInchDisplay").Text = "Team 8x12";
						App.Get<Button>(d, "OKBtn").PerformClick();
					});
					App.Click(form, "fileSaveAsMnu_Click");
				}
				Assert.True(File.Exists(path));
				// the saved template (and its sample) leave nothing to save
				Assert.False((bool)App.Call(form, "TemplateIsChanged"));
				IDbConnection db = App.Get<DBDatabase>(form, "_database").Handle;
				// saved twice: one template row, sub-segment and special type, and two output sets of its size
				Assert.Equal("1|1|3", Sql(db, "SELECT (SELECT COUNT(*) FROM Templates) || '|' || (SELECT COUNT(*) FROM SubSegments) || '|' || (SELECT COUNT(*) FROM SpecialTypes)"));
				Assert.Equal("2|2|Soccer|Team Photo", Sql(db, "SELECT t.SegmentID || '|' || s.SegmentID || '|' || s.Name || '|' || p.Name FROM Templates t " +
					"JOIN SubSegments s ON s.ID = t.SubSegmentID JOIN SpecialTypes p ON p.ID = t.SpecialType WHERE t.Name = 'Team'"));
				// GROUP_CONCAT gives one "CmDisplay|belongs to this template|OutputType" triple
				// per set: a generated Pic_30.00x20.00 set not tied to the template, and the named
				// "Team 20x30" set tied to it.
				Assert.Equal("Pic_30.00x20.00|0|0,Team 20x30|1|0", Sql(db, "SELECT GROUP_CONCAT(CmDisplay || '|' || (TemplateID = (SELECT ID FROM Templates)) || '|' || OutputType) FROM OutputSets WHERE Width = 30 AND Height = 20"));
				// The Available values of the papers of all sets 30 wide add up to 6.
				Assert.Equal("6", Sql(db, "SELECT SUM(Available) FROM OutputSetPapers p JOIN OutputSets o ON o.ID = p.OutputSetID WHERE Width = 30"));
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void CompositeForAnOrderListsTheClassPersonsFromTheirFolders()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				// The order folder lies under the configured temp folder. 1A holds Anna's photo
				// and Staff holds Eva's, while carl.jpg, gus.jpg and ida.jpg have no file.
				string order = Path.Combine(App.Get<CommonConfigData>(form, "_commonConfigData").TempFolder, "Order1001");
				Directory.CreateDirectory(Path.Combine(order, "1A"));
				Directory.CreateDirectory(Path.Combine(order, "Staff"));
				File.WriteAllText(Path.Combine(order, "1A", "anna.jpg"), "");
				File.WriteAllText(Path.Combine(order, "Staff", "eva.jpg"), "");
				IDbConnection db = App.Get<DBDatabase>(form, "_database").Handle;
				// Sql binds the order folder path to the single ? mark.
				Sql(db, "INSERT INTO Orders (ID, OrderNumber, Folder, GeneralName, SegmentID) VALUES (7, '1001', ?, 'North School', 1)", order);
				Sql(db, "INSERT INTO Classes (ID, OrderID, Name, SubFolder) VALUES (11, 7, '1A', '1A'), (12, 7, '1B', '1B')");
				// By the assertions below, PersonType 0, 1 and 2 act as student, teacher and
				// principal. Anna and Carl are 1A students, Eva is the 1A teacher, Gus (parent 7,
				// the order itself) is the principal, and Ida is a 1B student.
				Sql(db, "INSERT INTO Persons (ID, ParentID, PersonType, FirstName, LastName, Filename) VALUES (21, 11, 0, 'Anna', 'Berg', 'anna.jpg'), " +
					"(22, 11, 0, 'Carl', 'Dahl', 'carl.jpg'), (23, 11, 1, 'Eva', 'Falk', 'eva.jpg'), (24, 7, 2, 'Gus', 'Hill', 'gus.jpg'), (25, 12, 0, 'Ida', 'Jung', 'ida.jpg')");
				// The owner IDs point at the order (7), class 1A (11) and Anna (21). The asserted
				// lines show the three field IDs named School Year, Grade and Home Room.
				Sql(db, "INSERT INTO CustomValues (FieldID, OwnerID, Value) VALUES (1, 7, '2024'), (2, 11, 'First'), (3, 21, 'R12')");

				// An unknown order number reads nothing. The empty class name in the next call
				// reads every class of the order.
				App.Call(form, "ReadOrderAndClass", "404", "1A");
				Assert.Null(App.Get<SegmentOrderData>(form, "_segmentOrderData"));
				App.Call(form, "ReadOrderAndClass", "1001", "");
				// Each class is rendered as Name:students:teachers; 1B has no teacher, so its last
				// part is empty.
				Assert.Equal("1A:Anna,Carl:Eva 1B:Ida:", string.Join(" ", App.Get<SegmentOrderData>(form, "_segmentOrderData").Classes.ToArray()
					.Select(c => (SegmentClassData)c).Select(c => c.Name + ":" + Names(c.Persons) + ":" + Names(c.Teachers))));

				App.Call(form, "ReadOrderAndClass", "1001", "1A");
				ArrayList persons = App.Get<ArrayList>(form, "_persons");
				// For class 1A the list starts with the order's principal, then the teacher, then
				// the students, as the next assertion shows.
				App.Call(form, "BuildPersonList", persons);
				string sample = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
				Assert.Equal("Gus,Eva,Anna,Carl", Names(persons));
				// Gus and Carl have no photo file, so they get the builder's sample path, while
				// Eva and Anna keep their files under the order folder. The slash replacement lets
				// GetFullPath normalise whichever separator the stored name uses.
				Assert.Equal(new[] { sample, Path.Combine(order, "Staff", "eva.jpg"), Path.Combine(order, "1A", "anna.jpg"), sample },
					persons.ToArray().Select(p => Path.GetFullPath(((SegmentPersonData)p).Filename.Replace('\\', '/'))));

				// the builder's sample texts: the order with its custom data, class and persons
				string[] lines = File.ReadAllLines((string)App.Call(form, "CreateSegmentOrderTmpFile"));
				Assert.Contains("Order.Custom.School Year=2024", lines);
				Assert.Contains("Class.1.Custom.Grade=First", lines);
				Assert.Contains("Class.1.Student.1.Custom.Home Room=R12", lines);
				Assert.Contains("Class.1.Teacher.1.LastName=Falk", lines);
				Assert.Contains("Principal.1.FirstName=Gus", lines);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void JobPagePreviewShowsThePicturesTheDatabaseAssigns()
		{
			Ui.Run(() =>
			{
				// JobPictures rows are keyed on this folder path, so the row inserted below
				// applies to this job.
				string job = Path.Combine(Application.StartupPath, "Data", "Albums", "Job1");
				string page = Path.Combine(job, "Page", "Page.pck");
				MainForm form = App.Start(f =>
				{
					Directory.CreateDirectory(Path.Combine(job, "Page"));
					Directory.CreateDirectory(Path.Combine(job, "Pictures"));
					// An all-red 8x8 picture makes the assigned picture easy to tell apart in the
					// preview.
					using (Bitmap red = new Bitmap(8, 8))
					{
						Graphics.FromImage(red).Clear(Color.Red);
						red.Save(Path.Combine(job, "Pictures", "red.png"), ImageFormat.Png);
					}
					// A 10x10 job page with two picture elements: order 1 covers 1 to 4 on both
					// axes, and order 2 covers 6 to 9.
					TemplateFileSingle file = new TemplateFileSingle { TemplateType = TemplateSingleTypes.JOB, SizeX = 10, SizeY = 10 };
					file.BgElement.Type = BgFileElement.BgType.COLOR;
					file.Elements.Add(new PicInstance { LeftReal = 1, TopReal = 1, WidthReal = 3, HeightReal = 3, Order = 1 });
					file.Elements.Add(new PicInstance { LeftReal = 6, TopReal = 6, WidthReal = 3, HeightReal = 3, Order = 2 });
					Assert.True(file.SaveTemplate(page, string.Empty));
					DBDatabase database = new DBDatabase();
					Assert.True(database.Open());
					// Only element order 1 gets a picture; order 2 stays unassigned.
					Sql(database.Handle, "INSERT INTO JobPictures (JobFolder, ElementOrder, Picture) VALUES (?, 1, 'red.png')", job);
					database.Close();
					// These settings make start-up open the saved page as a job template, with the
					// type fixed and the sample image given for pictures.
					f.TemplateType = TemplateSingleTypes.JOB;
					f.TemplateName = page;
					f.AllowChangeTemplateType = false;
					f.SampleImage = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
				});
				Bitmap preview = App.Get<Bitmap>(form, "m_realModeImage");
				// Sampling 25% across and down lands inside element 1 (1 to 4 of 10), and 75%
				// lands inside element 2 (6 to 9 of 10).
				Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(preview.Width * 25 / 100, preview.Height * 25 / 100).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), preview.GetPixel(preview.Width * 75 / 100, preview.Height * 75 / 100).ToArgb());
				// Drawing the assigned picture leaves both elements in the template as
				// PicInstance.
				Assert.All(App.Get<TemplateFileSingle>(form, "_template_file").Elements.ToArray(), e => Assert.IsType<PicInstance>(e));
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// Joins the first names with commas in list order, so whole person lists can be compared
		/// as one string.
		/// </summary>
		static string Names(ArrayList persons)
		{
			return string.Join(",", persons.ToArray().Select(p => ((SegmentPersonData)p).FirstName));
		}

		/// <summary>
		/// Runs the SQL with the values for its '?' marks; the first column of the first row as text.
		/// </summary>
		static string Sql(IDbConnection db, string sql, params object[] values)
		{
			using (IDbCommand command = db.CreateCommand())
			{
				command.CommandText = sql;
				// Each value becomes an unnamed parameter in the order given, matching the ? marks
				// by position.
				foreach (object value in values)
				{
					IDbDataParameter parameter = command.CreateParameter();
					parameter.Value = value;
					command.Parameters.Add(parameter);
				}
				// Statements without a result, and queries with no row, give null from
				// ExecuteScalar, which Convert.ToString turns into an empty string.
				return Convert.ToString(command.ExecuteScalar());
			}
		}
	}
}
