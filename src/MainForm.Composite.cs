/*
 * Creates and edits composite templates: a grid of picture cells with text areas laid out on the
 * paper, plus an optional single large element. It also handles several editor commands: rotation,
 * background opacity, align-to-grid and same-size. CreateNewComposite and SetCompositeProperties
 * copy settings between AddComposieDlg, the template file (_template_file, sizes in cm) and the
 * shared static CompositeInstance settings (sizes in the current unit and pixels). CalculateLayout
 * fills the visual editor with the cells, and any later resize goes through the editor. Almost
 * every command ends with UpdateDisplayedTemplate so the form shows the changed template.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using TelbeLia.Utilities;
using TelbeLia.Objects;
using TelbeLia.Files;
using TelbeLia.HaspUtil;

namespace TelbeLia.TemplateMaker
{
    internal partial class MainForm : Form
    {
        #region Single Context Menu Events
        /// <summary>
        /// Centers the current spread horizontally in the editor, then redraws so the change is
        /// visible.
        /// </summary>
        private void mnuItemContHCenterInSpread_Click(object sender, EventArgs e)
        {
            m_visualEditor.HCenterCurrentSpread();
            UpdateDisplayedTemplate();
        }
        #endregion

		#region newCompositeItem_Click
		/// <summary>
		/// Creating a composite needs the StudentComposite licence module; without it the user sees
		/// a message and nothing changes.
		/// </summary>
		private void newCompositeItem_Click(object sender, System.EventArgs e)
		{
			if (!m_hasp.HasModule(ProgramModule.StudentComposite))
            {
                MessageBox.Show(ApplicationTexts.Global.Text(939), ApplicationTexts.Global.Text(2));
                return;
            }

			// OKToChangeTemplate can stop the command before the dialog opens. The bool from
			// CreateNewComposite is ignored here.
			if (!OKToChangeTemplate()) return;

            CreateNewComposite();
		}
		#endregion

		#region CreateNewComposite
		/// <summary>
		/// Returns true only when the user confirms the dialog. On cancel the template, the editor
		/// and CompositeInstance are left as they were, and only the dialog is disposed. On OK the
		/// old template is replaced in a fixed order: template type, segment, paper size, cleared
		/// elements, a new grid, then text, frame and mask settings.
		/// </summary>
		private bool CreateNewComposite()
		{
			bool res = false;
			AddComposieDlg ac_dlg;

            // The dialog is seeded from the current _composite_content, the static
            // CompositeInstance colours and the template's transparent colour, so a new composite
            // starts from the last used text colours.
            ac_dlg = new AddComposieDlg(true, true);
            ac_dlg.Content = _composite_content;
			ac_dlg.TextForeColor = CompositeInstance.ForeColor;
			ac_dlg.TextBackColor = CompositeInstance.BackColor;
			ac_dlg.FrameTransparentColor = _template_file.TransparentColor;
			
            // The assignment inside the condition keeps the dialog result in res, which is the
            // method's return value.
            if ((res = (ac_dlg.ShowDialog() == DialogResult.OK)))
			{
				// The template type is switched before any composite settings are written, so the
				// later assignments land on a composite template.
				TemplateTypeChanged(TemplateSingleTypes.Composite);

                // The chained assignment keeps the editor's segment and the file's segment the
                // same.
                m_visualEditor.m_segment = _template_file.Segment = ac_dlg.Segment;
                // Class dynamic text is allowed only when the content is Class. Person dynamic
                // text is always off for a new composite.
                m_visualEditor.m_allowSegmentClassDynamicText = ac_dlg.Content == Composite_Content.Class;
                m_visualEditor.m_allowSegmentPersonDynamicText = false;
                _template_file.TransparentColor = ac_dlg.FrameTransparentColor;
                _template_file.SubSegment = ac_dlg.SubSegment;
				
                // Each size is first put into the editor's paper control in the current unit. The
                // cm value stored in the file is then converted back from the control's decimal
                // Value, so the file matches what the control shows.
                m_visualEditor.m_paperHCtl.Value = (decimal)ac_dlg.PaperHeightReal;
                _template_file.SizeY = m_visualEditor.CurrentUnitToCm((double)m_visualEditor.m_paperHCtl.Value);
                m_visualEditor.m_paperWCtl.Value = (decimal)ac_dlg.PaperWidthReal;
                _template_file.SizeX = m_visualEditor.CurrentUnitToCm((double)m_visualEditor.m_paperWCtl.Value);
                // PaperChanged runs only after both width and height are set, so the editor sees
                // the final paper size once.
                m_visualEditor.PaperChanged();

                // Existing elements are removed before CalculateLayout adds the new grid;
                // otherwise old and new cells would mix.
                m_visualEditor.ClearElements();

                // Clearing the loaded segment data matters later: SetCompositeProperties passes
                // "both are null" as the second argument when it opens the dialog.
                _segmentOrderData = null;
                _segmentOrderClassData = null;

                CalculateLayout(ac_dlg.ColumnsCount, ac_dlg.RowsCount,
                                ac_dlg.PaperWidthReal, ac_dlg.PaperHeightReal,
								ac_dlg.PictureWidthReal, ac_dlg.PictureHeightReal,
								ac_dlg.TextAreaHeightReal, ac_dlg.TextYOffsetReal);

				// Each chained assignment sets both the static CompositeInstance value used for
				// drawing and the value stored in the template file.
				_template_file.CompositeTextFont = CompositeInstance.Font = ac_dlg.TextFont;
				_template_file.CompositeTextForeColor = CompositeInstance.ForeColor = ac_dlg.TextForeColor;
				_template_file.CompositeTextBackColor = CompositeInstance.BackColor = ac_dlg.TextBackColor;
				
                // These conversions read the sizes that CalculateLayout wrote, so they must come
                // after it.
                _template_file.CompositePictureHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureHeightReal);
                _template_file.CompositePictureWidth = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureWidthReal);
                _template_file.CompositeTextAreaHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextAreaHeightReal);
                _template_file.CompositeTextOffset = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextYOffsetReal);

                // The content choice and the three person-group flags are stored as picked.
                // GetCompositePersonsCount later reads them to decide which lists to count.
                _template_file.CompositeContent = ac_dlg.Content;
                _template_file.CompositeStudents = ac_dlg.Students;
                _template_file.CompositeTeachers = ac_dlg.Teachers;
                _template_file.CompositePrincipals = ac_dlg.Principals;
                _template_file.CompositeStudentTextTemplate = ac_dlg.StudentTextTemplate;
                _template_file.CompositeTeacherTextTemplate = ac_dlg.TeacherTextTemplate;
                _template_file.CompositePrincipalTextTemplate = ac_dlg.PrincipalTextTemplate;

				// An empty frame name means no frame, and no frame settings are stored. The name
				// is compared to the border frame without regard to case. A border frame stores
				// width, colour and auto-trim; any other frame stores the transparent colour and
				// the frame method.
				if ((_template_file.CompositeFrame = ac_dlg.Frame) != string.Empty)
				{
					if (string.Compare(_template_file.CompositeFrame, FrameData.BORDER_FRAME_NAME, true, CultureInfo.InvariantCulture) == 0)
					{
						_template_file.CompositeFrameBorderWidth = ac_dlg.FrameBorder;
						_template_file.CompositeFrameBorderColor = ac_dlg.FrameBorderColor;
                        _template_file.CompositeFrameBorderAutoTrim = ac_dlg.FrameBorderAutoTrim;
					}

					else
					{
					    _template_file.TransparentColor = ac_dlg.FrameTransparentColor;
						_template_file.CompositeFrameMethod = ac_dlg.FrameMethod;
					}
				}

                // Sorting order, text type and the build-by-class flag are copied unchanged.
                _template_file.CompositeStudentSortingOrder = ac_dlg.SortOrder;
                _template_file.CompositeTextType = ac_dlg.TextType;
                _template_file.CompositeBuildScoolCompositeByClass = ac_dlg.BuildCompositeByClass;


				// A chosen mask is copied into the temp folder under its own file name, and only
				// that file name is stored. SetCompositeProperties rebuilds the full path by
				// joining it with the temp folder. For example, a mask at somefolder\oval.png
				// becomes TempFolder\oval.png, and "oval.png" is stored.
				if (ac_dlg.Mask != string.Empty)
				{
					string MaskPath = Path.Combine(_commonConfigData.TempFolder, Path.GetFileName(ac_dlg.Mask));

					// An existing copy may be read-only; File.Copy with overwrite throws on a
					// read-only target, so its attributes are reset first.
					if (File.Exists(MaskPath))
					{
						File.SetAttributes(MaskPath, FileAttributes.Normal);
					}

					// If the chosen mask already is the temp-folder file (compared without case),
					// copying is skipped, because a file cannot be copied onto itself.
					if (string.Compare(MaskPath, ac_dlg.Mask, true, CultureInfo.InvariantCulture) != 0)
					{
						File.Copy(ac_dlg.Mask, MaskPath, true);
					}

					_template_file.CompositeMask = Path.GetFileName(ac_dlg.Mask);
				}

				else
				{
					_template_file.CompositeMask = string.Empty;
				}

                UpdateDisplayedTemplate();
			}

			// Dispose is reached on both OK and cancel, but not if any earlier step throws.
			ac_dlg.Dispose();
			return (res);
		}
		#endregion			

        #region SetCompositeProperties()
        /// <summary>
        /// Lets the user edit an existing composite. The dialog is opened in edit mode (first
        /// argument false). The second argument is true only when no segment order data or class
        /// data is loaded. Segment, sub-segment, content and the person-group flags are shown in
        /// the dialog but are not written back on OK. Text, frame, mask, sort and size settings are
        /// written back.
        /// </summary>
        private void SetCompositeProperties()
        {
            AddComposieDlg dlg = new AddComposieDlg(false, (_segmentOrderData == null && _segmentOrderClassData == null));

            dlg.Segment = _template_file.Segment;
            dlg.SubSegment = _template_file.SubSegment;
            dlg.Content = _template_file.CompositeContent;
            dlg.Students = _template_file.CompositeStudents;
            dlg.Teachers = _template_file.CompositeTeachers;
            dlg.Principals = _template_file.CompositePrincipals;
            
            // Sizes come from the static CompositeInstance in the current unit, not from the cm
            // values in the file.
            dlg.PictureHeightReal = CompositeInstance.PictureHeightReal;
            dlg.PictureWidthReal = CompositeInstance.PictureWidthReal;
            dlg.TextYOffsetReal = CompositeInstance.TextYOffsetReal;
            dlg.TextAreaHeightReal = CompositeInstance.TextAreaHeightReal;

            dlg.TextFont = _template_file.CompositeTextFont;
            dlg.TextForeColor = _template_file.CompositeTextForeColor;
            dlg.TextBackColor = _template_file.CompositeTextBackColor;
            dlg.FrameTransparentColor = _template_file.TransparentColor;
            dlg.StudentTextTemplate = _template_file.CompositeStudentTextTemplate;
            dlg.TeacherTextTemplate = _template_file.CompositeTeacherTextTemplate;
            dlg.PrincipalTextTemplate = _template_file.CompositePrincipalTextTemplate;
            dlg.Frame = _template_file.CompositeFrame;

            dlg.SortOrder = _template_file.CompositeStudentSortingOrder;
            dlg.TextType = _template_file.CompositeTextType;
            dlg.BuildCompositeByClass = _template_file.CompositeBuildScoolCompositeByClass;

			if ((dlg.Frame = _template_file.CompositeFrame) != string.Empty)
			{
				if (string.Compare(_template_file.CompositeFrame, FrameData.BORDER_FRAME_NAME, true, CultureInfo.InvariantCulture) == 0)
				{
					dlg.FrameBorder = _template_file.CompositeFrameBorderWidth;
					dlg.FrameBorderColor = _template_file.CompositeFrameBorderColor;
                    dlg.FrameBorderAutoTrim = _template_file.CompositeFrameBorderAutoTrim;
				}

				else
				{
				    dlg.FrameTransparentColor = _template_file.TransparentColor;
					dlg.FrameMethod = _template_file.CompositeFrameMethod;
				}
			}

			// The stored mask file name is turned back into a full temp-folder path. An empty name
			// stays empty, which the dialog treats as no mask.
			dlg.Mask = (_template_file.CompositeMask == string.Empty) ? string.Empty : Path.Combine(_commonConfigData.TempFolder, _template_file.CompositeMask);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The transparent colour is always taken from the dialog, whatever frame is
                // chosen. The non-border frame branch below sets the same value again.
                _template_file.TransparentColor = dlg.FrameTransparentColor;

                _template_file.CompositeTextFont = CompositeInstance.Font = dlg.TextFont;
                _template_file.CompositeTextForeColor = CompositeInstance.ForeColor = dlg.TextForeColor;
                _template_file.CompositeTextBackColor = CompositeInstance.BackColor = dlg.TextBackColor;

                _template_file.CompositeStudentTextTemplate = dlg.StudentTextTemplate;
                _template_file.CompositeTeacherTextTemplate = dlg.TeacherTextTemplate;
                _template_file.CompositePrincipalTextTemplate = dlg.PrincipalTextTemplate;

                _template_file.CompositeFrame = dlg.Frame;
                _template_file.CompositeStudentSortingOrder = dlg.SortOrder;
                _template_file.CompositeTextType = dlg.TextType;
                // The person list is rebuilt only when the build-by-class flag actually changes,
                // because that flag changes how persons are grouped.
                if (dlg.BuildCompositeByClass != _template_file.CompositeBuildScoolCompositeByClass)
                {
                    _template_file.CompositeBuildScoolCompositeByClass = dlg.BuildCompositeByClass;
                    BuildPersonList(_persons);
                }

                // Elements are resized only when one of the four dimensions differs. The stored cm
                // values are updated only if ResizeCompositeElements reports success, so the file
                // keeps the old sizes otherwise.
                if (dlg.PictureHeightReal != CompositeInstance.PictureHeightReal ||
                    dlg.PictureWidthReal != CompositeInstance.PictureWidthReal ||
                    dlg.TextYOffsetReal != CompositeInstance.TextYOffsetReal ||
                    dlg.TextAreaHeightReal != CompositeInstance.TextAreaHeightReal)
                {
                    // The cm values are read back from CompositeInstance, not from the dialog.
                    // They therefore store whatever sizes ResizeCompositeElements left in the
                    // static settings.
                    if (m_visualEditor.ResizeCompositeElements(dlg.PictureWidthReal, dlg.PictureHeightReal, 
                                                              dlg.TextAreaHeightReal, dlg.TextYOffsetReal))
                    {

                        _template_file.CompositePictureHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureHeightReal);
                        _template_file.CompositePictureWidth = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureWidthReal);
                        _template_file.CompositeTextAreaHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextAreaHeightReal);
                        _template_file.CompositeTextOffset = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextYOffsetReal);
                    }
                }

                // Frame settings are written back with the same rules as on creation. With an
                // empty frame name, the older border or method values stay in the file untouched.
                if ((_template_file.CompositeFrame = dlg.Frame) != string.Empty)
                {
                    if (string.Compare(_template_file.CompositeFrame, FrameData.BORDER_FRAME_NAME, true, CultureInfo.InvariantCulture) == 0)
                    {
                        _template_file.CompositeFrameBorderWidth = dlg.FrameBorder;
                        _template_file.CompositeFrameBorderColor = dlg.FrameBorderColor;
                        _template_file.CompositeFrameBorderAutoTrim = dlg.FrameBorderAutoTrim;
                    }

                    else
                    {
                        _template_file.TransparentColor = dlg.FrameTransparentColor;
                        _template_file.CompositeFrameMethod = dlg.FrameMethod;
                    }
                }

                // Same mask handling as in CreateNewComposite: clear attributes on an existing
                // copy, copy unless the source is that same file, store only the file name.
                if (dlg.Mask != string.Empty)
                {
                    string MaskPath = Path.Combine(_commonConfigData.TempFolder, Path.GetFileName(dlg.Mask));

                    if (File.Exists(MaskPath))
                    {
                        File.SetAttributes(MaskPath, FileAttributes.Normal);
                    }

                    if (string.Compare(MaskPath, dlg.Mask, true, CultureInfo.InvariantCulture) != 0)
                    {
                        File.Copy(dlg.Mask, MaskPath, true);
                    }

                    _template_file.CompositeMask = Path.GetFileName(dlg.Mask);
                }

                else
                {
                    _template_file.CompositeMask = string.Empty;
                }

                UpdateDisplayedTemplate();
            }
		}
		#endregion			

		#region CalculateLayout()
		/// <summary>
		/// Builds a rows_num by cols_num grid of composite cells that fills the paper. Each cell
		/// first gets 90% of the paper divided by the count; for example, a width of 20 with 4
		/// columns gives 0.9 × 20 / 4 = 4.5. The division is done in float, so a count of zero
		/// gives an infinite cell size, not an exception.
		/// </summary>
		private void CalculateLayout(int cols_num, int rows_num, double width_real, double height_real, 
									 double pic_width_real, double pic_height_real,
									 double text_area_height_real, double text_y_offset_real)
		{
			float width = (float)(0.9 * width_real) / cols_num;
			float height = (float)(0.9 * height_real) / rows_num;
			RectangleF container = new RectangleF();
			RectangleF item = new RectangleF();
			RectangleF item_bounds = new RectangleF();

			// CalculateCompositeItemLayout fits the requested picture and text sizes into the cell
			// and returns three rectangles: container (the whole cell element), item (the picture)
			// and item_bounds (the text area).
			CompositeInstance.CalculateCompositeItemLayout(new RectangleF(0, 0, width, height), (float)pic_width_real, (float)pic_height_real, 
												           (float)text_area_height_real, (float)text_y_offset_real, 
															ref container, ref item, ref item_bounds);

			CompositeInstance.PictureHeightReal = item.Height;
			CompositeInstance.PictureWidthReal = item.Width;
			CompositeInstance.TextAreaHeightReal = item_bounds.Height;
            // The text offset is whatever height is left after the picture and text area. For
            // example, container 6, picture 4 and text 1.5 give an offset of 0.5.
            CompositeInstance.TextYOffsetReal = container.Height - item.Height - item_bounds.Height;

            // The static pixel sizes are converted from the real sizes just stored, so both sets
            // describe the same layout.
            CompositeInstance.PictureHeight = m_visualEditor.ToPixelH(CompositeInstance.PictureHeightReal);
            CompositeInstance.PictureWidth = m_visualEditor.ToPixelW(CompositeInstance.PictureWidthReal);
            CompositeInstance.TextAreaHeight = m_visualEditor.ToPixelH(CompositeInstance.TextAreaHeightReal);
            CompositeInstance.TextYOffset = m_visualEditor.ToPixelH(CompositeInstance.TextYOffsetReal);

            // From here on, width and height are the fitted container size, which can be smaller
            // than the 90% cell. Spacing is computed from this size.
            width = container.Width;
            height = container.Height;

			// The space left over is split into cols_num + 1 equal gaps, so the outer margins
			// match the gaps between cells. For example, paper 20, container 4 and 4 columns give
			// (20 − 16) / 5 = 0.8, with cells at x = 0.8, 5.6, 10.4 and 15.2 and a right margin of
			// 0.8.
			float space_x = (((float)width_real) - (float)(width * cols_num)) / (cols_num + 1);
			float space_y = (((float)height_real) - (float)(height * rows_num)) / (rows_num + 1);

			float x = space_x;
			float y = space_y;

			// Cells are numbered from 1, row by row, left to right and top to bottom.
			int index = 1;
			CompositeInstance element;

			for (int i = 0; i < rows_num; i++)
			{
				// x goes back to the left margin at the start of each row; y moves down only after
				// a full row.
				x = space_x;

				for (int j = 0; j < cols_num; j++)
				{
					element = new CompositeInstance();

                    element.LeftReal= x; element.TopReal = y; element.WidthReal = width; element.HeightReal = height;
                    // Each element keeps both real-unit and pixel geometry, converted separately
                    // for width and height.
                    element.Left = m_visualEditor.ToPixelW(element.LeftReal); element.Top = m_visualEditor.ToPixelH(element.TopReal);
                    element.Width = m_visualEditor.ToPixelW(element.WidthReal); element.Height = m_visualEditor.ToPixelH(element.HeightReal);

                    element.Index = index++;

                    m_visualEditor.AddElement(element);


					x = x + width + space_x;
				}

				y = y + height + space_y;
			}
		}
		#endregion

		#region GetCompositeItemsIndexes()

        /// <summary>
        /// Get list of all composite items indexes in the order of their creation.
        /// </summary>
        /// <param name="fifo">
        /// if TRUE indexes would be located in the FIFO order
        /// </param>
        /// <returns>Array of indicides</returns>
		protected ArrayList GetCompositeItemsIndexes(bool fifo)
		{
			// The list holds positions in m_elements, not the elements' Index values. With fifo
			// false, each match is inserted at the front, so the list ends up in reverse element
			// order. Non-composite elements are skipped, and an editor with no composites gives an
			// empty list.
			ArrayList items = new ArrayList();

			for (int i = 0; i < m_visualEditor.m_elements.Count; i++)
			{
                if (((TmplFileElement)m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.Composite)
				{
                    if (fifo)
                    {
                        items.Add(i);
                    }
                    else
                    {
                        items.Insert(0, i);
                    }
				}
			}

			return (items);
		}
		#endregion

		#region GetCompositePersonsCount()
		/// <summary>
		/// For Class content, students and teachers come from the single class_data, and principals
		/// from order_data, even when class_data is null. For other content, students and teachers
		/// are summed over every class in order_data. A null order_data then gives 0. Each group is
		/// counted only if its template flag is set.
		/// </summary>
		private long GetCompositePersonsCount(SegmentOrderData order_data, SegmentClassData class_data)
		{
			long count = 0;

			if (_template_file.CompositeContent == Composite_Content.Class)
			{
				if (class_data != null)
				{
					// Plain assignment is used here because count is still 0 at this point; the
					// later groups add to it.
					if (_template_file.CompositeStudents) count = SegmentOrderData.TotalPersonListRealCount(class_data.Persons);
					if (_template_file.CompositeTeachers) count += SegmentOrderData.TotalPersonListRealCount(class_data.Teachers);
				}

                if (order_data != null && _template_file.CompositePrincipals) count += SegmentOrderData.TotalPersonListRealCount(order_data.Principals);
			}

            else if (order_data != null)
			{
				if (_template_file.CompositeStudents) foreach (SegmentClassData _class_data in order_data.Classes) count += SegmentOrderData.TotalPersonListRealCount(_class_data.Persons);
				if (_template_file.CompositeTeachers) foreach (SegmentClassData _class_data in order_data.Classes) count += SegmentOrderData.TotalPersonListRealCount(_class_data.Teachers);
				if (_template_file.CompositePrincipals) count += SegmentOrderData.TotalPersonListRealCount(order_data.Principals);
			}

			return (count);
		}
		#endregion
		
        #region InsertOneLargeElement()
        /// <summary>
        /// Does nothing unless the template is a composite. With insert true, an element already in
        /// the editor is reused. Otherwise the cached _one_large_element is added, and it is built
        /// once on first use. With insert false, the element found is removed but kept in
        /// _one_large_element. Inserting again therefore restores the same instance, with its size
        /// and position.
        /// </summary>
        protected void InsertOneLargeElement(bool insert)
        { 
            if (_template_file.TemplateType == TemplateSingleTypes.Composite)
            {
                LargeInstance _element = FindOneLargeElement();

                if (insert)
                {
                    if (_element == null)
                    {
                        if (_one_large_element == null)
                        {
                            RectangleF container = new RectangleF();
                            RectangleF student = new RectangleF();
                            RectangleF student_bounds = new RectangleF();

                            // The large element is sized from one_large_element_cf times the
                            // template paper size, in the current unit, and is placed at the
                            // top-left corner.
                            CompositeInstance.CalculateCompositeItemRealLayout(new RectangleF(0, 0, one_large_element_cf * (float)m_visualEditor.CmToCurrentUnit(_template_file.SizeX), one_large_element_cf * (float)m_visualEditor.CmToCurrentUnit(_template_file.SizeY)),
                                                                              ref container, ref student, ref student_bounds);

                            // Only the container rectangle is used; the picture and text
                            // rectangles computed by the layout call are discarded.
                            _one_large_element = new LargeInstance();

                            // Each real coordinate is assigned inside the pixel conversion call,
                            // so the real and pixel values are set in one statement.
                            _one_large_element.Left = m_visualEditor.ToPixelW(_one_large_element.LeftReal = 0); _one_large_element.Top = m_visualEditor.ToPixelH(_one_large_element.TopReal = 0);
                            _one_large_element.Width = m_visualEditor.ToPixelW(_one_large_element.WidthReal = container.Width); _one_large_element.Height = m_visualEditor.ToPixelH(_one_large_element.HeightReal = container.Height);
                        }

                        // Order takes the value returned by AddElement each time the cached
                        // element is put back into the editor.
                        _one_large_element.Order = m_visualEditor.AddElement(_one_large_element);
                    }

                    else
                    {
                        _one_large_element = _element;
                    }
                }

                else
                {
                    if (_element != null)
                    {
                        _one_large_element = _element;
                        m_visualEditor.DeleteElement(_one_large_element);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Opening a base composite needs the same licence module as creating one. The form is
        /// repainted before the check and again before the file dialog.
        /// </summary>
        private void mnuOpenBaseComposite_Click(object sender, System.EventArgs e)
        {
			Refresh();

			if (!m_hasp.HasModule(ProgramModule.StudentComposite))
            {
                MessageBox.Show(ApplicationTexts.Global.Text(939), ApplicationTexts.Global.Text(2));
                return;
            }

			Refresh();
			fileOpenMnuClick(TemplateSingleTypes.Composite);
        }

        private void chkOneLarge_CheckedChanged(object sender, EventArgs e)
        {
            // The element is inserted or removed to match the check box state, then the template
            // is redrawn.
            InsertOneLargeElement(chkOneLarge.Checked);
            UpdateDisplayedTemplate();
        }

        /// <summary>
        /// Colour labels show their colour only while enabled. When a label is disabled, its colour
        /// is saved in Tag and it turns transparent. When it is enabled again, the colour is
        /// restored only if Tag holds a Color, so a label that was never disabled keeps its current
        /// colour.
        /// </summary>
        private void OnColorCtl_EnabledChanged(Label cntl)
        {
            if (cntl.Enabled)
            {
                if (cntl.Tag is Color)
                {
                    cntl.BackColor = (Color)cntl.Tag;
                }
            }

            else
            {
                cntl.Tag = cntl.BackColor;
                cntl.BackColor = Color.Transparent;
            }
        }

        private void bgColorCtl_EnabledChanged(object sender, EventArgs e)
        {
            OnColorCtl_EnabledChanged((Label)sender);
        }

        private void mnuAlignToGrid_Click(object sender, System.EventArgs e)
        {
            OnAlignToGrid();
        }

        /// <summary>
        /// The align dialog gets the editor itself. The template is redrawn only when the dialog
        /// returns OK.
        /// </summary>
        private void OnAlignToGrid()
        {
            AlignToGridDlg _alignDlg = new AlignToGridDlg(m_visualEditor);
            _alignDlg.Icon = this.Icon;

            if (_alignDlg.ShowDialog() == DialogResult.OK)
            {
                UpdateDisplayedTemplate();
            }

        }

        /// <summary>
        /// RotateSet passes false and RotateAdd passes true to RotateSelectedElements. Rotate sends
        /// the dialog's Relative mode to RotateAdd and absolute mode to RotateSet.
        /// </summary>
        private void RotateSet(int rotate)
        {
            m_visualEditor.RotateSelectedElements(rotate, false);
            UpdateDisplayedTemplate();
        }

        private void RotateAdd(int rotate)
        {
            m_visualEditor.RotateSelectedElements(rotate, true);
            UpdateDisplayedTemplate();
        }

        /// <summary>
        /// Does nothing when no editable element is selected. If all selected elements share one
        /// rotation, the dialog opens in absolute mode preset to that angle. Otherwise it opens in
        /// relative mode. For example, rotations 90, 90 and 180 differ at the third element, so the
        /// result is relative; 90, 90 and 90 give absolute with 90 preset.
        /// </summary>
        private void Rotate()
        {
            int[] _indices = m_visualEditor.GetSelectedEditableElementIndices();

            if (_indices.Length > 0)
            {
                SetRotationDlg _rotationDlg = new SetRotationDlg();
                _rotationDlg.Icon = this.Icon;

                // This starting value matters only for a single selection. With two or more
                // elements, the loop overwrites it from the first comparison on.
                bool _sameRotation = _indices.Length == 1;
                int _rotation = ((TmplFileElement)m_visualEditor.m_elements[_indices[0]]).Rotate;

                // The loop stops at the first element whose rotation differs, leaving _sameRotation
                // false.
                for (int i = 1; i < _indices.Length; i++)
                {
                    if (!(_sameRotation = (((TmplFileElement)m_visualEditor.m_elements[_indices[i]]).Rotate == _rotation)))
                    {
                        break;
                    }
                }

                _rotationDlg.Relative = !_sameRotation;

                if (!_rotationDlg.Relative)
                {
                    _rotationDlg.Rotation = _rotation;
                }

                if (_rotationDlg.ShowDialog() == DialogResult.OK)
                {
                    if (_rotationDlg.Relative)
                    {
                        RotateAdd(_rotationDlg.Rotation);
                    }
                    else
                    {
                        RotateSet(_rotationDlg.Rotation);
                    }
                }
            }
        }

        #region Context Menu

        private void mnuItRotate0_Click(object sender, EventArgs e)
        {
            RotateSet(0);
        }

        private void mnuItRotate90_Click(object sender, EventArgs e)
        {
            RotateSet(90);
        }

        private void mnuItRotate180_Click(object sender, EventArgs e)
        {
            RotateSet(180);
        }

        private void mnuItRotate270_Click(object sender, EventArgs e)
        {
            RotateSet(270);
        }

        /// <summary>
        /// The More and Less items rotate by 5 degrees relative to each element's current rotation;
        /// the other items set an absolute angle.
        /// </summary>
        private void mnuItRotateMore_Click(object sender, EventArgs e)
        {
            RotateAdd(5);
        }

        private void mnuItRotateLess_Click(object sender, EventArgs e)
        {
            RotateAdd(-5);
        }

        private void mnuItRotateOther_Click(object sender, EventArgs e)
        {
            Rotate();
        }

        #endregion

        private void mnuOpaque_Click(object sender, EventArgs e)
        {
            OnSetOpaque();
        }

        /// <summary>
        /// Chooses which background items the modeless opacity dialog will change and stores them
        /// in m_items. It also seeds the dialog's opacity and back colour. The dialog is shown only
        /// when Result ends true.
        /// </summary>
        private void OnSetOpaque()
        {
            bool Result = false;

            // A multiple background with Single layout uses its center item, but only when that
            // item has a template.
            if (_template_file.BgElement.Type == BgFileElement.BgType.Multiple)
            {
                if (_template_file.BgElement.Layout == BgFileElement.MultipleBgLayout.Single)
                {
                    if ((Result = (_template_file.BgElement.Center.Template != null)) == true)
                    {
                        _opaque_dlg.BgOpacity = _template_file.BgElement.Center.Template.Opacity;
                        _opaque_dlg.BgBackColor = _template_file.BgElement.Center.BackColor;
                        m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Center };
                    }
                }

                else if (_template_file.BgElement.Layout == BgFileElement.MultipleBgLayout.Double)
                {
                    // When both sides of a double layout have a template, the user picks left,
                    // right or both. For "both", the dialog is seeded from the left item. A
                    // cancelled pick leaves Result false.
                    if (_template_file.BgElement.Right.Template != null &&
                        _template_file.BgElement.Left.Template != null)
                    {
                        SelectMultipleBgItemDlg _dlg = new SelectMultipleBgItemDlg(_template_file.BgElement);

                        if ((Result = (_dlg.ShowDialog() == DialogResult.OK)) == true)
                        {
                            if (_dlg.ItemType == BgFileElement.MultipleBgItemType.Both)
                            {
                                _opaque_dlg.BgOpacity = _template_file.BgElement.Left.Template.Opacity;
                                _opaque_dlg.BgBackColor = _template_file.BgElement.Left.BackColor;
                                m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Left, _template_file.BgElement.Right };
                            }

                            else if (_dlg.ItemType == BgFileElement.MultipleBgItemType.Left)
                            {
                                _opaque_dlg.BgOpacity = _template_file.BgElement.Left.Template.Opacity;
                                _opaque_dlg.BgBackColor = _template_file.BgElement.Left.BackColor;
                                m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Left };
                            }

                            else if (_dlg.ItemType == BgFileElement.MultipleBgItemType.Right)
                            {
                                _opaque_dlg.BgOpacity = _template_file.BgElement.Right.Template.Opacity;
                                _opaque_dlg.BgBackColor = _template_file.BgElement.Right.BackColor;
                                m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Right };
                            }

                            else
                            {
                                m_items = null;
                                Result = false;
                            }
                        }
                    }

                    else if (_template_file.BgElement.Left.Template != null)
                    {
                        _opaque_dlg.BgOpacity = _template_file.BgElement.Left.Template.Opacity;
                        _opaque_dlg.BgBackColor = _template_file.BgElement.Left.BackColor;
                        m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Left };
                        Result = true;
                    }

                    else if (_template_file.BgElement.Right.Template != null)
                    {
                        _opaque_dlg.BgOpacity = _template_file.BgElement.Right.Template.Opacity;
                        _opaque_dlg.BgBackColor = _template_file.BgElement.Right.BackColor;
                        m_items = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Right };
                        Result = true;
                    }

                    else
                    {
                        m_items = null;
                        Result = false;
                    }
                }

                else
                {
                    m_items = null;
                }
            }

            else if ((Result = (_template_file.BgElement.Type == BgFileElement.BgType.Single)) == true)
            {
                _opaque_dlg.BgOpacity = _template_file.BgElement.Opacity;
                _opaque_dlg.BgBackColor = _template_file.BgElement.BackColor;
            }

            else
            {
                Result = false;
            }

            if (Result)
            {
                // Show, not ShowDialog, keeps the dialog modeless. Each change comes back through
                // opaque_dlg_OpacityChanged while the user is still working.
                _opaque_dlg.Show();
            }
        }

        /// <summary>
        /// Every change from the background dialog is applied at once. For a multiple background it
        /// goes to the items stored in m_items; otherwise it goes to BgElement itself.
        /// </summary>
        private void opaque_dlg_OpacityChanged(int opacity, Color back_color)
        {
            if (_template_file.BgElement.Type == BgFileElement.BgType.Multiple)
            {
                TemplateVisualEditor.SetMultipleBgOpacity(m_items, _template_file, opacity);
                TemplateVisualEditor.SetMultipleBgColor(m_items, _template_file, back_color, false);
            }

            else
            {
                _template_file.BgElement.Opacity = opacity;
                _template_file.BgElement.BackColor = back_color;
            }

            UpdateDisplayedTemplate();
        }

        private void element_opaque_dlg_OpacityChanged(int opacity, Color back_color)
        {
            SetElementOpaque(opacity, back_color);
            UpdateDisplayedTemplate();
        }

        /// <summary>
        /// Cancelling the close keeps the dialog instance alive so OnSetOpaque can show it again.
        /// It is hidden instead, and focus goes back to the main form.
        /// </summary>
        private void _opaque_dlg_Closing(object sender, CancelEventArgs e)
        {
            _opaque_dlg.Hide();
            e.Cancel = true;
            this.Activate();
        }

        /// <summary>
        /// The element opacity dialog is not hidden here; SetElementOpaqueEnd is called first, then
        /// the close is cancelled and the main form is activated.
        /// </summary>
        private void _element_opaque_dlg_Closing(object sender, CancelEventArgs e)
        {
            SetElementOpaqueEnd();
            e.Cancel = true;
            this.Activate();
        }

        /// <summary>
        /// The main-menu and context-menu size commands make the same MakeSameSize call with false
        /// and then redraw.
        /// </summary>
        private void mnuMakeSameWidth_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Width, false);
            UpdateDisplayedTemplate();
        }

        private void mnuMakeSameHeight_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Height, false);
            UpdateDisplayedTemplate();
        }

        private void mnuMakeSameSize_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Both, false);
            UpdateDisplayedTemplate();
        }

        private void mnuConSameWidth_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Width, false);
            UpdateDisplayedTemplate();
        }

        private void mnuConSameHeight_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Height, false);
            UpdateDisplayedTemplate();
        }

        private void mnuConSameSize_Click(object sender, EventArgs e)
        {
            m_visualEditor.MakeSameSize(TemplateVisualEditor.Side.Both, false);
            UpdateDisplayedTemplate();
        }

        private void mnuProperies_Click(object sender, EventArgs e)
        {
            // The template is redrawn after the element editor returns, whatever the outcome of
            // the edit.
            m_visualEditor.EditSelectedElement();
            UpdateDisplayedTemplate();
        }
    }
}
