using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;

namespace TelbeLia.Utilities
{
	public delegate void TemplateChangedDelegate(object sender, EventArgs e);

	/// <summary>
	/// The editing surface behind the template preview: keeps the template's elements, their rows
	/// in the element list and their place in preview pixels and in real units, and lets the user
	/// select, add, move, resize and arrange them with the mouse, the keys and the edit commands.
	/// </summary>
	public partial class TemplateVisualEditor
	{
		public enum FillDirection { LEFT, RIGHT, TOP, BOTTOM }
		public enum AlignDirection { Left, Center, Right, Top, Middle, Bottom }
		public enum ConcatenateDirection { ConcatenateH, ConcatenateV }
		public enum Side { Width, Height, Both }
		public enum TemplateElementType
		{
			WHOLE_TEMPLATE,
			FRAME_DESIGN,
			Frame = FRAME_DESIGN,
			SPECIAL_PURPOSE,
			Special = SPECIAL_PURPOSE,
			PHOTO_PACKAGE,
			Group = PHOTO_PACKAGE
		}

		public delegate int AddTemplateElementCallback(TemplateElementType type, int x, int y);

		/// <summary>
		/// Raised after the user changed the template on the preview, so it is drawn again.
		/// </summary>
		public event TemplateChangedDelegate TemplateChanged;

		public Form m_form;
		public Button m_selButton, m_delButton, m_txtButton, m_rtfTextButton, m_picButton, m_outputSetsCtl;
		public Button m_fillBottomBtn, m_fillTopBtn, m_fillLeftBtn, m_fillRightBtn;
		public ListView m_listElements;
		public PictureBox m_previewPicture, m_backPreviewPicture;
		public NumericUpDown m_paperWCtl, m_paperHCtl, m_gridWCtl, m_gridHCtl;
		public CheckBox m_snapGridCtl;
		public AddTemplateElementCallback AddTemplateElement;
		/// <summary>
		/// The template's elements; an element's index is also the index of its list row.
		/// </summary>
		public ArrayList m_elements = new ArrayList();
		/// <summary>
		/// The database's output sets (OutputSetData), offered by the output sets button.
		/// </summary>
		public ArrayList m_outputSets = new ArrayList();
		public DBDatabase m_database;
		public UnitTypes m_unit = UnitTypes.cm;
		public int m_dpi = 96;
		/// <summary>
		/// False while the caller sets several values at once: the editor then neither fits the
		/// preview to a new paper size nor raises TemplateChanged.
		/// </summary>
		public bool m_calc;
		public bool m_useTemplateMakerMenu;
		/// <summary>
		/// The number the next list row gets.
		/// </summary>
		public int m_lastElNumber = 1;
		public bool m_showSegmentDynamicMenu, m_allowSegmentClassDynamicText, m_allowSegmentPersonDynamicText;
		public TemplateSingleTypes m_templateType;
		public string m_segment = string.Empty;
		/// <summary>
		/// The text a new text element starts with.
		/// </summary>
		public string m_defText = string.Empty;
		public bool m_bBgIsFrame;
		public TemplateElementType m_templateElType;
		public bool AllowDeleteCompositeItem;

		/// <summary>
		/// Free space kept around the preview inside the back picture, in pixels.
		/// </summary>
		const int PREVIEW_MARGIN = 8;

		/// <summary>
		/// The element the selection started with; commands that line elements up take it as
		/// their reference.
		/// </summary>
		TmplFileElement m_firstSel;

		public TemplateVisualEditor(bool calc)
		{
			m_calc = calc;
		}

		/// <summary>
		/// Wires the controls MainForm handed over.
		/// </summary>
		public void Init()
		{
			m_selButton.Click += new EventHandler(selButton_Click);
			m_picButton.Click += new EventHandler(picButton_Click);
			m_txtButton.Click += new EventHandler(txtButton_Click);
			m_rtfTextButton.Click += new EventHandler(txtButton_Click);
			m_delButton.Click += new EventHandler(delButton_Click);
			m_outputSetsCtl.Click += new EventHandler(outputSetsCtl_Click);
			m_paperWCtl.ValueChanged += new EventHandler(paperCtl_ValueChanged);
			m_paperHCtl.ValueChanged += new EventHandler(paperCtl_ValueChanged);
			m_gridWCtl.ValueChanged += new EventHandler(gridCtl_Changed);
			m_gridHCtl.ValueChanged += new EventHandler(gridCtl_Changed);
			m_snapGridCtl.CheckedChanged += new EventHandler(gridCtl_Changed);
			m_listElements.SelectedIndexChanged += new EventHandler(listElements_SelectedIndexChanged);
			m_previewPicture.MouseDown += new MouseEventHandler(previewPicture_MouseDown);
			m_previewPicture.MouseMove += new MouseEventHandler(previewPicture_MouseMove);
			m_previewPicture.MouseUp += new MouseEventHandler(previewPicture_MouseUp);
		}

