using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.GUI;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The dialogs MainForm opens while a template is edited: spacing, rotation, colours,
	/// opacity, background parts and composites (jobs 12, 15 and 17).
	/// </summary>
	public class EditDialogsTests
	{
		static MainForm Start()
		{
			return App.Start(f => f.ReadConfiguration = false);
		}

		static TemplateVisualEditor Editor(MainForm form)
		{
			return App.Get<TemplateVisualEditor>(form, "m_visualEditor");
		}

		static TemplateFile File(MainForm form)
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
			el.Order = editor.m_elements.Count;
			el.Left = editor.ToPixelW(left);
			el.Top = editor.ToPixelH(top);
			el.Width = editor.ToPixelW(width);
			el.Height = editor.ToPixelH(height);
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
				App.Click(form, "menuItemHConcatenateOhter_Click");
				Assert.Equal(3 + Editor(form).ToRealW(25), b.LeftReal, 6);
				Assert.Equal(1, a.LeftReal);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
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
				App.Click(form, "mnuItRotateOther_Click");
				Assert.Equal(350, a.Rotate);
				Assert.Equal(320, b.Rotate);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
			});
		}

		[Fact]
		public void BackgroundColourIsThePickedPaletteColour()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				Assert.Equal(BgFileElement.BgType.COLOR, File(form).BgElement.Type);
				// Index 4 of the palette is red; it stays the known colour.
				AnswerPaletteColor(4);
				App.Click(form, "bgColorCtl_Click");
				Assert.True(File(form).BgElement.BgColor == Color.Red);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
			});
		}

		[Fact]
		public void MultipleBackgroundColourGoesToTheChosenPart()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				BgFileElement bg = File(form).BgElement;
				bg.Type = BgFileElement.BgType.MULTIPLE;
				bg.Layout = BgFileElement.MultipleBgLayout.Single;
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
				Assert.Equal(BgFileElement.MultipleBgLayout.Double, bg.Layout);
				Assert.Equal(Color.FromArgb(255, 0, 128, 0), bg.Right.BackColor);
				Assert.Equal(Color.Transparent, bg.Left.BackColor);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
			});
		}

		[Fact]
		public void BackgroundOpacityFollowsTheWindowAndClosingHidesIt()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				BgFileElement bg = File(form).BgElement;
				bg.Type = BgFileElement.BgType.PICTURE;
				bg.Opacity = 80;
				App.Click(form, "mnuOpaque_Click");
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_opaque_dlg");
				Assert.True(dlg.Visible);
				Assert.Equal(80, Ctl<TrackBar>(dlg, "trackOpacity").Value);
				Assert.False(Ctl<CheckBox>(dlg, "chkTransparent").Visible);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 40;
				Assert.Equal(40, bg.Opacity);
				Assert.Equal("40", Ctl<Label>(dlg, "lblOpacityValue").Text);
				Assert.Equal(Color.Transparent, bg.BackColor);
				Ctl<Button>(dlg, "CloseBtn").PerformClick();
				Assert.False(dlg.Visible);
				Assert.False(dlg.IsDisposed);
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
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
				BgFileElement bg = File(form).BgElement;
				bg.Type = BgFileElement.BgType.MULTIPLE;
				bg.Layout = BgFileElement.MultipleBgLayout.Double;
				bg.Left.Template = new BmpInstance { Opacity = 30 };
				bg.Right.Template = new BmpInstance { Opacity = 70 };
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_opaque_dlg");
				Ui.Answer<SelectMultipleBgItemDlg>(d =>
				{
					Assert.True(Ctl<RadioButton>(d, "radBoth").Enabled);
					Ctl<RadioButton>(d, "radRight").Checked = true;
					PressOK(d);
				});
				App.Click(form, "mnuOpaque_Click");
				Assert.Equal(70, dlg.BgOpacity);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 50;
				Ctl<Button>(dlg, "CloseBtn").PerformClick();

				Ui.Answer<SelectMultipleBgItemDlg>(d => PressOK(d));
				App.Click(form, "mnuOpaque_Click");
				Assert.Equal(30, dlg.BgOpacity);
				Assert.Equal(50, bg.Right.Template.Opacity);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 10;
				Assert.Equal(new[] { 10, 50 }, new[] { bg.Left.Template.Opacity, bg.Right.Template.Opacity });
				Assert.Empty(Ui.Unexpected);
				form.Dispose();
			});
		}

		[Fact]
		public void ElementOpacityAndBackColourReachTheSelectedElement()
		{
			Ui.Run(() =>
			{
				MainForm form = Start();
				PicInstance el = AddSelected(form, 1, 1, 2, 2);
				App.Click(form, "mnuItmElementOpaque_Click");
				OpaqueModlessDlg dlg = App.Get<OpaqueModlessDlg>(form, "_element_opaque_dlg");
				Assert.True(dlg.Visible);
				CheckBox transparent = Ctl<CheckBox>(dlg, "chkTransparent");
				Assert.True(transparent.Visible && transparent.Checked);
				Ctl<TrackBar>(dlg, "trackOpacity").Value = 60;
				Assert.Equal(60, el.Opacity);
				transparent.Checked = false;
				Assert.Equal(Color.White, el.BackColor);
				AnswerPaletteColor(4);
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
				form.Dispose();
			});
		}
	}
}
