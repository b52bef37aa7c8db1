using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TelbeLia.Files;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// The mouse and the keys on the preview.
	/// </summary>
	public partial class TemplateVisualEditor
	{
		/// <summary>
		/// What a left click on the preview does: select, or add an element of a kind.
		/// </summary>
		enum EditMode { Select, AddPicture, AddText, AddTemplate }

		/// <summary>
		/// m_dragHandle while the dragged elements are moved; 0 to 3 name the corner handle
		/// (top left, top right, bottom left, bottom right) that resizes one element.
		/// </summary>
		const int MOVE = -1;
		const int BOTTOM_RIGHT = 3;
		/// <summary>
		/// Smallest width and height, in pixels, a resize may leave.
		/// </summary>
		const int MIN_SIZE = 5;

		EditMode m_mode = EditMode.Select;
		bool m_dragging;
		int m_dragHandle;
		Point m_dragStart;
		/// <summary>
		/// The dragged elements and their pixel rectangles (Rectangle) when the drag began.
		/// </summary>
		ArrayList m_dragged;
		ArrayList m_dragFrom = new ArrayList();

		void SetMode(EditMode mode)
		{
			m_mode = mode;
			m_previewPicture.Cursor = mode == EditMode.Select ? Cursors.Default : Cursors.Cross;
		}

		void selButton_Click(object sender, EventArgs e)
		{
			SetMode(EditMode.Select);
		}

		void picButton_Click(object sender, EventArgs e)
		{
			SetMode(EditMode.AddPicture);
		}

		void txtButton_Click(object sender, EventArgs e)
		{
			SetMode(EditMode.AddText);
		}

		/// <summary>
		/// The next click on the preview adds a template element of m_templateElType there.
		/// </summary>
		public void addTemplateBtn_Click(object sender, EventArgs e)
		{
			SetMode(EditMode.AddTemplate);
		}

		void delButton_Click(object sender, EventArgs e)
		{
			if (DeleteSelectedElements())
			{
				OnTemplateChanged();
			}
		}

		static Rectangle Bounds(TmplFileElement el)
		{
			return new Rectangle(el.Left, el.Top, el.Width, el.Height);
		}

		static void SetBounds(TmplFileElement el, Rectangle r)
		{
			el.Left = r.Left;
			el.Top = r.Top;
			el.Width = r.Width;
			el.Height = r.Height;
		}

		/// <summary>
		/// Sets the real values of the pixel values that differ from the rectangle, so the
		/// others keep their precision. A new element's real values are all 0: pass
		/// Rectangle.Empty.
		/// </summary>
		void UpdateReals(TmplFileElement el, Rectangle from)
		{
			if (el.Left != from.Left)
			{
				el.LeftReal = ToRealW(el.Left);
			}
			if (el.Top != from.Top)
			{
				el.TopReal = ToRealH(el.Top);
			}
			if (el.Width != from.Width)
			{
				el.WidthReal = ToRealW(el.Width);
			}
			if (el.Height != from.Height)
			{
				el.HeightReal = ToRealH(el.Height);
			}
		}

		static int Clamp(int value, int min, int max)
		{
			return Math.Max(min, Math.Min(value, max));
		}

		/// <summary>
		/// The point in the element's own, unrotated frame.
		/// </summary>
		static Point Unrotated(TmplFileElement el, Point point)
		{
			Point[] points = { point };
			using (Matrix m = new Matrix())
			{
				m.RotateAt(-el.Rotate, new PointF(el.Left + el.Width / 2f, el.Top + el.Height / 2f));
				m.TransformPoints(points);
			}
			return points[0];
		}

		/// <summary>
		/// Index of the topmost element under the point; -1 for none.
		/// </summary>
		int ElementAt(Point point)
		{
			ArrayList order = SortByOrder(m_elements);
			for (int i = order.Count - 1; i >= 0; i--)
			{
				TmplFileElement el = (TmplFileElement)order[i];
				if (Bounds(el).Contains(Unrotated(el, point)))
				{
					return m_elements.IndexOf(el);
				}
			}
			return -1;
		}

		/// <summary>
		/// Index of the selected resizable element with a handle under the point, and that
		/// handle; -1 for none.
		/// </summary>
		int HandleAt(Point point, out int handle)
		{
			foreach (int index in GetSelectedUnlockedElementIndices())
			{
				Rectangle[] handles = ElementPaint.Handles(El(index));
				Point inside = Unrotated(El(index), point);
				for (handle = 0; handle < handles.Length; handle++)
				{
					if (handles[handle].Contains(inside))
					{
						return index;
					}
				}
			}
			handle = MOVE;
			return -1;
		}

		void BeginDrag(Point start, int handle, int[] indices)
		{
			m_dragging = true;
			m_dragHandle = handle;
			m_dragStart = start;
			m_dragged = ElementsAt(indices);
			m_dragFrom.Clear();
			foreach (TmplFileElement el in m_dragged)
			{
				m_dragFrom.Add(Bounds(el));
			}
		}

		void previewPicture_MouseDown(object sender, MouseEventArgs e)
		{
			// The preview takes no focus; the select button takes it from a field, so the keys move
			// the selection.
			m_selButton.Focus();
			if (e.Button == MouseButtons.Right)
			{
				int hit = ElementAt(e.Location);
				if (m_useTemplateMakerMenu && hit >= 0 && !m_listElements.Items[hit].Selected)
				{
					SelectOnly(hit);
				}
				return;
			}
			if (e.Button != MouseButtons.Left || m_mode == EditMode.AddTemplate)
			{
				return;
			}
			if (m_mode != EditMode.Select)
			{
				// The new element grows from the point as its bottom right corner is dragged.
				TmplFileElement el = m_mode == EditMode.AddText ? (TmplFileElement)new TxtInstance() { Text = m_defText } : new PicInstance();
				el.Left = e.X;
				el.Top = e.Y;
				el.Order = m_elements.Count;
				BeginDrag(e.Location, BOTTOM_RIGHT, new int[] { AddElement(el, true, false) });
				return;
			}
			int handle;
			int index = HandleAt(e.Location, out handle);
			if (index >= 0)
			{
				BeginDrag(e.Location, handle, new int[] { index });
				return;
			}
			index = ElementAt(e.Location);
			bool add = (Control.ModifierKeys & Keys.Control) != 0;
			if (index < 0)
			{
				if (!add)
				{
					SelectAllElements(false);
				}
			}
			else if (add)
			{
				m_listElements.Items[index].Selected = !m_listElements.Items[index].Selected;
				SyncSelection();
			}
			else
			{
				if (!m_listElements.Items[index].Selected)
				{
					SelectOnly(index);
				}
				BeginDrag(e.Location, MOVE, GetSelectedEditableElementIndices());
			}
		}

		void previewPicture_MouseMove(object sender, MouseEventArgs e)
		{
			if (!m_dragging)
			{
				if (m_mode == EditMode.Select)
				{
					m_previewPicture.Cursor = CursorAt(e.Location);
				}
				return;
			}
			Size delta = new Size(e.X - m_dragStart.X, e.Y - m_dragStart.Y);
			for (int i = 0; i < m_dragged.Count; i++)
			{
				TmplFileElement el = (TmplFileElement)m_dragged[i];
				Rectangle from = (Rectangle)m_dragFrom[i];
				SetBounds(el, m_dragHandle == MOVE ? Moved(from, delta, SnapToGrid()) : Resized(el, from, delta));
			}
			m_previewPicture.Invalidate();
		}

		void previewPicture_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			if (m_mode == EditMode.AddTemplate)
			{
				SetMode(EditMode.Select);
				int index = AddTemplateElement(m_templateElType, e.X, e.Y);
				if (index >= 0)
				{
					SendToFront(new int[] { index });
					OnTemplateChanged();
				}
				return;
			}
			if (!m_dragging)
			{
				return;
			}
			m_dragging = false;
			bool changed = false;
			for (int i = 0; i < m_dragged.Count; i++)
			{
				TmplFileElement el = (TmplFileElement)m_dragged[i];
				Rectangle from = (Rectangle)m_dragFrom[i];
				if (m_dragHandle != MOVE && (el.Width < MIN_SIZE || el.Height < MIN_SIZE))
				{
					// A click adds an element of a default size; a resize to nothing is undone.
					SetBounds(el, m_mode == EditMode.Select ? from : DefaultBounds(from.Location));
				}
				changed |= Bounds(el) != from;
				UpdateReals(el, m_mode == EditMode.Select ? from : Rectangle.Empty);
			}
			SetMode(EditMode.Select);
			if (changed)
			{
				OnTemplateChanged();
			}
		}

		Cursor CursorAt(Point point)
		{
			int handle;
			if (HandleAt(point, out handle) >= 0)
			{
				return handle == 0 || handle == BOTTOM_RIGHT ? Cursors.SizeNWSE : Cursors.SizeNESW;
			}
			return ElementAt(point) >= 0 ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// The rectangle moved by delta, its corner on the grid when snap, within the paper.
		/// </summary>
		Rectangle Moved(Rectangle from, Size delta, bool snap)
		{
			Point corner = from.Location + delta;
			if (snap)
			{
				corner = new Point(SnapX(corner.X), SnapY(corner.Y));
			}
			return new Rectangle(Clamp(corner.X, 0, m_previewPicture.Width - from.Width), Clamp(corner.Y, 0, m_previewPicture.Height - from.Height), from.Width, from.Height);
		}

		/// <summary>
		/// The element's rectangle with the dragged corner moved by delta (turned into the
		/// element's frame), on the grid when snapping, within the paper.
		/// </summary>
		Rectangle Resized(TmplFileElement el, Rectangle from, Size delta)
		{
			Point[] d = { new Point(delta) };
			using (Matrix m = new Matrix())
			{
				m.Rotate(-el.Rotate);
				m.TransformVectors(d);
			}
			bool left = m_dragHandle % 2 == 0, top = m_dragHandle < 2;
			int x = (left ? from.Left : from.Right) + d[0].X;
			int y = (top ? from.Top : from.Bottom) + d[0].Y;
			if (SnapToGrid())
			{
				x = SnapX(x);
				y = SnapY(y);
			}
			x = Clamp(x, 0, m_previewPicture.Width);
			y = Clamp(y, 0, m_previewPicture.Height);
			int fixedX = left ? from.Right : from.Left, fixedY = top ? from.Bottom : from.Top;
			return Rectangle.FromLTRB(Math.Min(x, fixedX), Math.Min(y, fixedY), Math.Max(x, fixedX), Math.Max(y, fixedY));
		}

		/// <summary>
		/// A quarter of the preview each way at the point, within the paper.
		/// </summary>
		Rectangle DefaultBounds(Point point)
		{
			Size size = new Size(m_previewPicture.Width / 4, m_previewPicture.Height / 4);
			return new Rectangle(Clamp(point.X, 0, m_previewPicture.Width - size.Width), Clamp(point.Y, 0, m_previewPicture.Height - size.Height), size.Width, size.Height);
		}

		/// <summary>
		/// Moves the selection with the arrow keys and deletes it with Delete, unless nothing is
		/// selected or the focused control edits text or numbers; true when the key was handled.
		/// </summary>
		public bool ProcessDialogKey(Keys keyData)
		{
			if (m_listElements.SelectedIndices.Count == 0 || EditsText(m_form.ActiveControl))
			{
				return false;
			}
			switch (keyData)
			{
				case Keys.Delete:
					delButton_Click(m_delButton, EventArgs.Empty);
					return true;
				case Keys.Left:
					MoveSelectedElements(-1, 0);
					return true;
				case Keys.Right:
					MoveSelectedElements(1, 0);
					return true;
				case Keys.Up:
					MoveSelectedElements(0, -1);
					return true;
				case Keys.Down:
					MoveSelectedElements(0, 1);
					return true;
			}
			return false;
		}

		static bool EditsText(Control control)
		{
			for (; control != null; control = control is ContainerControl ? ((ContainerControl)control).ActiveControl : null)
			{
				if (control is UpDownBase || control is TextBoxBase || control is ComboBox)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Moves the selected elements that are not read only by pixels, within the paper.
		/// </summary>
		void MoveSelectedElements(int dx, int dy)
		{
			foreach (int index in GetSelectedEditableElementIndices())
			{
				TmplFileElement el = El(index);
				Rectangle from = Bounds(el);
				SetBounds(el, Moved(from, new Size(dx, dy), false));
				UpdateReals(el, from);
			}
			OnTemplateChanged();
		}
	}
}