		void OnTemplateChanged()
		{
			if (m_calc && TemplateChanged != null)
			{
				TemplateChanged(this, EventArgs.Empty);
			}
		}

		#region Units and paper

		double PaperW
		{
			get { return (double)m_paperWCtl.Value; }
		}

		double PaperH
		{
			get { return (double)m_paperHCtl.Value; }
		}

		public double CurrentUnitToCm(double x)
		{
			return m_unit == UnitTypes.Inch ? MeasureUnit.InchToCm(x) : x;
		}

		public double CmToCurrentUnit(double x)
		{
			return m_unit == UnitTypes.Inch ? MeasureUnit.CmToInch(x) : x;
		}

		/// <summary>
		/// Preview pixels of a horizontal length in real units.
		/// </summary>
		public int ToPixelW(double real)
		{
			return (int)Math.Round(real * m_previewPicture.Width / PaperW);
		}

		public int ToPixelH(double real)
		{
			return (int)Math.Round(real * m_previewPicture.Height / PaperH);
		}

		/// <summary>
		/// Real units of a horizontal length in preview pixels.
		/// </summary>
		public double ToRealW(int pixels)
		{
			return pixels * PaperW / m_previewPicture.Width;
		}

		public double ToRealH(int pixels)
		{
			return pixels * PaperH / m_previewPicture.Height;
		}

		/// <summary>
		/// Sets the element's preview pixels from its real values.
		/// </summary>
		void UpdatePixels(TmplFileElement el)
		{
			el.Left = ToPixelW(el.LeftReal);
			el.Top = ToPixelH(el.TopReal);
			el.Width = ToPixelW(el.WidthReal);
			el.Height = ToPixelH(el.HeightReal);
		}

		/// <summary>
		/// Fits the preview to the paper's proportions in the middle of the back picture and
		/// places every element on it again.
		/// </summary>
		public void PaperChanged()
		{
			Rectangle area = m_backPreviewPicture.Bounds;
			area.Inflate(-PREVIEW_MARGIN, -PREVIEW_MARGIN);
			double scale = Math.Min(area.Width / PaperW, area.Height / PaperH);
			Size size = new Size((int)(PaperW * scale), (int)(PaperH * scale));
			m_previewPicture.Bounds = new Rectangle(area.Left + (area.Width - size.Width) / 2, area.Top + (area.Height - size.Height) / 2, size.Width, size.Height);
			foreach (TmplFileElement el in m_elements)
			{
				UpdatePixels(el);
			}
			m_previewPicture.Invalidate();
		}

		/// <summary>
		/// Converts every element's real values from the current unit to cm, for saving.
		/// </summary>
		public void TemplateToCm()
		{
			ConvertElements(new Converter<double, double>(CurrentUnitToCm));
		}

		/// <summary>
		/// Converts every element's real values from cm back to the current unit.
		/// </summary>
		public void TemplateFromCm()
		{
			ConvertElements(new Converter<double, double>(CmToCurrentUnit));
		}

		void ConvertElements(Converter<double, double> convert)
		{
			foreach (TmplFileElement el in m_elements)
			{
				el.LeftReal = convert(el.LeftReal);
				el.TopReal = convert(el.TopReal);
				el.WidthReal = convert(el.WidthReal);
				el.HeightReal = convert(el.HeightReal);
				if (el is PicInstance)
				{
					((PicInstance)el).FrameBorder = convert(((PicInstance)el).FrameBorder);
				}
			}
		}

