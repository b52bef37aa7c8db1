/*
 * Drives the dialogs that MainForm's menu handlers open while a template is being edited. Each
 * test starts the form without reading the configuration and sets up elements or the background.
 * It queues the answer for each dialog before the handler that shows it, then checks what the
 * handler wrote back to the template, its background or the selected elements. Elements are placed
 * in real units and in editor pixels together. The modeless opacity windows are fetched from the
 * form and driven through their controls while they stay open.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.GUI;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The dialogs MainForm opens while a template is edited: spacing, rotation, colours,
	/// opacity, background parts and composites.
	/// </summary>
	public class EditDialogsTests
	{
		/// <summary>
		/// ReadConfiguration is switched off before start-up, so the configuration read is skipped.
		/// </summary>
		static MainForm Start()
		{
			return App.Start(f => f.ReadConfiguration = false);
		}

		static TemplateVisualEditor Editor(MainForm form)
		{
			return App.Get<TemplateVisualEditor>(form, "m_visualEditor");
		}

		static TemplateFile Template(MainForm form)
		{
			return App.Get<TemplateFile>(form, "_template_file");
		}

		/// <summary>
		/// Adds a selected picture element at the real place, keeping the selection.
		/// </summary>
		static PicInstance AddSelected(MainForm form, double left, double top, double width, double height, int rotate = 0)
		{
			TemplateVisualEditor editor = Editor(form);
			PicInstance el = new PicInstance { LeftReal = left, TopReal = top, WidthReal = width, HeightReal = height, Rotate = rotate };
			// An Order equal to the current element count puts the new element on top of the paint
			// order.
			el.Order = editor.m_elements.Count;
			// The pixel places come from the editor's own conversions, so they agree with the real
			// values set above.
			el.Left = editor.ToPixelW(left);
			el.Top = editor.ToPixelH(top);
			el.Width = editor.ToPixelW(width);
			el.Height = editor.ToPixelH(height);
			// The tests rely on successive calls leaving every added element selected; the
			// rotation test sees two selected elements after two calls.
			editor.AddElement(el, true, true);
			return el;
		}

		static T Ctl<T>(Form dlg, string name) where T : Control
		{
			return App.Get<T>(dlg, name);
		}

		static void PressOK(Form dlg)
		{
			Ctl<Button>(dlg, "OKBtn").PerformClick();
		}

		/// <summary>
		/// Answers the next colour dialog with the palette colour at the index.
		/// </summary>
		static void AnswerPaletteColor(int index)
		{
			Ui.Answer<ColorSelectionDlg>(d =>
			{
				// The swatches are the Label children of panelPalette taken by position. Calling
				// the click handler picks that colour before OK is pressed.
				Label swatch = (Label)Ctl<Panel>(d, "panelPalette").Controls[index];
				App.Call(d, "swatch_Click", swatch, EventArgs.Empty);
				PressOK(d);
			});
		}

		[Fact]
		public void ConcatenateOtherPutsTheChosenSpaceBetweenTheElements()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				PicInstance a = AddSelected(form, 1, 1, 2, 2);
				PicInstance b = AddSelected(form, 5, 4, 2, 2);
				Ui.Answer<SpaceDlg>(d =>
				{
					Ctl<NumericUpDown>(d, "numSpace").Value = 25;
					PressOK(d);
				});
				// a ends at 1 + 2 = 3, so b moves to 3 plus the 25 pixels converted to real units,
				// while a, selected first, keeps its place.
				App.Click(form, "menuItemHConcatenateOther_Click");
				Assert.Equal(3 + Editor(form).ToRealW(25), b.LeftReal, 6);
				Assert.Equal(1, a.LeftReal);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void RotateOtherSetsOneRotationOrAddsToDifferentOnes()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				PicInstance a = AddSelected(form, 1, 1, 2, 2, 90);
				// One element: the dialog shows its rotation, absolute.
				Ui.Answer<SetRotationDlg>(d =>
				{
					Assert.False(Ctl<CheckBox>(d, "chkRelative").Checked);
					Assert.Equal(90, Ctl<NumericUpDown>(d, "numRotation").Value);
					Ctl<NumericUpDown>(d, "numRotation").Value = 30;
					PressOK(d);
				});
				// A single element opens the dialog in absolute mode, so 30 replaces 90.
				App.Click(form, "mnuItRotateOther_Click");
				Assert.Equal(30, a.Rotate);

				// Different rotations: the dialog is relative and its angle is added.
				PicInstance b = AddSelected(form, 5, 1, 2, 2, 0);
				Ui.Answer<SetRotationDlg>(d =>
				{
					Assert.True(Ctl<CheckBox>(d, "chkRelative").Checked);
					Ctl<NumericUpDown>(d, "numRotation").Value = -40;
					PressOK(d);
				});
				// With a at 30 and b at 0 the dialog adds -40 to each and wraps: 30 - 40 gives
				// 350, and 0 - 40 gives 320.
				App.Click(form, "mnuItRotateOther_Click");
				Assert.Equal(350, a.Rotate);
				Assert.Equal(320, b.Rotate);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void BackgroundColourIsThePickedPaletteColour()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				Template(form).BgElement.Type = BgFileElement.BgType.COLOR;
				// Index 4 of the palette is red; it stays the known colour.
				AnswerPaletteColor(4);
				App.Click(form, "bgColorCtl_Click");
				Assert.True(Template(form).BgElement.BgColor == Color.Red);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void MultipleBackgroundColourGoesToTheChosenPart()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				BgFileElement bg = Template(form).BgElement;
				bg.Type = BgFileElement.BgType.MULTIPLE;
				bg.Layout = BgFileElement.MultipleBgLayout.Single;
				// The side dialog is answered first and the colour dialog second, in the order the
				// handler shows them.
				Ui.Answer<SelectMultipleBgItemDlg>(d =>
				{
					// One picture: both sides can't be chosen, the centre is.
					Assert.False(Ctl<RadioButton>(d, "radBoth").Enabled);
					Assert.True(Ctl<RadioButton>(d, "radCenter").Checked);
					Ctl<RadioButton>(d, "radRight").Checked = true;
					PressOK(d);
				});
				// The colour comes in empty; made from the number boxes without alpha it is opaque.
				Ui.Answer<ColorSelectionDlg>(d =>
				{
					Assert.False(Ctl<NumericUpDown>(d, "numAlpha").Visible);
					Ctl<NumericUpDown>(d, "numGreen").Value = 128;
					PressOK(d);
				});
				App.Click(form, "bgColorCtl_Click");
				// Choosing the right side of a single layout makes it Double; only the right side
				// takes the colour.
				Assert.Equal(BgFileElement.MultipleBgLayout.Double, bg.Layout);
				// Only green was set, and with the alpha box hidden the colour comes out with
				// alpha 255 and red and blue at 0.
				Assert.Equal(Color.FromArgb(255, 0, 128, 0), bg.Right.BackColor);
				Assert.Equal(Color.Transparent, bg.Left.BackColor);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void BackgroundOpacityFollowsTheWindowAndClosingHidesIt()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				BgFileElement bg = Template(form).BgElement;
				bg.Type = BgFileElement.BgType.PICTURE;
				// The track bar below opens on 80, which shows that the window starts from the
				// background's current opacity.
				bg.Opacity = 80;
				App.Click(form, "mnuOpaque_Click");
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_opaque_dlg");
				Assert.True(dlg.Visible);
				Assert.Equal(80, Ctl<TrackBar>(dlg, "trackOpacity").Value);
				Assert.False(Ctl<CheckBox>(dlg, "chkTransparent").Visible);
				// Moving the track bar writes through at once, while the window stays open: the
				// opacity and the value label follow.
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 40;
				Assert.Equal(40, bg.Opacity);
				Assert.Equal("40", Ctl<Label>(dlg, "lblOpacityValue").Text);
				Assert.Equal(Color.Transparent, bg.BackColor);
				// Close only hides the window; the same instance is fetched and reused by the next
				// test's repeated openings.
				Ctl<Button>(dlg, "CloseBtn").PerformClick();
				Assert.False(dlg.Visible);
				Assert.False(dlg.IsDisposed);
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// The window shows the chosen side's values without reporting them: the side chosen
		/// before keeps its own opacity.
		/// </summary>
		[Fact]
		public void TwoSidedBackgroundOpacityChangesOnlyTheChosenSide()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				BgFileElement bg = Template(form).BgElement;
				bg.Type = BgFileElement.BgType.MULTIPLE;
				bg.Layout = BgFileElement.MultipleBgLayout.Double;
				bg.Left.Template = new BmpInstance { Opacity = 30 };
				bg.Right.Template = new BmpInstance { Opacity = 70 };
				// The window is taken from the form before its first opening, and the same
				// instance serves each later opening.
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_opaque_dlg");
				Ui.Answer<SelectMultipleBgItemDlg>(d =>
				{
					Assert.True(Ctl<RadioButton>(d, "radBoth").Enabled);
					Ctl<RadioButton>(d, "radRight").Checked = true;
					PressOK(d);
				});
				// The right side was chosen, so the window opens on that side's 70.
				App.Click(form, "mnuOpaque_Click");
				Assert.Equal(70, dlg.BgOpacity);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 50;
				Ctl<Button>(dlg, "CloseBtn").PerformClick();

				// OK on the dialog's preset choice lands on the left side, which opens on 30.
				Ui.Answer<SelectMultipleBgItemDlg>(d => PressOK(d));
				App.Click(form, "mnuOpaque_Click");
				Assert.Equal(30, dlg.BgOpacity);
				Assert.Equal(50, bg.Right.Template.Opacity);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 10;
				Assert.Equal(new[] { 10, 50 }, new[] { bg.Left.Template.Opacity, bg.Right.Template.Opacity });

				// with one side's picture the window opens on that side without asking
				Ctl<Button>(dlg, "CloseBtn").PerformClick();
				bg.Right.Template = null;
				bg.Left.BackColor = Color.Red;
				App.Click(form, "mnuOpaque_Click");
				// No side dialog was queued this time; the left side's red shows that the window
				// went straight to the side that still has a picture.
				Assert.Equal(Color.Red, dlg.BgBackColor);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void ElementOpacityAndBackColourReachTheSelectedElement()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				PicInstance el = AddSelected(form, 1, 1, 2, 2);
				App.Click(form, "mnuElementOpaque_Click");
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_element_opaque_dlg");
				Assert.True(dlg.Visible);
				CheckBox transparent = Ctl<CheckBox>(dlg, "chkTransparent");
				// A newly added element starts transparent, so the box is shown and ticked.
				Assert.True(transparent.Visible && transparent.Checked);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 60;
				Assert.Equal(60, el.Opacity);
				// Unticking gives the element a White back colour.
				transparent.Checked = false;
				Assert.Equal(Color.White, el.BackColor);
				AnswerPaletteColor(4);
				// A colour picked through the window's button reaches the element and leaves the
				// box unticked. Ticking the box again sets Transparent.
				App.Click(dlg, "btnBackColor_Click");
				Assert.True(el.BackColor == Color.Red);
				Assert.False(transparent.Checked);
				transparent.Checked = true;
				Assert.Equal(Color.Transparent, el.BackColor);

				// Closing ends the editing: the window hides and starts anew, the element keeps its values.
				Ctl<Button>(dlg, "CloseBtn").PerformClick();
				Assert.False(dlg.Visible);
				Assert.Equal(100, Ctl<TrackBar>(dlg, "trackOpacity").Value);
				Assert.Equal(60, el.Opacity);
				Assert.Empty(Ui.Unexpected);
			});
		}

		/// <summary>
		/// Counts the editor's elements that are composite cells.
		/// </summary>
		static int CompositeCount(MainForm form)
		{
			return Editor(form).m_elements.OfType<CompositeInstance>().Count();
		}

		[Fact]
		public void NewCompositeTakesTheDialogsSettingsAndItsPropertiesShowThem()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				DBDatabase db = new DBDatabase();
				Assert.True(db.Open());
				// A FRAME template named Gold is registered in the database so the dialog's frame
				// list offers it.
				new DBTemplateSingle(db.Handle, TemplateSingleTypes.FRAME).NewTemplate(new TemplateSingleData { Name = "Gold", Width = 10, Height = 15 });
				db.Close();
				// A 4x4 PNG written to the temp folder is given as the mask; the template keeps
				// only its file name, as asserted below.
				string mask = Path.Combine(Path.GetTempPath(), "composite-mask.png");
				using (Bitmap picture = new Bitmap(4, 4))
				{
					picture.Save(mask, ImageFormat.Png);
				}
				Ui.Answer<AddComposieDlg>(d =>
				{
					Assert.Contains("Gold", Ctl<ComboBox>(d, "cmbFrame").Items.Cast<object>());
					Ctl<RadioButton>(d, "radSchool").Checked = true;
					Ctl<ComboBox>(d, "cmbSegment").SelectedItem = SegmentData.SPORTS_SEGMENT_STR;
					Ctl<TextBox>(d, "txtSubSegment").Text = "Football";
					Ctl<NumericUpDown>(d, "numPaperWidth").Value = 30;
					Ctl<NumericUpDown>(d, "numPaperHeight").Value = 25;
					Ctl<NumericUpDown>(d, "numColumns").Value = 3;
					Ctl<NumericUpDown>(d, "numRows").Value = 2;
					Ctl<NumericUpDown>(d, "numPictureWidth").Value = 2;
					Ctl<NumericUpDown>(d, "numPictureHeight").Value = 3;
					Ctl<NumericUpDown>(d, "numTextAreaHeight").Value = 0.5m;
					Ctl<NumericUpDown>(d, "numTextOffset").Value = 0.2m;
					Ctl<CheckBox>(d, "chkTeachers").Checked = false;
					Ctl<TextBox>(d, "txtStudentTemplate").Text = "{First} {Last}";
					Ctl<ComboBox>(d, "cmbTextType").SelectedIndex = 2;
					Ctl<ComboBox>(d, "cmbSortOrder").SelectedIndex = 0;
					Ctl<CheckBox>(d, "chkBuildByClass").Checked = true;
					Ctl<ComboBox>(d, "cmbFrame").SelectedItem = FrameData.BORDER_FRAME_NAME;
					Assert.True(Ctl<Panel>(d, "panelBorder").Visible && !Ctl<Panel>(d, "panelFrameMethod").Visible);
					Ctl<NumericUpDown>(d, "numBorderWidth").Value = 0.3m;
					Ctl<CheckBox>(d, "chkBorderAutoTrim").Checked = true;
					Ctl<TextBox>(d, "txtMask").Text = mask;
					// The transparent colour is set on the dialog itself and comes back later as
					// the template's TransparentColor.
					d.FrameTransparentColor = Color.Red;
					PressOK(d);
				});
				// CreateNewComposite shows the queued dialog and returns true once the composite
				// is built.
				Assert.True((bool)App.Call(form, "CreateNewComposite"));
				TemplateFile file = Template(form);
				Assert.Equal(TemplateSingleTypes.COMPOSITE, file.TemplateType);
				// 3 columns by 2 rows give 6 cells.
				Assert.Equal(6, CompositeCount(form));
				// the preview shows the cells: a cell's outline crosses the row through its middle
				Bitmap preview = App.Get<Bitmap>(form, "m_realModeImage");
				CompositeInstance cell = Editor(form).m_elements.OfType<CompositeInstance>().First();
				// The row is the cell's vertical middle in real units, scaled to pixels over the
				// 25-high paper; gray on that row is the cell outline.
				int row = (int)((cell.TopReal + cell.HeightReal / 2) * preview.Height / 25);
				Assert.Contains(Color.Gray.ToArgb(), Enumerable.Range(0, preview.Width).Select(x => preview.GetPixel(x, row).ToArgb()));
				// Combo index 2 is stored as CompositeTextType 2, sort index 0 as First_Name, and
				// unticked teachers leave CompositeTeachers false while students stay true.
				Assert.Equal(new object[] { "Sports", "Football", Composite_Content.School, true, false, "{First} {Last}", 2, Composite_SortOrder.First_Name, true },
					new object[] { file.Segment, file.SubSegment, file.CompositeContent, file.CompositeStudents, file.CompositeTeachers,
						file.CompositeStudentTextTemplate, file.CompositeTextType, file.CompositeStudentSortingOrder, file.CompositeBuildScoolCompositeByClass });
				Assert.Equal(new object[] { FrameData.BORDER_FRAME_NAME, 0.3, true, "composite-mask.png" },
					new object[] { file.CompositeFrame, file.CompositeFrameBorderWidth, file.CompositeFrameBorderAutoTrim, file.CompositeMask });

				// The cell was fitted to the paper, so its sizes have more places than the dialog
				// shows; left alone they come back as they were.
				double pictureWidth = CompositeInstance.PictureWidthReal, pictureHeight = CompositeInstance.PictureHeightReal;
				Assert.NotEqual(Math.Round(pictureHeight, 10), pictureHeight);
				Ui.Answer<AddComposieDlg>(d =>
				{
					// Opened on an existing composite, the dialog disables the layout group and
					// shows the stored settings.
					Assert.False(Ctl<GroupBox>(d, "grpLayout").Enabled);
					Assert.True(Ctl<RadioButton>(d, "radSchool").Checked);
					Assert.Equal("{First} {Last}", Ctl<TextBox>(d, "txtStudentTemplate").Text);
					Assert.Equal(0.3m, Ctl<NumericUpDown>(d, "numBorderWidth").Value);
					Assert.True(Ctl<Panel>(d, "panelBorder").Visible);
					Ctl<ComboBox>(d, "cmbFrame").SelectedItem = "Gold";
					Assert.True(Ctl<Panel>(d, "panelFrameMethod").Visible && !Ctl<Panel>(d, "panelBorder").Visible);
					// Choosing Gold brings back the frame-method list preset at index 3; index 1
					// is stored as FrameMethod.Shadow.
					Assert.Equal(3, Ctl<ComboBox>(d, "cmbFrameMethod").SelectedIndex);
					Ctl<ComboBox>(d, "cmbFrameMethod").SelectedIndex = 1;
					Ctl<TextBox>(d, "txtMask").Text = string.Empty;
					PressOK(d);
				});
				// The properties menu reopens the dialog on the current composite and applies its
				// changes.
				App.Click(form, "templatePropMnu_Click");
				Assert.Equal(new object[] { "Gold", FrameMethod.Shadow, string.Empty, Color.Red.ToArgb() }, new object[] { file.CompositeFrame, file.CompositeFrameMethod, file.CompositeMask, file.TransparentColor.ToArgb() });
				Assert.Equal(pictureWidth, CompositeInstance.PictureWidthReal);
				Assert.Equal(pictureHeight, CompositeInstance.PictureHeightReal);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void NewCompositeRefusesNoColumnsAndAPictureWithoutSize()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				// After each refused OK, the flag records whether the dialog kept DialogResult
				// None, that is, stayed open.
				bool[] stayedOpen = new bool[2];
				Ui.Answer<AddComposieDlg>(d =>
				{
					Ctl<NumericUpDown>(d, "numColumns").Value = 0;
					PressOK(d);
					stayedOpen[0] = d.DialogResult == DialogResult.None;
					Ctl<NumericUpDown>(d, "numColumns").Value = 2;
					Ctl<NumericUpDown>(d, "numPictureHeight").Value = 0;
					PressOK(d);
					stayedOpen[1] = d.DialogResult == DialogResult.None;
					Ctl<NumericUpDown>(d, "numPictureHeight").Value = 1;
					PressOK(d);
				});
				// One message answer is queued for each refusal, before the call that opens the
				// dialog.
				Ui.AnswerMessage(DialogResult.OK);
				Ui.AnswerMessage(DialogResult.OK);
				Assert.True((bool)App.Call(form, "CreateNewComposite"));
				Assert.Equal(new[] { true, true }, stayedOpen);
				Assert.Equal(new[] { TelbeLia.Utilities.ApplicationTexts.Global.Text(22010), TelbeLia.Utilities.ApplicationTexts.Global.Text(22011) }, Ui.Messages);
				// The 2 columns left set before the accepted OK give 2 * 4 cells.
				Assert.Equal(2 * 4, CompositeCount(form));
				Assert.Empty(Ui.Unexpected);
			});
		}
	}
}
