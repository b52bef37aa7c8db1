/*
 * Tests for menu commands on the main form, which is started through `App.Start` or through
 * `Program.CreateMainForm` with command-line options. Private handlers and popups are invoked by
 * name via `App.Call` and `App.Click`. Menu items, controls and the visual editor are read back
 * from private fields and checked for visibility, checked state, element lists and template
 * values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelbeLia.Controls;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.TemplateMaker;
using TelbeLia.Utilities;
using Xunit;
using Global = TelbeLia.Utilities.ApplicationTexts.Global;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// Menu commands: New, the SAMPLE start, the context menu, the background lock, one large element.
	/// </summary>
	public class MenuTests
	{
		/// <summary>
		/// Fetched from the form's field on every call, so each check sees the editor's current
		/// state.
		/// </summary>
		static TemplateVisualEditor Editor(MainForm form)
		{
			return App.Get<TemplateVisualEditor>(form, "m_visualEditor");
		}

		[Fact]
		public void NewAsksForChangedWorkAndClearsTheTemplate()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				// Adding a picture makes the template changed, so New must ask with message 8022;
				// the answer No still leaves the template cleared.
				App.Call(form, "CreateCentralPicture");
				Ui.AnswerMessage(DialogResult.No);
				App.Click(form, "fileNewCtl_Click");
				Assert.Equal(new[] { Global.Text(8022) }, Ui.Messages);
				Assert.Empty(Editor(form).m_elements);
				Assert.Empty(Editor(form).m_listElements.Items);
				// The title is expected to read text 8515 followed by text 8516 in brackets.
				Assert.Equal(Global.Text(8515) + " - [" + Global.Text(8516) + "]", form.Text);
			});
		}

		[Fact]
		public void TheSampleStartHidesTheFileMenusAndLocksThePaper()
		{
			Ui.Run(() =>
			{
				App.Reset();
				MainForm form = Program.CreateMainForm(new[] { "-type:SAMPLE", "-sample:" + Path.Combine(Application.StartupPath, "TemplateBuilderSample.jpg"), "-nodb" });
				form.Show();
				// The flags pair up by position: New, Open, Save As and Help hidden, Save shown.
				Assert.Equal(new[] { false, false, false, false, true },
					new[] { "fileNewCtl", "fileOpenMnu", "fileSaveAsMnu", "mnuHelp", "fileSaveMnu" }.Select(m => App.Get<MenuItem>(form, m).Visible));
				Assert.False(App.Get<NumericUpDown>(form, "paperWCtl").Enabled);
				Assert.Equal(1, App.Get<ComboBox>(form, "autoTrimCtl").SelectedIndex);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void TheContextMenuRepeatsTheEditMenu()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				App.Call(form, "CreateCentralPicture");
				ContextMenu context = App.Get<ContextMenu>(form, "contextMenu");
				// The popup handler is called directly, since it is what fills the context menu.
				App.Call(form, "contextMenu_Popup", context, EventArgs.Empty);
				Menu.MenuItemCollection edit = App.Get<MenuItem>(form, "mnuItEdit").MenuItems;
				// Text plus runtime type name is compared, so an item must also keep the edit
				// menu's `MenuItemEx` type.
				Assert.Equal(edit.Cast<MenuItem>().Select(m => m.Text + m.GetType().Name), context.MenuItems.Cast<MenuItem>().Select(m => m.Text + m.GetType().Name));
				MenuItemEx alignLeft = (MenuItemEx)context.MenuItems[edit.IndexOf(App.Get<MenuItem>(form, "menuItemAlign"))].MenuItems[0];
				// The same image object, not a copy, is expected on the context menu's Align Left.
				Assert.Same(App.Get<MenuItemEx>(form, "menuItemAlignLeft").Image, alignLeft.Image);
				context.MenuItems[edit.IndexOf(App.Get<MenuItem>(form, "selectAllMnu"))].PerformClick();
				// Select All from the context menu selects the only element, the central picture
				// at index 0.
				Assert.Equal(new[] { 0 }, Editor(form).GetSelectedElementIndices());
			});
		}

		[Fact]
		public void AnAlbumPageBackgroundPictureCanBeFixedInSize()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start();
				form.TemplateType = TemplateSingleTypes.AlbumPage;
				TemplateFileSingle file = App.Get<TemplateFileSingle>(form, "_template_file");
				TemplateVisualEditor.SetMultipleBgCenterLayout(file);
				TemplateVisualEditor.SetMultipleBgImage(new[] { file.BgElement.Center }, file, "field.jpg");
				// The edit menu's popup decides whether the background lock item is shown.
				App.Call(form, "mnuItEdit_Popup", null, EventArgs.Empty);
				MenuItem locks = App.Get<MenuItem>(form, "mnuItemBackgroundLock");
				Assert.True(locks.Visible);
				Assert.Equal(new[] { Global.Text(13068), Global.Text(13069) }, locks.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				// The first choice is checked by default; clicking the second sets the center
				// picture to `FixedSize`.
				Assert.True(locks.MenuItems[0].Checked);
				locks.MenuItems[1].PerformClick();
				Assert.Equal(EditTypes.FixedSize, file.BgElement.Center.Template.EditType);
			});
		}

		[Fact]
		public void OneLargeElementComesBackWhereItWas()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => { f.ReadConfiguration = false; f.Unit = UnitTypes.Inch; });
				App.Call(form, "TemplateTypeChanged", TemplateSingleTypes.COMPOSITE);
				App.Call(form, "CalculateLayout", 3, 3, 5.0, 7.0, 1.2, 1.6, 0.4, 0.2);
				CheckBox oneLarge = App.Get<CheckBox>(form, "chkOneLarge");
				Assert.True(oneLarge.Visible);
				oneLarge.Checked = true;
				LargeInstance large = Editor(form).m_elements.OfType<LargeInstance>().Single();
				// A 1.2 by 2.2 in cell scaled into a fifth of the 5 by 7 in paper
				Assert.Equal(0.2 * 7, large.HeightReal, 4);
				// The width keeps the cell's 1.2:2.2 ratio: 1.4 × 1.2 / 2.2 ≈ 0.7636 in, checked
				// to four decimals.
				Assert.Equal(0.2 * 7 * 1.2 / 2.2, large.WidthReal, 4);
				large.LeftReal = 5;
				// Unchecking removes the large element; checking again must bring back the same
				// instance with its moved `LeftReal` of 5.
				oneLarge.Checked = false;
				Assert.Empty(Editor(form).m_elements.OfType<LargeInstance>());
				oneLarge.Checked = true;
				Assert.Same(large, Editor(form).m_elements.OfType<LargeInstance>().Single());
				Assert.Equal(5, large.LeftReal);
			});
		}
	}
}