		/// <summary>
		/// Reads the database's output sets; without a database there are none.
		/// </summary>
		public void ReadOutputSets()
		{
			m_outputSets.Clear();
			if (m_database != null)
			{
				new DBOutputSet(m_database.Handle).ReadOutputSets(m_outputSets);
			}
		}

		void paperCtl_ValueChanged(object sender, EventArgs e)
		{
			if (m_calc)
			{
				PaperChanged();
				OnTemplateChanged();
			}
		}

		/// <summary>
		/// Offers the output sets in a menu under the button; the chosen one sets the paper size.
		/// </summary>
		void outputSetsCtl_Click(object sender, EventArgs e)
		{
			ContextMenu menu = new ContextMenu();
			foreach (OutputSetData set in m_outputSets)
			{
				MenuItem item = new MenuItem(m_unit == UnitTypes.Inch ? set.InchDisplay : set.CmDisplay, new EventHandler(outputSetItem_Click));
				item.Tag = set;
				menu.MenuItems.Add(item);
			}
			menu.Show(m_outputSetsCtl, new Point(0, m_outputSetsCtl.Height));
		}

		void outputSetItem_Click(object sender, EventArgs e)
		{
			OutputSetData set = (OutputSetData)((MenuItem)sender).Tag;
			bool calc = m_calc;
			m_calc = false;
			m_paperWCtl.Value = (decimal)CmToCurrentUnit(set.Width);
			m_paperHCtl.Value = (decimal)CmToCurrentUnit(set.Height);
			m_calc = calc;
			PaperChanged();
			OnTemplateChanged();
		}

		#endregion

		#region Elements and their list rows

		TmplFileElement El(int index)
		{
			return (TmplFileElement)m_elements[index];
		}

		/// <summary>
		/// Adds the element (unless it is already there) and its list row; returns its index.
		/// </summary>
		public int AddElementToEditor(TmplFileElement el)
		{
			int index = m_elements.IndexOf(el);
			if (index < 0)
			{
				index = m_elements.Add(el);
			}
			ListViewItem row = new ListViewItem(new string[] { ApplicationTexts.Global.Text(TypeTextId(el.Type)), string.Empty });
			row.Tag = m_lastElNumber++;
			m_listElements.Items.Insert(index, row);
			UpdateRow(index);
			return index;
		}

		/// <summary>
		/// Adds the element unselected, keeping the selection.
		/// </summary>
		public int AddElement(TmplFileElement el)
		{
			return AddElement(el, false, true);
		}

		/// <summary>
		/// Adds the element at its Order in the paint order (below the elements from that place
		/// up) and its list row, selects it or not, and keeps or clears the other elements'
		/// selection; returns its index.
		/// </summary>
		public int AddElement(TmplFileElement el, bool selected, bool keepSelection)
		{
			ArrayList order = SortByOrder(m_elements);
			order.Insert(Math.Min(el.Order, order.Count), el);
			Renumber(order);
			if (!keepSelection)
			{
				SelectAllElements(false);
			}
			int index = AddElementToEditor(el);
			if (selected)
			{
				m_listElements.Items[index].Selected = true;
				SyncSelection();
			}
			return index;
		}

		/// <summary>
		/// Removes the element and its row; a composite person only when AllowDeleteCompositeItem.
		/// </summary>
		public void DeleteElement(int index)
		{
			if (El(index).Type != TmplFileElement.ElTypes.Composite || AllowDeleteCompositeItem)
			{
				m_elements.RemoveAt(index);
				m_listElements.Items.RemoveAt(index);
				SyncSelection();
			}
		}

		public void DeleteElement(TmplFileElement el)
		{
			DeleteElement(m_elements.IndexOf(el));
		}

		/// <summary>
		/// Deletes the selected elements that are not read only; true when one was deleted.
		/// </summary>
		bool DeleteSelectedElements()
		{
			int count = m_elements.Count;
			int[] indices = GetSelectedEditableElementIndices();
			for (int i = indices.Length - 1; i >= 0; i--)
			{
				DeleteElement(indices[i]);
			}
			return m_elements.Count != count;
		}

		/// <summary>
		/// Empties the element list in place, and the list view.
		/// </summary>
		public void ClearElements()
		{
			m_elements.Clear();
			m_listElements.Items.Clear();
			m_firstSel = null;
		}

