using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelbeLia.Files;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// The edit commands, the grid and the composite layout. The commands work on the real
	/// values and place the elements on the preview after.
	/// </summary>
	public partial class TemplateVisualEditor
	{
		/// <summary>
		/// Real lengths closer than this are taken as equal.
		/// </summary>
		const double EPSILON = 1e-6;

		static double Right(TmplFileElement el)
		{
			return el.LeftReal + el.WidthReal;
		}

		static double Bottom(TmplFileElement el)
		{
			return el.TopReal + el.HeightReal;
		}

		/// <summary>
		/// Changes each element at the indices and places it on the preview.
		/// </summary>
		void Change(int[] indices, Action<TmplFileElement> change)
		{
			foreach (int index in indices)
			{
				change(El(index));
				UpdatePixels(El(index));
			}
		}

		/// <summary>
		/// Lines the selected elements up with the first selected one.
		/// </summary>
		public void Align(AlignDirection direction)
		{
			TmplFileElement first = m_firstSel;
			Change(GetSelectedEditableElementIndices(), el =>
			{
				switch (direction)
				{
					case AlignDirection.Left: el.LeftReal = first.LeftReal; break;
					case AlignDirection.Center: el.LeftReal = first.LeftReal + (first.WidthReal - el.WidthReal) / 2; break;
					case AlignDirection.Right: el.LeftReal = Right(first) - el.WidthReal; break;
					case AlignDirection.Top: el.TopReal = first.TopReal; break;
					case AlignDirection.Middle: el.TopReal = first.TopReal + (first.HeightReal - el.HeightReal) / 2; break;
					case AlignDirection.Bottom: el.TopReal = Bottom(first) - el.HeightReal; break;
				}
			});
		}

		/// <summary>
		/// Puts the selected elements side by side (or one under another) from the leftmost
		/// (topmost), space preview pixels apart.
		/// </summary>
		public void Concatenate(ConcatenateDirection direction, int space)
		{
			bool across = direction == ConcatenateDirection.ConcatenateH;
			TmplFileElement[] els = (TmplFileElement[])ElementsAt(GetSelectedEditableElementIndices()).ToArray(typeof(TmplFileElement));
			Array.Sort(els, (a, b) => across ? a.LeftReal.CompareTo(b.LeftReal) : a.TopReal.CompareTo(b.TopReal));
			for (int i = 1; i < els.Length; i++)
			{
				if (across)
				{
					els[i].LeftReal = Right(els[i - 1]) + ToRealW(space);
				}
				else
				{
					els[i].TopReal = Bottom(els[i - 1]) + ToRealH(space);
				}
				UpdatePixels(els[i]);
			}
		}

		public void HCenterPage()
		{
			Change(GetSelectedEditableElementIndices(), el => el.LeftReal = (PaperW - el.WidthReal) / 2);
		}

		public void VCenterPage()
		{
			Change(GetSelectedEditableElementIndices(), el => el.TopReal = (PaperH - el.HeightReal) / 2);
		}

		/// <summary>
		/// Centres each selected element in the half of the spread its centre is on.
		/// </summary>
		public void HCenterCurrentSpread()
		{
			double half = PaperW / 2;
			Change(GetSelectedEditableElementIndices(), el =>
				el.LeftReal = (el.LeftReal + el.WidthReal / 2 < half ? 0 : half) + (half - el.WidthReal) / 2);
		}

		/// <summary>
		/// Gives the selected resizable elements the width, height or both of the first
		/// selected one. Every caller passes keepProportions false.
		/// </summary>
		public void MakeSameSize(Side side, bool keepProportions)
		{
			TmplFileElement first = m_firstSel;
			Change(GetSelectedUnlockedElementIndices(), el =>
			{
				if (side != Side.Height)
				{
					el.WidthReal = first.WidthReal;
				}
				if (side != Side.Width)
				{
					el.HeightReal = first.HeightReal;
				}
			});
		}

		/// <summary>
		/// Sets the selected elements' rotation, or adds to it when relative; 0 to 359 degrees.
		/// </summary>
		public void RotateSelectedElements(int rotate, bool relative)
		{
			Change(GetSelectedEditableElementIndices(), el => el.Rotate = ((relative ? el.Rotate + rotate : rotate) % 360 + 360) % 360);
		}

		/// <summary>
		/// Swaps width and height of the selected resizable elements about their centres.
		/// </summary>
		public void SwitchSelectedElementsOrientation()
		{
			Change(GetSelectedUnlockedElementIndices(), el =>
			{
				double width = el.WidthReal;
				el.LeftReal += (width - el.HeightReal) / 2;
				el.TopReal += (el.HeightReal - width) / 2;
				el.WidthReal = el.HeightReal;
				el.HeightReal = width;
			});
		}

		/// <summary>
		/// Grows the element in the direction up to the nearest element in its way or the paper
		/// edge. Every caller passes stopAtElements true.
		/// </summary>
		public void Fill(TmplFileElement el, FillDirection direction, bool stopAtElements)
		{
			double limit = direction == FillDirection.RIGHT ? PaperW : direction == FillDirection.BOTTOM ? PaperH : 0;
			foreach (TmplFileElement other in m_elements)
			{
				limit = Limit(el, other, direction, limit);
			}
			switch (direction)
			{
				case FillDirection.LEFT:
					el.WidthReal = Right(el) - limit;
					el.LeftReal = limit;
					break;
				case FillDirection.RIGHT:
					el.WidthReal = limit - el.LeftReal;
					break;
				case FillDirection.TOP:
					el.HeightReal = Bottom(el) - limit;
					el.TopReal = limit;
					break;
				case FillDirection.BOTTOM:
					el.HeightReal = limit - el.TopReal;
					break;
			}
			UpdatePixels(el);
		}

		/// <summary>
		/// The limit lowered (raised) to the other element's near edge when it is in the
		/// element's way in the direction.
		/// </summary>
		static double Limit(TmplFileElement el, TmplFileElement other, FillDirection direction, double limit)
		{
			bool beside = other.TopReal < Bottom(el) - EPSILON && Bottom(other) > el.TopReal + EPSILON;
			bool above = other.LeftReal < Right(el) - EPSILON && Right(other) > el.LeftReal + EPSILON;
			switch (direction)
			{
				case FillDirection.LEFT:
					return beside && Right(other) <= el.LeftReal + EPSILON ? Math.Max(limit, Right(other)) : limit;
				case FillDirection.RIGHT:
					return beside && other.LeftReal >= Right(el) - EPSILON ? Math.Min(limit, other.LeftReal) : limit;
				case FillDirection.TOP:
					return above && Bottom(other) <= el.TopReal + EPSILON ? Math.Max(limit, Bottom(other)) : limit;
				default:
					return above && other.TopReal >= Bottom(el) - EPSILON ? Math.Min(limit, other.TopReal) : limit;
			}
		}

		/// <summary>
		/// Shows the first selected element's properties dialog and applies its changes.
		/// </summary>
		public void EditSelectedElement()
		{
			if (m_firstSel != null)
			{
				ElementPropertiesDlg dlg = new ElementPropertiesDlg(m_firstSel, DynamicFields());
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					UpdatePixels(m_firstSel);
					UpdateRow(m_elements.IndexOf(m_firstSel));
				}
			}
		}

		/// <summary>
		/// The dynamic fields a text element of this template may insert.
		/// </summary>
		string[] DynamicFields()
		{
			ArrayList fields = new ArrayList();
			if (m_showSegmentDynamicMenu)
			{
				fields.AddRange(DynamicTextSampleBuilder.ORDER_FIELDS);
			}
			if (m_allowSegmentClassDynamicText)
			{
				fields.AddRange(DynamicTextSampleBuilder.CLASS_FIELDS);
			}
			if (m_allowSegmentPersonDynamicText)
			{
				fields.AddRange(DynamicTextSampleBuilder.PERSON_FIELDS);
			}
			return (string[])fields.ToArray(typeof(string));
		}

		/// <summary>
		/// Adds a clipart picture the user chooses, starting in the clipart folder.
		/// </summary>
		public void AddBitmap(string clipartFolder)
		{
			AddClipart(new BmpInstance(), clipartFolder);
		}

		/// <summary>
		/// Adds a stamp picture the user chooses, starting in the clipart folder.
		/// </summary>
		public void AddStamp(string clipartFolder)
		{
			AddClipart(new StampInstance(), clipartFolder);
		}

		/// <summary>
		/// Asks for the picture and adds the element on top, selected, in the middle of the
		/// preview at half its size, in the picture's proportions.
		/// </summary>
		void AddClipart(BmpInstance el, string clipartFolder)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = clipartFolder;
			dlg.Filter = ApplicationTexts.Global.Text(20010);
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			try
			{
				Size size;
				using (Stream stream = File.OpenRead(dlg.FileName))
				using (Image image = Image.FromStream(stream))
				{
					size = image.Size;
				}
				double scale = Math.Min(m_previewPicture.Width / 2.0 / size.Width, m_previewPicture.Height / 2.0 / size.Height);
				el.Path = dlg.FileName;
				el.Width = (int)(size.Width * scale);
				el.Height = (int)(size.Height * scale);
				el.Left = (m_previewPicture.Width - el.Width) / 2;
				el.Top = (m_previewPicture.Height - el.Height) / 2;
				UpdateReals(el, Rectangle.Empty);
				el.Order = m_elements.Count;
				AddElement(el, true, false);
				OnTemplateChanged();
			}
			catch (Exception e)
			{
				OnException(e);
			}
		}

		#region Grid

		/// <summary>
		/// True when elements snap to the grid.
		/// </summary>
		public bool SnapToGrid()
		{
			return m_snapGridCtl.Checked;
		}

		/// <summary>
		/// The nearest multiple of a grid step; the value itself for a step of 0.
		/// </summary>
		static double Snap(double value, double step)
		{
			return step > 0 ? Math.Round(value / step) * step : value;
		}

		int SnapX(int x)
		{
			return ToPixelW(Snap(ToRealW(x), (double)m_gridWCtl.Value));
		}

		int SnapY(int y)
		{
			return ToPixelH(Snap(ToRealH(y), (double)m_gridHCtl.Value));
		}

		/// <summary>
		/// Puts the element's edges on the grid, at least one grid step wide and high.
		/// </summary>
		public void SnapElToGrid(TmplFileElement el)
		{
			int left = SnapX(el.Left), top = SnapY(el.Top);
			el.Width = Math.Max(SnapX(el.Left + el.Width) - left, ToPixelW((double)m_gridWCtl.Value));
			el.Height = Math.Max(SnapY(el.Top + el.Height) - top, ToPixelH((double)m_gridHCtl.Value));
			el.Left = left;
			el.Top = top;
		}

		/// <summary>
		/// Draws the grid lines while snapping is on.
		/// </summary>
		public void DrawGrid(Graphics g, Pen pen)
		{
			if (!SnapToGrid())
			{
				return;
			}
			double stepW = (double)m_gridWCtl.Value, stepH = (double)m_gridHCtl.Value;
			for (int i = 1; stepW > 0 && i * stepW < PaperW; i++)
			{
				g.DrawLine(pen, ToPixelW(i * stepW), 0, ToPixelW(i * stepW), m_previewPicture.Height);
			}
			for (int i = 1; stepH > 0 && i * stepH < PaperH; i++)
			{
				g.DrawLine(pen, 0, ToPixelH(i * stepH), m_previewPicture.Width, ToPixelH(i * stepH));
			}
		}

		void gridCtl_Changed(object sender, EventArgs e)
		{
			m_previewPicture.Invalidate();
		}

		#endregion

		#region Composite

		List<CompositeInstance> CompositeItems()
		{
			List<CompositeInstance> items = new List<CompositeInstance>();
			foreach (TmplFileElement el in m_elements)
			{
				if (el.Type == TmplFileElement.ElTypes.Composite)
				{
					items.Add((CompositeInstance)el);
				}
			}
			return items;
		}

		/// <summary>
		/// The top left corners (real units) of cols x rows composite cells spread evenly over
		/// the paper, row by row, with start and end the first and the last; null when there
		/// are no cells or they don't fit.
		/// </summary>
		public ArrayList ToGridPoints(int cols, int rows, ref PointF start, ref PointF end)
		{
			List<CompositeInstance> items = CompositeItems();
			if (items.Count == 0)
			{
				return null;
			}
			CompositeInstance cell = items[0];
			double spaceX = (PaperW - cell.WidthReal * cols) / (cols + 1);
			double spaceY = (PaperH - cell.HeightReal * rows) / (rows + 1);
			if (spaceX < 0 || spaceY < 0)
			{
				return null;
			}
			ArrayList points = new ArrayList();
			for (int row = 0; row < rows; row++)
			{
				for (int col = 0; col < cols; col++)
				{
					points.Add(new PointF((float)(spaceX + col * (cell.WidthReal + spaceX)), (float)(spaceY + row * (cell.HeightReal + spaceY))));
				}
			}
			start = (PointF)points[0];
			end = (PointF)points[points.Count - 1];
			return points;
		}

		/// <summary>
		/// Places the composite cells on the cols x rows grid points, row by row: in their
		/// number order, or each point taking the nearest cell left; false (and says so) when
		/// the cells don't fit.
		/// </summary>
		public bool SnapToGrid(int cols, int rows, bool orderByDistance)
		{
			PointF start = PointF.Empty, end = PointF.Empty;
			ArrayList points = ToGridPoints(cols, rows, ref start, ref end);
			List<CompositeInstance> items = CompositeItems();
			if (points == null || points.Count < items.Count)
			{
				MessageBox.Show(ApplicationTexts.Global.Text(20011), ApplicationTexts.Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			items.Sort((a, b) => a.Index.CompareTo(b.Index));
			for (int i = 0; items.Count > 0; i++)
			{
				PointF point = (PointF)points[i];
				CompositeInstance item = orderByDistance ? Nearest(items, point) : items[0];
				items.Remove(item);
				item.LeftReal = point.X;
				item.TopReal = point.Y;
				UpdatePixels(item);
			}
			return true;
		}

		static CompositeInstance Nearest(List<CompositeInstance> items, PointF point)
		{
			CompositeInstance nearest = items[0];
			foreach (CompositeInstance item in items)
			{
				nearest = Distance(item, point) < Distance(nearest, point) ? item : nearest;
			}
			return nearest;
		}

		static double Distance(TmplFileElement el, PointF point)
		{
			return Math.Pow(el.LeftReal - point.X, 2) + Math.Pow(el.TopReal - point.Y, 2);
		}

		/// <summary>
		/// Gives every composite cell the new picture, text offset and text area sizes (real
		/// units) about its centre; false (and says so) when a cell would leave the paper.
		/// </summary>
		public bool ResizeCompositeElements(double pictureWidth, double pictureHeight, double textAreaHeight, double textYOffset)
		{
			double width = pictureWidth, height = pictureHeight + textYOffset + textAreaHeight;
			List<CompositeInstance> items = CompositeItems();
			foreach (CompositeInstance item in items)
			{
				double left = item.LeftReal + (item.WidthReal - width) / 2, top = item.TopReal + (item.HeightReal - height) / 2;
				if (left < -EPSILON || top < -EPSILON || left + width > PaperW + EPSILON || top + height > PaperH + EPSILON)
				{
					MessageBox.Show(ApplicationTexts.Global.Text(20012), ApplicationTexts.Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			foreach (CompositeInstance item in items)
			{
				item.LeftReal += (item.WidthReal - width) / 2;
				item.TopReal += (item.HeightReal - height) / 2;
				item.WidthReal = width;
				item.HeightReal = height;
				UpdatePixels(item);
			}
			CompositeInstance.PictureWidthReal = pictureWidth;
			CompositeInstance.PictureHeightReal = pictureHeight;
			CompositeInstance.TextAreaHeightReal = textAreaHeight;
			CompositeInstance.TextYOffsetReal = textYOffset;
			return true;
		}

		#endregion
	}
}
