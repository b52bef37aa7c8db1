/*
 * Exercises TemplateVisualEditor through the main window. A Session starts the form on a companion
 * template in a chosen unit, places elements in real units and pixels, feeds mouse events to the
 * preview and keys to the form, and counts TemplateChanged. The tests check real-to-pixel
 * conversion; drawing, dragging, handles, snapping and keys; and the menu commands that align,
 * centre, order, fill, size and rotate the selection. The worked numbers use the default 12.7 by
 * 17.78 cm paper. End paints once, so a fault while painting shows up before the final checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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

namespace TemplateMaker.Tests
{
	/// <summary>
	/// The visual editor behind the preview.
	/// </summary>
	public class EditorTests
	{
		/// <summary>
		/// The main window on a new package (the code behind the licence check), its editor, and
		/// a count of the editor's TemplateChanged.
		/// </summary>
		class Session
		{
			public MainForm Form;
			public TemplateVisualEditor Editor;
			public PictureBox Preview;
			/// <summary>
			/// The TemplateChanged handler hooked in the constructor increments this count, and the
			/// tests assert exact values after each step.
			/// </summary>
			public int Changes;

			public Session(UnitTypes unit = UnitTypes.cm)
			{
				// The unit is set before start-up, so the paper comes up in it: 12.7 x 17.78 in
				// cm, or 5 x 7 in inches.
				Form = App.Start(f => { f.ReadConfiguration = false; f.Unit = unit; });
				App.Call(Form, "TemplateTypeChanged", TemplateSingleTypes.COMPANION);
				Editor = App.Get<TemplateVisualEditor>(Form, "m_visualEditor");
				Preview = Editor.m_previewPicture;
				// The handler is hooked after start-up, so changes made while starting aren't
				// counted.
				Editor.TemplateChanged += (s, e) => Changes++;
			}

			/// <summary>
			/// Adds an element at the real place, on top, unselected.
			/// </summary>
			public T Add<T>(T el, double left, double top, double width, double height) where T : TmplFileElement
			{
				// An Order equal to the count places the element on top. Unlike AddSelected, this
				// leaves the selection as it was.
				el.Order = Editor.m_elements.Count;
				el.LeftReal = left;
				el.TopReal = top;
				el.WidthReal = width;
				el.HeightReal = height;
				// The pixel values come from the editor's conversions so that they agree with the
				// real ones just set.
				el.Left = Editor.ToPixelW(left);
				el.Top = Editor.ToPixelH(top);
				el.Width = Editor.ToPixelW(width);
				el.Height = Editor.ToPixelH(height);
				Editor.AddElement(el);
				return el;
			}

			public void Mouse(string what, int x, int y, MouseButtons button = MouseButtons.Left)
			{
				// Calls the preview's On<what> method by name, so the editor's mouse handlers run
				// at x, y as for real input.
				App.Call(Preview, "On" + what, new MouseEventArgs(button, 1, x, y, 0));
			}

			/// <summary>
			/// Down, one move straight to the end point, then up; equal start and end points make a
			/// plain click.
			/// </summary>
			public void Drag(int x0, int y0, int x1, int y1)
			{
				Mouse("MouseDown", x0, y0);
				Mouse("MouseMove", x1, y1);
				Mouse("MouseUp", x1, y1);
			}

			/// <summary>
			/// Clicks the middle of the first element (so it is the first selected), then selects
			/// the others' rows.
			/// </summary>
			public void Select(params TmplFileElement[] els)
			{
				// Integer division picks the middle pixel: Left 20 with Width 100 gives x 70.
				Mouse("MouseDown", els[0].Left + els[0].Width / 2, els[0].Top + els[0].Height / 2);
				Mouse("MouseUp", els[0].Left + els[0].Width / 2, els[0].Top + els[0].Height / 2);
				foreach (TmplFileElement el in els.Skip(1))
				{
					// List row i matches m_elements index i, so the other elements are selected
					// through their rows.
					Editor.m_listElements.Items[Editor.m_elements.IndexOf(el)].Selected = true;
				}
			}

			public void Key(Keys key, bool handled = true)
			{
				// The return value of ProcessDialogKey says whether the form handled the key.
				Assert.Equal(handled, (bool)App.Call(Form, "ProcessDialogKey", key));
			}

			/// <summary>
			/// Paints the preview (a painting error closes the window) and closes it.
			/// </summary>
			public void End()
			{
				// Refresh paints at once, so a painting fault is seen before the checks that
				// follow.
				Preview.Refresh();
				Assert.False(Form.IsDisposed);
				Assert.Empty(Ui.Unexpected);
			}
		}

		/// <summary>
		/// Each test gets a new Session, built inside Ui.Run.
		/// </summary>
		static void Run(Action<Session> test, UnitTypes unit = UnitTypes.cm)
		{
			Ui.Run(() => test(new Session(unit)));
		}

		/// <summary>
		/// Compares to 6 decimal places by default, for values that went through pixel rounding.
		/// </summary>
		static void Near(double expected, double actual, int precision = 6)
		{
			Assert.Equal(expected, actual, precision);
		}

		[Fact]
		public void StartFitsThePreviewToThePaper()
		{
			Ui.Run(() =>
			{
				MainForm form = App.Start(f => f.ReadConfiguration = false);
				TemplateVisualEditor editor = App.Get<TemplateVisualEditor>(form, "m_visualEditor");
				PictureBox preview = editor.m_previewPicture;
				Assert.True(editor.m_backPreviewPicture.Bounds.Contains(preview.Bounds));
				// The default paper is 12.7 x 17.78 cm; the preview keeps that aspect to 2 places
				// and fits inside the back panel.
				Assert.Equal(12.7 / 17.78, (double)preview.Width / preview.Height, 2);
				Assert.Empty(editor.m_elements);
				Assert.Empty(Ui.Unexpected);
			});
		}

		[Fact]
		public void PaperSizeAndOutputSetRefitThePreviewAndKeepTheElementsRealPlace()
		{
			Run(s =>
			{
				PicInstance pic = s.Add(new PicInstance(), 2, 3, 4, 5);
				// Each paper box change counts as one change, so width then height make 2.
				s.Editor.m_paperWCtl.Value = 25;
				s.Editor.m_paperHCtl.Value = 10;
				// A 25 x 10 paper gives an aspect of 2.5.
				Assert.Equal(2.5, (double)s.Preview.Width / s.Preview.Height, 1);
				// The element keeps its real place, and its pixels are recomputed on the new
				// scale.
				Assert.Equal(s.Editor.ToPixelW(2), pic.Left);
				Assert.Equal(s.Editor.ToPixelW(4), pic.Width);
				Assert.Equal(2, pic.LeftReal);
				Assert.Equal(2, s.Changes);

				OutputSetData set = new OutputSetData { Width = 10, Height = 15, CmDisplay = "10x15" };
				s.Editor.m_outputSets.Add(set);
				// Choosing the output set fills both paper boxes but adds only one change,
				// bringing the count to 3.
				App.Call(s.Editor, "outputSetItem_Click", new MenuItem { Tag = set }, EventArgs.Empty);
				Assert.Equal(10m, s.Editor.m_paperWCtl.Value);
				Assert.Equal(15m, s.Editor.m_paperHCtl.Value);
				Assert.Equal(10.0 / 15, (double)s.Preview.Width / s.Preview.Height, 2);
				Assert.Equal(3, s.Changes);
				s.End();
			});
		}

		[Fact]
		public void DrawingAddsElementsAndDraggingMovesThemWithinThePaper()
		{
			Run(s =>
			{
				s.Editor.m_defText = "Hello";
				// The add button arms the drawing of a picture; the drag from (20,30) to (120,80)
				// gives a 100 x 50 rectangle.
				App.Get<Button>(s.Form, "addBtn").PerformClick();
				s.Drag(20, 30, 120, 80);
				PicInstance pic = Assert.IsType<PicInstance>(s.Editor.m_elements[0]);
				Assert.Equal(new Rectangle(20, 30, 100, 50), new Rectangle(pic.Left, pic.Top, pic.Width, pic.Height));
				Near(s.Editor.ToRealW(20), pic.LeftReal);
				Near(s.Editor.ToRealH(50), pic.HeightReal);
				Assert.True(s.Editor.m_listElements.Items[0].Selected);
				Assert.Equal(1, s.Changes);

				// A click without a drag adds a text of a quarter of the preview each way.
				App.Get<Button>(s.Form, "btnText").PerformClick();
				s.Drag(200, 300, 200, 300);
				TxtInstance txt = Assert.IsType<TxtInstance>(s.Editor.m_elements[1]);
				Assert.Equal("Hello", txt.Text);
				Assert.Equal(s.Preview.Width / 4, txt.Width);
				Assert.Equal(new[] { 1 }, s.Editor.GetSelectedElementIndices());
				Assert.Equal(2, s.Editor.m_listElements.Items.Count);

				double width = pic.WidthReal;
				// A drag that starts inside pic moves it by (10,5), from (20,30) to (30,35), and
				// leaves its real width as it was.
				s.Drag(50, 50, 60, 55);
				Assert.Equal(new Point(30, 35), new Point(pic.Left, pic.Top));
				Near(s.Editor.ToRealW(30), pic.LeftReal);
				Assert.Equal(width, pic.WidthReal);
				// A drag far off the paper is clamped: left becomes the preview width less pic's
				// 100 pixels, and top becomes 0.
				s.Drag(50, 50, 5000, -80);
				Assert.Equal(new Point(s.Preview.Width - 100, 0), new Point(pic.Left, pic.Top));
				// Drawing pic, adding the text and the two moves make 4 changes.
				Assert.Equal(4, s.Changes);
				s.End();
			});
		}

		[Fact]
		public void HandlesResizeUnlessLockedOrToNothingAndSnapPutsEdgesOnTheGrid()
		{
			Run(s =>
			{
				PicInstance pic = s.Add(new PicInstance(), 1, 1, 3, 2);
				s.Select(pic);
				int right = pic.Left + pic.Width, bottom = pic.Top + pic.Height;
				// Dragging the bottom-right handle by (20,10) grows the size by that much, while
				// the left edge stays at real 1.
				s.Drag(right, bottom, right + 20, bottom + 10);
				Assert.Equal(new Size(s.Editor.ToPixelW(3) + 20, s.Editor.ToPixelH(2) + 10), new Size(pic.Width, pic.Height));
				Near(1, pic.LeftReal);

				Rectangle before = new Rectangle(pic.Left, pic.Top, pic.Width, pic.Height);
				// Dragging the top-left handle onto the bottom-right corner would leave no size,
				// so nothing changes.
				s.Drag(pic.Left, pic.Top, pic.Left + pic.Width, pic.Top + pic.Height);
				Assert.Equal(before, new Rectangle(pic.Left, pic.Top, pic.Width, pic.Height));

				// A fixed-size element has no handles: the corner drag moves it.
				App.Click(s.Form, "mnuElLockFixedSize_Click");
				s.Drag(pic.Left + 1, pic.Top + 1, pic.Left + 11, pic.Top + 1);
				Assert.Equal(before.Size, new Size(pic.Width, pic.Height));
				Assert.Equal(before.Left + 10, pic.Left);

				s.Editor.m_snapGridCtl.Checked = true;
				s.Editor.m_gridWCtl.Value = 0.5m;
				s.Editor.m_gridHCtl.Value = 0.5m;
				// x and y are where the drag below puts the top-left before snapping: it moves 13,
				// 8 from Left+1, Top+1. With snap on, the real place is rounded to the nearest
				// 0.5.
				int x = pic.Left + 13, y = pic.Top + 8;
				s.Drag(pic.Left + 1, pic.Top + 1, pic.Left + 14, pic.Top + 9);
				Assert.Equal(s.Editor.ToPixelW(Math.Round(s.Editor.ToRealW(x) / 0.5) * 0.5), pic.Left);
				Assert.Equal(s.Editor.ToPixelH(Math.Round(s.Editor.ToRealH(y) / 0.5) * 0.5), pic.Top);

				// SnapElToGrid snaps the place, 1.1 to 1 and 2.9 to 3, and the 3-pixel sizes come
				// out as one 0.5 step.
				PicInstance other = new PicInstance { Left = s.Editor.ToPixelW(1.1), Top = s.Editor.ToPixelH(2.9), Width = 3, Height = 3 };
				s.Editor.SnapElToGrid(other);
				Assert.Equal(new Rectangle(s.Editor.ToPixelW(1), s.Editor.ToPixelH(3), s.Editor.ToPixelW(0.5), s.Editor.ToPixelH(0.5)),
					new Rectangle(other.Left, other.Top, other.Width, other.Height));
				s.End();
			});
		}

		[Fact]
		public void KeysMoveAndDeleteTheSelectionUnlessAFieldHasTheFocus()
		{
			Run(s =>
			{
				PicInstance pic = s.Add(new PicInstance(), 0, 1, 3, 2);
				// With nothing selected the editor leaves the arrow key unhandled.
				Assert.False(s.Editor.ProcessDialogKey(Keys.Right));
				s.Select(pic);
				int left = pic.Left, top = pic.Top;
				s.Key(Keys.Right);
				s.Key(Keys.Down);
				// Down and Up cancel out, so only Right's one-pixel move remains.
				s.Key(Keys.Up);
				Assert.Equal(new Point(left + 1, top), new Point(pic.Left, pic.Top));
				Near(s.Editor.ToRealW(left + 1), pic.LeftReal);
				s.Key(Keys.Left);
				// pic started at left 0. Right then Left brings it back to 0, and the second Left
				// is stopped by the paper edge.
				s.Key(Keys.Left);
				Assert.Equal(0, pic.Left);
				s.Key(Keys.A, false);
				// Five arrow presses were handled and 5 changes are counted, the press stopped at
				// the edge included; A is left unhandled and adds none.
				Assert.Equal(5, s.Changes);

				// With the paper width box focused, Delete is left to the box.
				s.Form.ActiveControl = s.Editor.m_paperWCtl;
				s.Key(Keys.Delete, false);
				s.Form.ActiveControl = s.Editor.m_selButton;
				// Delete is handled for a read-only element but doesn't remove it. Once unlocked,
				// the element leaves both the element list and the list view.
				App.Click(s.Form, "mnuElLockReadOnly_Click");
				s.Key(Keys.Delete);
				Assert.Single(s.Editor.m_elements);
				App.Click(s.Form, "mnuElLockUnlock_Click");
				s.Key(Keys.Delete);
				Assert.Empty(s.Editor.m_elements);
				Assert.Empty(s.Editor.m_listElements.Items);
				s.End();
			});
		}

		[Fact]
		public void ListAndPreviewSelectionFollowEachOther()
		{
			Run(s =>
			{
				PicInstance a = s.Add(new PicInstance(), 1, 1, 3, 3);
				TxtInstance b = s.Add(new TxtInstance { Text = "Name" }, 5, 5, 3, 3);
				// A row shows the element's type, and its second column shows the 1-based position
				// and the text.
				Assert.Equal("Text", s.Editor.m_listElements.Items[1].Text);
				Assert.Equal("2 Name", s.Editor.m_listElements.Items[1].SubItems[1].Text);

				// Selecting a list row marks the element selected and makes it the first selected.
				s.Editor.m_listElements.Items[1].Selected = true;
				Assert.True(b.Selected);
				Assert.True(s.Editor.IsItemFirstSel(1));
				s.Select(a);
				Assert.Equal(new[] { 0 }, s.Editor.GetSelectedElementIndices());
				Assert.False(b.Selected);

				// A right click on an unselected element selects only that element.
				s.Mouse("MouseDown", b.Left + 2, b.Top + 2, MouseButtons.Right);
				Assert.Equal(new[] { 1 }, s.Editor.GetSelectedElementIndices());
				// The bottom-left corner lies outside both elements, so a left click there clears
				// the selection.
				s.Mouse("MouseDown", 1, s.Preview.Height - 1);
				Assert.Empty(s.Editor.GetSelectedElementIndices());
				App.Click(s.Form, "selectAllMnu_Click");
				Assert.True(a.Selected && b.Selected);
				s.End();
			});
		}

		[Fact]
		public void AlignAndConcatenateLineTheSelectionUpWithTheFirstSelected()
		{
			Run(s =>
			{
				PicInstance a = s.Add(new PicInstance(), 4, 1, 2, 2);
				PicInstance b = s.Add(new PicInstance(), 1, 5, 1, 1);
				PicInstance c = s.Add(new PicInstance(), 2, 8, 3, 4);
				PicInstance locked = s.Add(new PicInstance { EditType = EditTypes.ReadOnly }, 7, 9, 1, 1);
				// a is clicked first, so it leads; the read-only element is selected but never
				// moved.
				s.Select(a, b, c, locked);
				App.Click(s.Form, "menuItemAlignRight_Click");
				// Right edges line up with a's 4 + 2 = 6, so b's left becomes 5 and c's becomes 3,
				// while the read-only element keeps its 7 + 1 = 8.
				Assert.Equal(new[] { 6.0, 6.0, 6.0, 8.0 }, new[] { a, b, c, locked }.Select(e => e.LeftReal + e.WidthReal));
				Assert.Equal(s.Editor.ToPixelW(5), b.Left);
				App.Click(s.Form, "menuItemMiddle_Click");
				// Middles line up with a's middle at 2: b, 1 high, gets top 1.5, and c, 4 high,
				// gets top 0.
				Assert.Equal(new[] { 1.0, 1.5, 0.0 }, new[] { a, b, c }.Select(e => e.TopReal));

				// Concatenation goes in order of current left. c stays at 3 and ends at 6, a
				// starts at 6 + space and ends at 8 + space, and b follows after a second space.
				App.Click(s.Form, "menuItemHConcatenate10_Click");
				double space = s.Editor.ToRealW(10);
				Near(3, c.LeftReal);
				Near(6 + space, a.LeftReal);
				Near(8 + space * 2, b.LeftReal);
				Assert.Equal(7, locked.LeftReal);
				// With no space and going by top: c stays 0 to 4, a takes 4 to 6, and b takes 6.
				App.Click(s.Form, "menuItemVConcatenate0_Click");
				Near(0, c.TopReal);
				Near(4, a.TopReal);
				Near(6, b.TopReal);
				s.End();
			});
		}

		[Fact]
		public void CentreSameSizeRotateAndOrientationChangeTheSelection()
		{
			Run(s =>
			{
				PicInstance a = s.Add(new PicInstance(), 1, 1, 4, 2);
				PicInstance b = s.Add(new PicInstance(), 2, 5, 2, 1);
				PicInstance fixedSize = s.Add(new PicInstance { EditType = EditTypes.FixedSize }, 8, 2, 1, 1);
				s.Select(a, b, fixedSize);
				// Centring in the spread uses halves of 6.35. a, in the left half, gets (6.35 -
				// 4)/2; the fixed-size element, at 8, is centred in the right half.
				App.Click(s.Form, "mnuItemContHCenterInSpread_Click");
				Near((6.35 - 4) / 2, a.LeftReal);
				Near(6.35 + (6.35 - 1) / 2, fixedSize.LeftReal);
				// Fixed-size elements are still moved; only their size is locked.
				App.Click(s.Form, "menuItemHCenter_Click");
				Near((12.7 - 4) / 2, a.LeftReal);
				Near((12.7 - 1) / 2, fixedSize.LeftReal);
				App.Click(s.Form, "menuItemVCenter_Click");
				Near((17.78 - 1) / 2, b.TopReal);

				// b takes a's 4 x 2, and the fixed-size element keeps 1 x 1.
				App.Click(s.Form, "mnuMakeSameSize_Click");
				Assert.Equal(new[] { 4.0, 2.0, 1.0, 1.0 }, new[] { b.WidthReal, b.HeightReal, fixedSize.WidthReal, fixedSize.HeightReal });

				// 90 then 5 less gives 85 for all three; from 0, 5 less wraps round to 355.
				App.Click(s.Form, "mnuItRotate90_Click");
				App.Click(s.Form, "mnuItRotateLess_Click");
				Assert.Equal(new[] { 85, 85, 85 }, new[] { a.Rotate, b.Rotate, fixedSize.Rotate });
				App.Click(s.Form, "mnuItRotate0_Click");
				App.Click(s.Form, "mnuItRotateLess_Click");
				Assert.Equal(355, a.Rotate);

				// a's 4 x 2 becomes 2 x 4 about its centre, so left moves by 1: the centre is left
				// + 2 before and left + 1 after.
				double centre = a.LeftReal + 2;
				App.Click(s.Form, "mnuSwitchOrientation_Click");
				Assert.Equal(new[] { 2.0, 4.0, 1.0 }, new[] { a.WidthReal, a.HeightReal, fixedSize.HeightReal });
				Near(centre, a.LeftReal + 1);
				s.End();
			});
		}

		[Fact]
		public void OrderCommandsChangeThePaintOrderAndReadOnlyStaysInFront()
		{
			Run(s =>
			{
				PicInstance a = s.Add(new PicInstance(), 1, 1, 1, 1);
				PicInstance b = s.Add(new PicInstance(), 2, 1, 1, 1);
				PicInstance c = s.Add(new PicInstance(), 3, 1, 1, 1);
				// Walks the paint order from the bottom by chaining GetNextElementByOrder,
				// starting from null.
				Func<TmplFileElement[]> order = () =>
				{
					List<TmplFileElement> list = new List<TmplFileElement>();
					for (TmplFileElement el = s.Editor.GetNextElementByOrder(null); el != null; el = s.Editor.GetNextElementByOrder(el))
					{
						list.Add(el);
					}
					return list.ToArray();
				};
				Assert.Equal(new TmplFileElement[] { a, b, c }, order());
				s.Select(c);
				// Send to back gives c, a, b; moving c forward one then swaps it with a.
				App.Click(s.Form, "mnuItmContSendToBack_Click");
				Assert.Equal(new TmplFileElement[] { c, a, b }, order());
				App.Click(s.Form, "mnuItmContMoveForward_Click");
				Assert.Equal(new TmplFileElement[] { a, c, b }, order());
				s.Select(a);
				App.Click(s.Form, "mnuItmContBringToFront_Click");
				Assert.Equal(new TmplFileElement[] { c, b, a }, order());
				s.Select(b);
				// b is made read-only. a moving backward from the top passes below b: c, b, a
				// becomes c, a, b, with b in front.
				App.Click(s.Form, "mnuElLockReadOnly_Click");
				s.Select(a);
				App.Click(s.Form, "mnuItmContMoveBackward_Click");
				Assert.Equal(new TmplFileElement[] { c, a, b }, order());
				// An element added at Order 0 goes under the others.
				PicInstance under = new PicInstance();
				s.Editor.AddElement(under);
				Assert.Equal(new TmplFileElement[] { under, c, a, b }, order());

				// A template of before the paint order numbers its elements in list order.
				ArrayList old = new ArrayList { new PicInstance(), new PicInstance(), new PicInstance() };
				// Three elements that all have Order 0 count as the old style; SetElementOrder
				// numbers them 0, 1, 2 in list order.
				Assert.True(s.Editor.IsOldElementOrderStyleTemplate(old));
				s.Editor.SetElementOrder(old);
				Assert.Equal(new[] { 0, 1, 2 }, old.Cast<TmplFileElement>().Select(e => e.Order));
				Assert.False(s.Editor.IsOldElementOrderStyleTemplate(old));
				s.End();
			});
		}

		[Fact]
		public void FillGrowsToTheNextElementOrThePaperEdge()
		{
			Run(s =>
			{
				// a spans 2 to 4 both ways. To the right the next element starts at 6, so width
				// becomes 4. Below, the element at x 4 to 6 starts at 8, so height becomes 6. Left
				// and top reach the paper edge at 0, giving 6 x 8.
				PicInstance a = s.Add(new PicInstance(), 2, 2, 2, 2);
				s.Add(new PicInstance(), 6, 3, 2, 5);
				s.Add(new PicInstance(), 4, 8, 2, 2);
				TxtInstance fixedSize = s.Add(new TxtInstance { EditType = EditTypes.FixedSize }, 9, 9, 1, 1);
				s.Select(a, fixedSize);
				App.Click(s.Form, "fillRightBtn_Click");
				Near(4, a.WidthReal);
				Assert.Equal(s.Editor.ToPixelW(4), a.Width);
				// A fill clears the selection, which is why a is selected again before each fill;
				// the fixed-size text keeps its place and width.
				Assert.Empty(s.Editor.GetSelectedElementIndices());
				s.Select(a);
				App.Click(s.Form, "fillBottomBtn_Click");
				Near(6, a.HeightReal);
				s.Select(a);
				App.Click(s.Form, "fillLeftBtn_Click");
				s.Select(a);
				App.Click(s.Form, "fillTopBtn_Click");
				Assert.Equal(new[] { 0.0, 0.0, 6.0, 8.0 }, new[] { a.LeftReal, a.TopReal, a.WidthReal, a.HeightReal });
				Assert.Equal(new[] { 9.0, 1.0 }, new[] { fixedSize.LeftReal, fixedSize.WidthReal });
				s.End();
			});
		}

		[Fact]
		public void UnitsConvertAtThePaperEdgeAndForSaving()
		{
			Run(s =>
			{
				// In inches the default paper is 5 x 7, and the preview's full width and height
				// convert back to exactly those.
				Assert.Equal(UnitTypes.Inch, s.Editor.m_unit);
				Near(5, (double)s.Editor.m_paperWCtl.Value);
				Assert.Equal(s.Preview.Width, s.Editor.ToPixelW(5));
				Assert.Equal(s.Preview.Height, s.Editor.ToPixelH(7));
				Near(5, s.Editor.ToRealW(s.Preview.Width));
				Near(7, s.Editor.ToRealH(s.Preview.Height));
				Near(2.54, s.Editor.CurrentUnitToCm(1));
				Near(1, s.Editor.CmToCurrentUnit(2.54));

				PicInstance pic = s.Add(new PicInstance { FrameBorder = 0.5 }, 1, 2, 3, 4);
				// TemplateToCm multiplies every real measure by 2.54, the frame border included:
				// 1, 2, 3, 4 and 0.5 in become 2.54, 5.08, 7.62, 10.16 and 1.27 cm. TemplateFromCm
				// divides back.
				s.Editor.TemplateToCm();
				Assert.Equal(new[] { 2.54, 5.08, 7.62, 10.16, 1.27 }, new[] { pic.LeftReal, pic.TopReal, pic.WidthReal, pic.HeightReal, pic.FrameBorder }.Select(v => Math.Round(v, 6)));
				s.Editor.TemplateFromCm();
				Near(3, pic.WidthReal);
				Near(0.5, pic.FrameBorder);
				// a 1.4 in shrink off both sides leaves the 3 in picture 0.2 in
				App.Get<NumericUpDown>(s.Form, "shrinkCtl").Value = 1.4m;
				Assert.True((bool)App.Call(s.Form, "DataIsReady"));
				s.End();
			}, UnitTypes.Inch);
		}

		[Fact]
		public void AlignToGridPlacesThePersonsOnTheGridPoints()
		{
			Run(s =>
			{
				CompositeInstance[] items = new CompositeInstance[4];
				for (int i = 0; i < 4; i++)
				{
					// Four 2 x 3 cells at top 1, placed right to left: Index 1 at 9, 2 at 7, 3 at
					// 5 and 4 at 3.
					items[i] = s.Add(new CompositeInstance { Index = i + 1 }, 9 - 2 * i, 1, 2, 3);
				}
				bool stayedOpen = false;
				Ui.Answer<AlignToGridDlg>(d =>
				{
					// four persons on three places: refused, the dialog stays
					App.Get<NumericUpDown>(d, "numColumns").Value = 3;
					App.Get<NumericUpDown>(d, "numRows").Value = 1;
					App.Click(d, "OKBtn_Click");
					stayedOpen = d.DialogResult == DialogResult.None;
					App.Get<NumericUpDown>(d, "numColumns").Value = 2;
					App.Get<NumericUpDown>(d, "numRows").Value = 2;
					// 2 x 2 gives places for all four persons and is accepted.
					App.Click(d, "OKBtn_Click");
				});
				// The answer is for the message shown when 3 x 1 is refused.
				Ui.AnswerMessage(DialogResult.OK);
				App.Click(s.Form, "mnuAlignToGrid_Click");
				Assert.True(stayedOpen);
				Assert.Equal(new[] { TelbeLia.Utilities.ApplicationTexts.Global.Text(20011) }, Ui.Messages);
				// By distance (the dialog's default) each grid point takes the nearest person left.
				double spaceX = (12.7 - 4) / 3, spaceY = (17.78 - 6) / 3;
				// The space left after two cell widths (4) or heights (6) is split into three
				// equal gaps. Columns start at spaceX and 2*spaceX + 2, rows at spaceY and
				// 2*spaceY + 3.
				Near(spaceX, items[3].LeftReal, 4);
				Near(spaceX * 2 + 2, items[1].LeftReal, 4);
				Near(spaceY * 2 + 3, items[2].TopReal, 4);
				Assert.Equal(s.Editor.ToPixelW(items[1].LeftReal), items[1].Left);
				s.End();
			});
		}

		[Fact]
		public void CompositeCellsResizeAboutTheirCentresWithinThePaperAndAreDeletedOnlyWhenAllowed()
		{
			Run(s =>
			{
				CompositeInstance a = s.Add(new CompositeInstance(), 1, 1, 2, 3);
				CompositeInstance b = s.Add(new CompositeInstance(), 5, 5, 2, 3);
				// Each cell keeps its centre: a's centre at 2 with width 1 gives left 1.5, and b's
				// centre at 6 gives left 5.5.
				Assert.True(s.Editor.ResizeCompositeElements(1, 2, 0.5, 0.5));
				Assert.Equal(new[] { 1.5, 1.0, 1.0, 3.0 }, new[] { a.LeftReal, a.TopReal, a.WidthReal, a.HeightReal });
				Assert.Equal(2, CompositeInstance.PictureHeightReal);
				Assert.Equal(s.Editor.ToPixelW(5.5), b.Left);

				Ui.AnswerMessage(DialogResult.OK);
				// Width 5 about a's centre at 2 would start at -0.5, off the paper, so the call is
				// refused with one message and a keeps width 1.
				Assert.False(s.Editor.ResizeCompositeElements(5, 2, 0.5, 0.5));
				Assert.Equal(1, a.WidthReal);
				Assert.Single(Ui.Messages);

				// With deletion not allowed, DeleteElement leaves the cell in place.
				s.Editor.AllowDeleteCompositeItem = false;
				s.Editor.DeleteElement(a);
				Assert.Equal(2, s.Editor.m_elements.Count);
				s.Editor.AllowDeleteCompositeItem = true;
				s.Editor.DeleteElement(a);
				Assert.Equal(new object[] { b }, s.Editor.m_elements.ToArray());
				s.End();
			});
		}

		[Fact]
		public void PropertiesDialogSetsPlaceAndTextWithTheTemplatesDynamicFields()
		{
			Run(s =>
			{
				TxtInstance txt = s.Add(new TxtInstance { Text = "Hi" }, 1, 1, 3, 1);
				s.Select(txt);
				// The field list is captured inside the answer so it can be checked after the
				// dialog has closed.
				string[] fields = null;
				Ui.Answer<ElementPropertiesDlg>(d =>
				{
					fields = App.Get<ComboBox>(d, "cmbFields").Items.Cast<string>().ToArray();
					App.Get<NumericUpDown>(d, "numLeft").Value = 2.5m;
					App.Get<NumericUpDown>(d, "numHeight").Value = 2m;
					TextBox text = App.Get<TextBox>(d, "txtText");
					// The caret goes to the end of the text, so the inserted field is appended: Hi
					// becomes Hi{Class.Name}.
					text.Select(text.Text.Length, 0);
					App.Get<ComboBox>(d, "cmbFields").SelectedItem = "{Class.Name}";
					App.Click(d, "btnInsert_Click");
					App.Click(d, "OKBtn_Click");
				});
				App.Click(s.Form, "mnuProperties_Click");
				Assert.Equal(new[] { "{Class.Name}", "{Person.FirstName}", "{Person.LastName}" }, fields);
				Assert.Equal("Hi{Class.Name}", txt.Text);
				// Top stays at 1 because only left and height were edited.
				Assert.Equal(new[] { 2.5, 1.0, 2.0 }, new[] { txt.LeftReal, txt.TopReal, txt.HeightReal });
				Assert.Equal(s.Editor.ToPixelW(2.5), txt.Left);
				Assert.Equal("1 Hi{Class.Name}", s.Editor.m_listElements.Items[0].SubItems[1].Text);
				s.End();
			});
		}

		[Fact]
		public void ClipartAndStampAreAddedFromTheChosenPicture()
		{
			Run(s =>
			{
				string path = Path.Combine(Path.GetTempPath(), "editor-clipart.png");
				using (Bitmap bitmap = new Bitmap(40, 20))
				{
					bitmap.Save(path, ImageFormat.Png);
				}
				// The file answer is queued before the click that opens the file dialog.
				Ui.AnswerFile(path);
				App.Click(s.Form, "miBitmap_Click");
				BmpInstance bmp = Assert.IsType<BmpInstance>(s.Editor.m_elements.Cast<object>().Single());
				Assert.Equal(Path.GetFileName(path), Path.GetFileName(bmp.Path));
				// The 40 x 20 picture is added at half the preview width and keeps its 2:1 aspect.
				Assert.Equal(s.Preview.Width / 2, bmp.Width);
				Assert.Equal(bmp.Width / 2, bmp.Height);
				Near(s.Editor.ToRealW(bmp.Width), bmp.WidthReal);
				Assert.Equal(new[] { 0 }, s.Editor.GetSelectedElementIndices());

				// The same path now holds text, so the stamp is refused with a message, and the
				// element list and change count stay as they were after the clipart.
				File.WriteAllText(path, "not a picture");
				Ui.AnswerFile(path);
				Ui.AnswerMessage(DialogResult.OK);
				App.Click(s.Form, "miStamp_Click");
				Assert.Single(s.Editor.m_elements);
				Assert.Single(Ui.Messages);
				Assert.Equal(1, s.Changes);
				File.Delete(path);
				s.End();
			});
		}

		[Fact]
		public void TemplateElementIsAddedAtTheNextClickOnTop()
		{
			Run(s =>
			{
				// A full-paper picture lies underneath, so the click lands on an element.
				PicInstance pic = s.Add(new PicInstance(), 0, 0, 12.7, 17.78);
				string logo = Path.Combine(Application.StartupPath, "Data", "Specials", "Logo", "Logo.pck");
				Directory.CreateDirectory(Path.GetDirectoryName(logo));
				// The logo is saved to its file and registered in the database so the chooser
				// lists it.
				Assert.True(new TemplateFileSingle { TemplateType = TemplateSingleTypes.SPECIAL, SizeX = 4, SizeY = 3 }.SaveTemplate(logo, string.Empty));
				TelbeLia.Database.DBDatabase db = new TelbeLia.Database.DBDatabase();
				Assert.True(db.Open());
				new TelbeLia.Database.DBTemplateSingle(db.Handle, TemplateSingleTypes.SPECIAL).NewTemplate(new TemplateSingleData { Name = "Logo", Width = 4, Height = 3 });
				db.Close();
				// The special menu arms the next click on the preview; MouseDown alone selects
				// nothing.
				App.Click(s.Form, "menuItemSpecial_Click");
				s.Mouse("MouseDown", 30, 40);
				Assert.Empty(s.Editor.GetSelectedElementIndices());
				Ui.Answer<TemplateSingleDataDlg>(d =>
				{
					ListBox list = App.Get<ListBox>(d, "lstTemplates");
					Assert.Equal("Logo", list.Items.Cast<object>().Single().ToString());
					list.SelectedIndex = 0;
					App.Click(d, "OKBtn_Click");
				});
				// MouseUp opens the chooser, which was answered just before, and adds the chosen
				// template at the click.
				s.Mouse("MouseUp", 30, 40);
				TemplateInstance added = Assert.IsType<TemplateInstance>(s.Editor.m_elements[1]);
				// Left is the click's x, 30, and width is the template's 4 converted to pixels.
				Assert.Equal(new object[] { "Logo", TemplateSingleTypes.SPECIAL, 30, s.Editor.ToPixelW(4) }, new object[] { added.Name, added.TemplateType, added.Left, added.Width });
				// The new element goes directly above pic in the paint order.
				Assert.Same(added, s.Editor.GetNextElementByOrder(pic));
				Assert.Equal(1, s.Changes);

				// The click after adds nothing.
				s.Drag(60, 60, 60, 60);
				Assert.Equal(2, s.Editor.m_elements.Count);
				s.End();
			});
		}
	}
}