		/// <summary>
		/// Shows the element's number and what it holds (text, picture or template name) in its
		/// row.
		/// </summary>
		void UpdateRow(int index)
		{
			TmplFileElement el = El(index);
			string detail = el is TxtInstance ? ((TxtInstance)el).Text
				: el is BmpInstance ? System.IO.Path.GetFileName(((BmpInstance)el).Path)
				: el is TemplateInstance ? ((TemplateInstance)el).Name : string.Empty;
			ListViewItem row = m_listElements.Items[index];
			row.SubItems[1].Text = (row.Tag + " " + detail).Trim();
		}

		static int TypeTextId(TmplFileElement.ElTypes type)
		{
			switch (type)
			{
				case TmplFileElement.ElTypes.Pic: return 20001;
				case TmplFileElement.ElTypes.Bmp: return 20002;
				case TmplFileElement.ElTypes.Stamp: return 20003;
				case TmplFileElement.ElTypes.Text: return 20004;
				case TmplFileElement.ElTypes.View: return 20005;
				case TmplFileElement.ElTypes.Composite: return 20006;
				default: return 20007;
			}
		}

		#endregion

		#region Paint order

		/// <summary>
		/// The elements in paint order: by Order, elements of the same Order by their index.
		/// </summary>
		static ArrayList SortByOrder(ArrayList elements)
		{
			ArrayList sorted = new ArrayList(elements);
			sorted.Sort(new OrderComparer(elements));
			return sorted;
		}

		class OrderComparer : IComparer
		{
			ArrayList m_list;

			public OrderComparer(ArrayList list)
			{
				m_list = list;
			}

			public int Compare(object x, object y)
			{
				int result = ((TmplFileElement)x).Order.CompareTo(((TmplFileElement)y).Order);
				return result != 0 ? result : m_list.IndexOf(x).CompareTo(m_list.IndexOf(y));
			}
		}

		/// <summary>
		/// Gives the elements the Order of their place in the list.
		/// </summary>
		static void Renumber(ArrayList order)
		{
			for (int i = 0; i < order.Count; i++)
			{
				((TmplFileElement)order[i]).Order = i;
			}
		}

		/// <summary>
		/// The element painted after the given one; the first for null, null after the last.
		/// </summary>
		public TmplFileElement GetNextElementByOrder(TmplFileElement el)
		{
			ArrayList order = SortByOrder(m_elements);
			int next = el == null ? 0 : order.IndexOf(el) + 1;
			return next < order.Count ? (TmplFileElement)order[next] : null;
		}

		/// <summary>
		/// True for a template written before elements had an order: all share one Order.
		/// </summary>
		public bool IsOldElementOrderStyleTemplate(ArrayList elements)
		{
			foreach (TmplFileElement el in elements)
			{
				if (el.Order != ((TmplFileElement)elements[0]).Order)
				{
					return false;
				}
			}
			return elements.Count > 1;
		}

		/// <summary>
		/// Numbers the elements' Order 0, 1, ... in their paint order.
		/// </summary>
		public void SetElementOrder(ArrayList elements)
		{
			Renumber(SortByOrder(elements));
		}

		/// <summary>
		/// Paints the given elements first, keeping their order among themselves.
		/// </summary>
		public void SendToBack(int[] indices)
		{
			ArrayList order = SortByOrder(m_elements);
			ArrayList moved = ElementsAt(indices);
			foreach (TmplFileElement el in moved)
			{
				order.Remove(el);
			}
			order.InsertRange(0, SortByOrder(moved));
			Renumber(order);
		}

		/// <summary>
		/// Paints the given elements last, keeping their order among themselves.
		/// </summary>
		public void SendToFront(int[] indices)
		{
			ArrayList order = SortByOrder(m_elements);
			ArrayList moved = ElementsAt(indices);
			foreach (TmplFileElement el in moved)
			{
				order.Remove(el);
			}
			order.AddRange(SortByOrder(moved));
			Renumber(order);
		}

		/// <summary>
		/// Paints the element one place earlier.
		/// </summary>
		public void MoveBackward(int index)
		{
			ArrayList order = SortByOrder(m_elements);
			int place = order.IndexOf(El(index));
			if (place > 0)
			{
				order.Reverse(place - 1, 2);
			}
			Renumber(order);
		}

		/// <summary>
		/// Paints the element one place later.
		/// </summary>
		public void MoveForward(int index)
		{
			ArrayList order = SortByOrder(m_elements);
			int place = order.IndexOf(El(index));
			if (place < order.Count - 1)
			{
				order.Reverse(place, 2);
			}
			Renumber(order);
		}

		ArrayList ElementsAt(int[] indices)
		{
			ArrayList elements = new ArrayList();
			foreach (int index in indices)
			{
				elements.Add(m_elements[index]);
			}
			return elements;
		}

		#endregion

		#region Selection and locks

		/// <summary>
		/// Indices of the selected elements (the list's selected rows), ascending.
		/// </summary>
		public int[] GetSelectedElementIndices()
		{
			int[] indices = new int[m_listElements.SelectedIndices.Count];
			m_listElements.SelectedIndices.CopyTo(indices, 0);
			Array.Sort(indices);
			return indices;
		}

		/// <summary>
		/// The selected elements that may be moved and resized (plain state).
		/// </summary>
		public int[] GetSelectedUnlockedElementIndices()
		{
			return SelectedWhere(delegate(TmplFileElement el) { return el.EditType == EditTypes.Locked; });
		}

		/// <summary>
		/// The selected elements that are not read only.
		/// </summary>
		public int[] GetSelectedEditableElementIndices()
		{
			return SelectedWhere(delegate(TmplFileElement el) { return el.EditType != EditTypes.ReadOnly; });
		}

		int[] SelectedWhere(Predicate<TmplFileElement> keep)
		{
			ArrayList indices = new ArrayList();
			foreach (int index in GetSelectedElementIndices())
			{
				if (keep(El(index)))
				{
					indices.Add(index);
				}
			}
			return (int[])indices.ToArray(typeof(int));
		}

		/// <summary>
		/// Indices of all read-only elements, selected or not.
		/// </summary>
		public int[] GetReadonlyElementIndices()
		{
			ArrayList indices = new ArrayList();
			for (int i = 0; i < m_elements.Count; i++)
			{
				if (El(i).EditType == EditTypes.ReadOnly)
				{
					indices.Add(i);
				}
			}
			return (int[])indices.ToArray(typeof(int));
		}

		/// <summary>
		/// True for the selected element the selection started with.
		/// </summary>
		public bool IsItemFirstSel(int index)
		{
			return m_elements[index] == m_firstSel;
		}

		public void SelectAllElements(bool select)
		{
			foreach (ListViewItem row in m_listElements.Items)
			{
				row.Selected = select;
			}
			SyncSelection();
		}

		/// <summary>
		/// Selects only the element at the index, which becomes the first selected.
		/// </summary>
		void SelectOnly(int index)
		{
			SelectAllElements(false);
			m_firstSel = El(index);
			m_listElements.Items[index].Selected = true;
			SyncSelection();
		}

		/// <summary>
		/// Brings the elements' Selected and the first selected element in step with the list
		/// rows, and shows the selection.
		/// </summary>
		void SyncSelection()
		{
			for (int i = 0; i < m_elements.Count; i++)
			{
				El(i).Selected = m_listElements.Items[i].Selected;
			}
			if (m_firstSel == null || !m_firstSel.Selected || !m_elements.Contains(m_firstSel))
			{
				int[] selected = GetSelectedElementIndices();
				m_firstSel = selected.Length > 0 ? El(selected[0]) : null;
			}
			m_previewPicture.Invalidate();
		}

		void listElements_SelectedIndexChanged(object sender, EventArgs e)
		{
			SyncSelection();
		}

		public void LockSelectedElements(EditTypes editType)
		{
			foreach (int index in GetSelectedElementIndices())
			{
				El(index).EditType = editType;
			}
			m_previewPicture.Invalidate();
		}

		/// <summary>
		/// The lock the selected elements share; false when they differ or none is selected.
		/// </summary>
		public bool GetLockForSelectedElements(ref EditTypes editType)
		{
			int[] indices = GetSelectedElementIndices();
			foreach (int index in indices)
			{
				if (El(index).EditType != El(indices[0]).EditType)
				{
					return false;
				}
			}
			if (indices.Length > 0)
			{
				editType = El(indices[0]).EditType;
			}
			return indices.Length > 0;
		}

		#endregion
	}
}
