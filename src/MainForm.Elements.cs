/*
 * Drives the template editor's preview, element insertion and background settings, with each
 * handler reading and changing the shared _template_file, m_visualEditor and _commonConfigData
 * state. Inserting a template runs AddTemplateElement (pick and read the .pck), then
 * AddTemplateInstanceElement (cache a rendered sample via ElementPaint), then
 * BuildTemplateSampleImage (render through m_builder into a temp JPEG), then SetTemplateElementLoc
 * (fit, snap, clamp), and finally AddElement (add and repaint). Opening a template sets the editor
 * and background controls from the file that was read. Background handlers change
 * _template_file.BgElement and then call UpdateDisplayedTemplate or BgTypeChanged so the preview
 * shows the change.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using TelbeLia;
using TelbeLia.Database;
using TelbeLia.Objects;
using TelbeLia.Files;
using TelbeLia.Utilities;
using TelbeLia.Controls;
using TelbeLia.HaspUtil;
namespace TelbeLia.TemplateMaker
{
	internal partial class MainForm : System.Windows.Forms.Form 
	{		
		/// <summary>
		/// Paints the preview in this order: the real-mode image stretched to the control, a
		/// selection border for each selected element in the editor's draw order, the grid, and, on
		/// spread album pages, a vertical line at half the width; it also syncs chkOneLarge with
		/// FindOneLargeElement.
		/// </summary>
		private void PreviewPicture_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				if(m_realModeImage!=null)
				{
					e.Graphics.DrawImage(m_realModeImage, new System.Drawing.Rectangle(0,0,this.PreviewPicture.Width,this.PreviewPicture.Height));
				}
					
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				this.GetRealDpi();
                // Brushes are rebuilt from CompositeInstance colours on every paint so colour
                // changes show at once; the old brush is disposed first to release its GDI handle.
                this.text_brush.Dispose();
                this.text_brush = new SolidBrush(CompositeInstance.ForeColor);
                this.text_bg_brush.Dispose();
                this.text_bg_brush = new SolidBrush(CompositeInstance.BackColor);
				bool showSelection;
				TmplFileElement el = null;
				int index = 0;
				// Passing null starts the ordered walk, and the loop ends when null comes back;
				// the m_elements index also picks the listPictures item, so both lists must stay
				// index-aligned.
				while ((el=this.m_visualEditor.GetNextElementByOrder(el))!=null)
				{
				
					index = this.m_visualEditor.m_elements.IndexOf(el);
					showSelection = this.m_visualEditor.IsItemFirstSel(index);					
					if(this.listPictures.Items[index].Selected)
					{
						TmplFileElement iel = (TmplFileElement)this.m_visualEditor.m_elements[index];
                        System.Drawing.Drawing2D.Matrix mo = null;
                        // Rotated elements get a rotation about their centre, computed with
                        // integer division: Left 100, Width 50, Top 20, Height 40 gives pivot
                        // (125, 40); the previous transform is kept in mo and put back after the
                        // border is drawn.
                        if (iel.Rotate != 0)
						{
                            mo = e.Graphics.Transform;
                            // Prepending onto an identity matrix yields a pure rotation that
                            // replaces the current transform; the matrix can be disposed straight
                            // away because Graphics stores its own copy.
                            Matrix m = new System.Drawing.Drawing2D.Matrix();
                            m.RotateAt(iel.Rotate, new PointF(iel.Left + iel.Width / 2, iel.Top + iel.Height / 2), MatrixOrder.Prepend);
                            e.Graphics.Transform = m;
                            m.Dispose();
						}

                        ElementPaint.DrawSelBorder(e.Graphics, iel, showSelection);
						if(iel.Rotate != 0)
						{
                            e.Graphics.Transform = mo;
                            mo.Dispose();
						}
					}
				}
				// The grid is drawn after the borders, so it lies on top of them.
				this.m_visualEditor.DrawGrid(e.Graphics, this._black_pen);
				if(this.TemplateType == TemplateSingleTypes.SPREADALBUMPAGE && this.IsSpreadAlbumPage)
				{
					// The line is inset by the pen width at the top and bottom edges.
					e.Graphics.DrawLine(this._pen, this.PreviewPicture.Width/2, this._pen.Width, this.PreviewPicture.Width/2, this.PreviewPicture.Height - this._pen.Width);
				}
				this.chkOneLarge.Checked = this.FindOneLargeElement() != null;
			}
			catch
			{
				// Any exception during painting closes the form with text 8041, bypassing the
				// normal closing handler.
				this.CloseWithoutHandlingClosingEvent(ApplicationTexts.Global.Text(8041));
				return;
			}
		}

		/// <summary>
		/// Repeats the dialog until the user cancels, which returns an empty string, or picks a
		/// file whose name is not SAMPLE_IMAGE_NAME; choosing that name shows text 8013 and opens
		/// the dialog again. The flag decides whether JPEG or BMP is the first filter; all files is
		/// the second.
		/// </summary>
		private string AskUserPictureName(bool jpg_as_default)
		{
			this.OpenBgDlg.RestoreDirectory = true;
			this.OpenBgDlg.InitialDirectory = this._commonConfigData.BackgroundFolder;
			if (jpg_as_default)
			{
				this.OpenBgDlg.Filter = ApplicationTexts.Global.Text(931) + "|*.jpg; *.jpeg|" + ApplicationTexts.Global.Text(933) + "| *.*";
			}
			else
			{
				this.OpenBgDlg.Filter = ApplicationTexts.Global.Text(938) + "|*.bmp;|" + ApplicationTexts.Global.Text(933) + "| *.*";
			}
			while (true)
			{
				if (this.OpenBgDlg.ShowDialog() == DialogResult.Cancel)
				{
					return "";
				}
				if (!(Path.GetFileName(this.OpenBgDlg.FileName) == SAMPLE_IMAGE_NAME))
				{
					break;
				}
				MessageBox.Show(ApplicationTexts.Global.Text(8013), ApplicationTexts.Global.Text(2));
			}
			return this.OpenBgDlg.FileName;
		}
		
		/// <summary>
		/// Defaults to the JPEG filter.
		/// </summary>
		private string AskUserPictureName()
		{
			return this.AskUserPictureName(true);
		}
		
		/// <summary>
		/// Maps the editor element type to a template type for the chooser dialog; any other type
		/// returns -1 without showing the dialog. Returns the new element index, or -1 on cancel,
		/// refusal or read failure.
		/// </summary>
		private int AddTemplateElement(TemplateVisualEditor.TemplateElementType template_el_type, int x, int y)
		{
			TemplateSingleDataDlg dlg = new TemplateSingleDataDlg();
			dlg.AllowSelectEmptyItem = false;
			dlg.AllowMultiselect = false;
			dlg.Exclude = null;
			if(template_el_type == TemplateVisualEditor.TemplateElementType.Special)
			{
				dlg.TemplateType = TelbeLia.Objects.TemplateSingleTypes.SPECIAL;
				dlg.Text = ApplicationTexts.Global.Text(8506);
			}
			else if(template_el_type == TemplateVisualEditor.TemplateElementType.Frame)
			{
				dlg.TemplateType = TelbeLia.Objects.TemplateSingleTypes.FRAME;
				dlg.Text = ApplicationTexts.Global.Text(8507);
			}
			else if(template_el_type == TemplateVisualEditor.TemplateElementType.Group)
			{
				dlg.TemplateType = TelbeLia.Objects.TemplateSingleTypes.PACKAGE;
				dlg.Text = ApplicationTexts.Global.Text(8508);
			}
			else
			{
				return -1;
			}
			int result_index = -1;
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				// Stops a template from being inserted into itself: same type, and a name equal,
				// ignoring case, to the edited file's name without extension (editing Gold.pck and
				// picking "gold").
				if(this._template_file.TemplateType == dlg.TemplateData.TemplateType && 
					string.Compare(dlg.TemplateData.Name, Path.GetFileNameWithoutExtension(this._template_path), true, CultureInfo.InvariantCulture) == 0)
				{
					MessageBox.Show(ApplicationTexts.Global.Text(8014), dlg.TemplateData.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return -1;
				}

				// Packages live at <base folder>/<name>/<name>.pck.
				string pck_folder = Path.Combine(this.GetBaseFolder(dlg.TemplateData.TemplateType), dlg.TemplateData.Name);
				string pck_path = Path.Combine(pck_folder, dlg.TemplateData.Name + ".pck");

				TemplateFileSingle tfile = new TemplateFileSingle();
				// If the package cannot be read, the method returns -1 without a message.
				if(tfile.ReadTemplate(pck_path))
				{
					TemplateInstance ti = new TemplateInstance();
					// SizeX and SizeY are converted from centimetres to the current unit, then to
					// pixels, so both the real and the pixel sizes start out consistent.
					ti.WidthReal = this.m_visualEditor.CmToCurrentUnit(tfile.SizeX);
					ti.HeightReal = this.m_visualEditor.CmToCurrentUnit(tfile.SizeY);
					ti.Width = this.m_visualEditor.ToPixelW(ti.WidthReal) ;
					ti.Height = this.m_visualEditor.ToPixelH(ti.HeightReal) ;
					ti.Name = dlg.TemplateData.Name;
					ti.TemplateType = dlg.TemplateData.TemplateType;
					result_index = this.AddTemplateInstanceElement(ti, x, y);
				}
			}
			return result_index;
		}

		/// <summary>
		/// Sample images are cached per instance in ElementPaint, so the costly render runs only
		/// when no shared image exists yet; if it fails, text 8011 is shown and no element is
		/// added.
		/// </summary>
		private int AddTemplateInstanceElement(TemplateInstance template_instance, int x, int y)
		{
			Image bmp_instance_image = null;
			if(!ElementPaint.HasSharedImage(template_instance))
			{
				if((bmp_instance_image = this.BuildTemplateSampleImage(template_instance.Name, 
					template_instance.TemplateType))!=null)
				{
					ElementPaint.AddSharedImage(template_instance, bmp_instance_image);
				}
				else
				{
					MessageBox.Show(ApplicationTexts.Global.Text(8011), template_instance.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return -1;
				}
			}
			this.SetTemplateElementLoc(x,y , template_instance);
			return this.AddElement(template_instance, false, true);
		}

		/// <summary>
		/// Renders the named template through m_builder into a temporary JPEG and loads it into
		/// memory; returns null when the build fails, the file is absent or loading throws.
		/// </summary>
		private Image BuildTemplateSampleImage(string template_name, TemplateSingleTypes template_type)
		{
			
			Image bmp_instance_image = null;
				string pck_folder = Path.Combine(GetBaseFolder(template_type), 
					template_name);
				string pck_path = Path.Combine(pck_folder, 
					template_name + ".pck");

				// GetTempFileName creates an empty .tmp file, which is deleted. The .jpg path is
				// deleted first so the File.Exists check below only passes for a file the builder wrote.
				string tmp = Path.ChangeExtension(Path.GetTempFileName(), ".jpg");
				File.Delete(Path.ChangeExtension(tmp, ".tmp"));
				File.Delete(tmp);
				
				// The builder uses the sample definition found in the application's startup
				// folder.
				string template_path = Path.Combine(System.Windows.Forms.Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);

                // An empty order number is replaced by a fixed sample value for the sample texts.
                this.m_builder.InitOrderSampleText(this._order_number == string.Empty ? "10023" : this._order_number, ApplicationTexts.Global.Text(323), ApplicationTexts.Global.Text(325));
                this.m_builder.InitSegmentOrderSampleText(this.CreateSegmentOrderTmpFile());

				ArrayList person_list = this.GetPersonList();

                // The editor DPI is rounded to the nearest integer, so 299.6 becomes 300; the
                // image is loaded only if CreateTemplate succeeds and the output file really
                // exists.
                if (this.m_builder.CreateTemplate(template_type, template_path, pck_path, tmp, (int)(this.m_visualEditor.m_dpi + 0.5),
                    0, false, this._commonConfigData.FrameFolder, this._commonConfigData.PackageFolder,
                    this._commonConfigData.SpecialFolder, this._commonConfigData.CompositeFolder,
                    this._commonConfigData.EffectFolder, this._commonConfigData.MaskFolder,
					this._commonConfigData.ClipartFolder, this._commonConfigData.BackgroundFolder, this.AlbumImageFolder, person_list)
                    &&  File.Exists(tmp))
				{
					try
					{
						// Image.FromFile keeps the file locked, so a same-size thumbnail copy is
						// taken and the original is disposed, which lets the temp file be deleted.
						Image img = Image.FromFile(tmp);
						bmp_instance_image = img.GetThumbnailImage(img.Width, img.Height, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
						img.Dispose();
					}
					catch
					{
						bmp_instance_image = null;
					}
					// The temporary JPEG is removed once its contents are in memory.
					File.Delete(tmp);
				}
			return bmp_instance_image;
		}

		private Image BuildTemplateSampleImage(TemplateInstance template_instance)
		{
			return this.BuildTemplateSampleImage(template_instance.Name, template_instance.TemplateType);
		}

		/// <summary>
		/// Places an element at (x, y) within PreviewPicture. An oversized element is first scaled
		/// to fit while keeping its aspect ratio: with a 400x300 preview, 800x400 becomes 400x200,
		/// and 600x600 becomes 400x400, then 300x300 because the height overflows. After that the
		/// element is snapped, clamped to the bounds and its real-unit values are updated.
		/// </summary>
		protected void SetTemplateElementLoc(int x, int y, TmplFileElement element)
		{								
			int width = element.Width;
			int height = element.Height;

			if(width > this.PreviewPicture.Width || height > this.PreviewPicture.Height)
			{
				double old_proportion = ((double) width)/((double) height);
				width = this.PreviewPicture.Width;
				if((height = (int)(((double) width)/old_proportion)) > this.PreviewPicture.Height)
				{
					height = this.PreviewPicture.Height;
					width = (int)(((double) height) * old_proportion);
				}
			}			
			element.Left = x;
			element.Top = y;
			element.Height  = height;
			element.Width = width;	

			// Snapping may change the size, so the size is checked again below.
			if(this.m_visualEditor.SnapToGrid())
			{
				this.m_visualEditor.SnapElToGrid(element);
			}

			height = element.Height;
			// Width is recomputed from the height and the current ratio with truncation; if that
			// exceeds the preview width, the height is derived from the width instead.
			width = (int)(height * (((double) element.Width)/((double) element.Height)));
			if(width > this.PreviewPicture.Width)
			{
				width = element.Width;
				height = (int)(width * (((double) element.Height)/((double) element.Width)));	
			}
			element.Height  = height;
			element.Width  = width;

			// Overflow on the right is removed by shifting the element left; if it is still wider
			// than the preview, the next step pins it to 0 and sets the width to the full preview
			// width, giving up the aspect ratio.
			if(element.Left + element.Width > this.PreviewPicture.Width)
			{
				element.Left = this.PreviewPicture.Width - element.Width;
			}

			if(element.Left < 0)
			{
				element.Left = 0;
				element.Width = this.PreviewPicture.Width;
			}

			// The same clamping is applied vertically.
			if(element.Top + element.Height > this.PreviewPicture.Height)
			{
				element.Top = this.PreviewPicture.Height - element.Height;
			}

			if(element.Top < 0)
			{
				element.Top = 0;
				element.Height = this.PreviewPicture.Height;
			}
			// Real-unit values are derived from the final pixel values so both coordinate sets
			// agree.
			element.HeightReal = this.m_visualEditor.ToRealH(element.Height);
			element.TopReal = this.m_visualEditor.ToRealH(element.Top);
			element.WidthReal = this.m_visualEditor.ToRealW(element.Width);
			element.LeftReal = this.m_visualEditor.ToRealW(element.Left);
		}

		/// <summary>
		/// Repaints the preview only when the editor accepted the element, meaning the index is not
		/// -1.
		/// </summary>
		protected int AddElement(TmplFileElement el, bool selected, bool keepSelection)
		{
			int new_index = -1;
			if((new_index = this.m_visualEditor.AddElement(el, selected, keepSelection))!=-1)
			{
				this.m_visualEditor.m_previewPicture.Refresh();
			}
			return new_index;
		}

		private void fillRightBtn_Click(object sender, System.EventArgs e)
		{			
			this.FillDirection(TemplateVisualEditor.FillDirection.RIGHT);
		}

		private void fillBottomBtn_Click(object sender, System.EventArgs e)
		{
			this.FillDirection(TemplateVisualEditor.FillDirection.BOTTOM);
		}

		private void fillLeftBtn_Click(object sender, System.EventArgs e)
		{
			this.FillDirection(TemplateVisualEditor.FillDirection.LEFT);
		}

		private void fillTopBtn_Click(object sender, System.EventArgs e)
		{
			this.FillDirection(TemplateVisualEditor.FillDirection.TOP);
		}

		/// <summary>
		/// Collects the selected elements that are editable and expandable and of a fillable type,
		/// clears the selection, fills each one in the chosen direction and then redisplays. The
		/// elements are gathered first because their indices can no longer be read once the
		/// selection is cleared.
		/// </summary>
		private void FillDirection(TemplateVisualEditor.FillDirection direction)
		{
			int[] sel_index = this.m_visualEditor.GetSelectedElementIndices();
			System.Collections.ArrayList selArray = new System.Collections.ArrayList();
			TmplFileElement fillel;
			for(int i = 0; i < sel_index.Length; i ++)
			{
				fillel = (TmplFileElement) this.m_visualEditor.m_elements[sel_index[i]];
				if(fillel.EditType == EditTypes.NonEditable || fillel.EditType == EditTypes.Unexpandable)
				{
					continue;
				}
				if(fillel.Type == TmplFileElement.ElTypes.Frame || fillel.Type == TmplFileElement.ElTypes.Effect || fillel.Type == TmplFileElement.ElTypes.Mask |
					fillel.Type == TmplFileElement.ElTypes.ContentPicture ||
					fillel.Type == TmplFileElement.ElTypes.Text || fillel.Type == TmplFileElement.ElTypes.Image ||
					fillel.Type == TmplFileElement.ElTypes.Clipart || fillel.Type == TmplFileElement.ElTypes.Border)
				{
					selArray.Add(fillel);
				}
			}
			this.m_visualEditor.SelectAllElements(false);
			for(int j = 0; j < selArray.Count; j ++)
			{
				this.m_visualEditor.Fill((TmplFileElement) selArray[j], direction, true);
			}
			this.UpdateDisplayedTemplate();
		}

		/// <summary>
		/// Only rebuilds the displayed template.
		/// </summary>
		private void makeFrameBtn_Click(object sender, System.EventArgs e)
		{
			this.UpdateDisplayedTemplate();
		}

		private void fileOpenPackageMnu_Click(object sender, System.EventArgs e)
		{
			// Package templates need the PACKAGE_TEMPLATE module; otherwise text 939 is shown.
			// Frame templates have no such check.
			if(!this.m_hasp.HasModule(ProgramModule.PACKAGE_TEMPLATE))
			{
				MessageBox.Show(ApplicationTexts.Global.Text(939), ApplicationTexts.Global.Text(2));
				return;
			}
			// Repaints the form before the modal chooser opens.
			Refresh();
			this.fileOpenMnuClick(TemplateSingleTypes.PACKAGE);
		}

		private void fileOpenFrameMnu_Click(object sender, System.EventArgs e)
		{
			Refresh();
			this.fileOpenMnuClick(TemplateSingleTypes.FRAME);
		}

		private void fileOpenSpecialMnu_Click(object sender, System.EventArgs e)
		{
			if(!this.m_hasp.HasModule(ProgramModule.SPECIAL_TEMPLATE))
			{
				MessageBox.Show(ApplicationTexts.Global.Text(939), ApplicationTexts.Global.Text(2));
				return;
			}
			Refresh();
			this.fileOpenMnuClick(TemplateSingleTypes.SPECIAL);
		}

		/// <summary>
		/// Returns without doing anything if OKToChangeTemplate refuses; on OK, _template_type is
		/// set within the call's argument before OpenTemplate runs.
		/// </summary>
		private void fileOpenMnuClick(TemplateSingleTypes templateType)
		{
			if(!this.OKToChangeTemplate())
			{
				return;
			}
			
			TemplateSingleDataDlg dlg = new TemplateSingleDataDlg();
			dlg.AllowSelectEmptyItem = false;
			dlg.AllowMultiselect = false;
			dlg.Exclude = null;
			dlg.TemplateType = templateType;
			dlg.Text = ApplicationTexts.Global.Text(8510);

			if(dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			
			this.OpenTemplate(this._template_type = templateType, dlg.TemplateData.Name);
		}

		/// <summary>
		/// The border frame, matched by name ignoring case, cannot be opened. A name ending in
		/// ".pck" (case-sensitive check) is used as a full path; any other name is resolved as
		/// &lt;base&gt;/&lt;name&gt;/&lt;name&gt;.pck. TemplateTypeChanged runs before the read,
		/// and every control update below runs only if ReadTemplate succeeds.
		/// </summary>
		private void OpenTemplate(TemplateSingleTypes templateType, string name)
		{			
			if(string.Compare(FrameData.BORDER_FRAME_NAME, name, true, CultureInfo.InvariantCulture)==0)
			{
				MessageBox.Show(FrameData.BORDER_FRAME_NAME + " " + ApplicationTexts.Global.Text(8015), ApplicationTexts.Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			string new_template_path = string.Empty;
			if(name.EndsWith(".pck"))
			{
				new_template_path = name;
			}
			else
			{
				new_template_path = Path.Combine(Path.Combine(GetBaseFolder(templateType), name), name + ".pck");
			}
				
			this.TemplateTypeChanged(templateType);

			if(this.ReadTemplate(new_template_path))
			{
				this.m_visualEditor.m_templateType = this._template_file.TemplateType = templateType;
				if(this._template_file.TemplateType == TemplateSingleTypes.SPREADALBUMPAGE)
				{
					TemplateVisualEditor.VerifyTemplateBackground(this._template_file);
				}
				this.m_visualEditor.m_segment = this._template_file.Segment;
				if(this._template_file.TemplateType == TemplateSingleTypes.COMPOSITE)
				{					
					this.chkOneLarge.Checked = this.FindOneLargeElement() != null;
					// Composite items can be deleted only when neither segment order data nor
					// segment class data is present.
					this.m_visualEditor.AllowDeleteCompositeItem = this._segmentOrderData == null && this._segmentOrderClassData == null;	
					this.m_visualEditor.m_allowSegmentClassDynamicText = (this._template_file.CompositeContent == Composite_Content.CLASS_ALBUM);	
					this.m_visualEditor.m_allowSegmentPersonDynamicText = false;
				}
				else
				{
					this.m_visualEditor.m_allowSegmentClassDynamicText = true;
					this.m_visualEditor.m_allowSegmentPersonDynamicText = true;
				}

				// Single backgrounds (colour, file or mask) use the colour and picture radios;
				// multiple backgrounds use the branch further down.
				if(this._template_file.BgElement.Type != BgFileElement.BgType.MULTIPLE)
				{
					this.bgColorCtl.Visible = true;
					if(this._template_file.BgElement.Type == BgFileElement.BgType.MASK)
					{
						if(!this._template_file.BgElement.SupportEditor)
						{
							// A mask without editor support is resolved against the folder of the
							// opened template.
							this.ExternalMaskFile = Path.Combine(Path.GetDirectoryName(new_template_path), this._template_file.BgElement.MaskFilename);
						}
						this.SetRadMaskCheck(this._template_file.BgElement.SupportEditor);
					}
					else
					{
						// Chained assignment: the colour radio is checked and both colour controls
						// are enabled only for COLOR; the picture radio and file control get the
						// opposite state.
						this.radBgColor.Checked = this.bgColorCtl.Enabled= this.bgColorCtl2.Enabled = (this._template_file.BgElement.Type == BgFileElement.BgType.COLOR);
						this.bgFileCtl.Enabled = this.radBgPicture.Checked = !this.radBgColor.Checked;	
					}
				
					this.radBackFrame.Checked = (this._template_file.BgElement.Type == BgFileElement.BgType.MASK);
					this.radBackBackground.Checked = !this.radBackFrame.Checked;
				}
				else
				{
					this.bgColorCtl.Visible = false;
					this.radBackFrame.Checked = false;
					this.radBackBackground.Checked = true;
					this.radBackBackground.Enabled = this.radBackFrame.Enabled = false;

					// The assignment inside the condition shows the radios only when compound
					// backgrounds are not allowed; in that case colour is chosen when the centre
					// item has no template.
					if(this.radBgColor.Visible = this.radBgPicture.Visible = !this.m_allowCompoundBackground)
					{
						this.radBgColor.Checked = this.bgColorCtl.Enabled= this.bgColorCtl2.Enabled = (this._template_file.BgElement.Center.Template == null);
						this.bgFileCtl.Enabled = this.radBgPicture.Checked = !this.radBgColor.Checked;
					}
					else
					{
						bgColorCtl2.Enabled = bgFileCtl.Enabled = true;
						// Width is taken from the old Right before Left moves, so the right edge
						// stays put: Left 120 and Width 100 (Right 220) with the radio at Left 20
						// gives Width 200 and Left 20, still ending at 220.
						this.bgFileCtl.Width = this.bgFileCtl.Right - this.radBgPicture.Left;
						this.bgFileCtl.Left = this.radBgPicture.Left;
						this.bgColorCtl2.Width = this.bgColorCtl2.Right - this.radBgColor.Left;
						this.bgColorCtl2.Left = this.radBgColor.Left;
					}
				}
		
				bool persons_important = false;
				// Default text 963 is used only for spread album pages whose TemplateName begins,
				// ignoring case, with TemplateSetFolder; otherwise the default is empty.
				if(persons_important = (this._template_type == TemplateSingleTypes.SPREADALBUMPAGE))
				{
					persons_important = string.Compare(this.TemplateName, 0, this._commonConfigData.TemplateSetFolder, 0, this._commonConfigData.TemplateSetFolder.Length, true, CultureInfo.InvariantCulture)==0;
				}
				this.m_visualEditor.m_defText = persons_important ? ApplicationTexts.Global.Text(963) : string.Empty;
				this.UpdateDisplayedTemplate();
			}
		}



		/// <summary>
		/// Once a background image is set on a template with no elements, a central picture is
		/// created and selected.
		/// </summary>
		private void frameFileBtn_Click(object sender, System.EventArgs e)
		{
			if(this.SetBackgroundImage())
			{
				if(m_visualEditor.m_elements.Count == 0)
                {
					this.CreateCentralPicture(true).Selected = true;
				}
				this.UpdateDisplayedTemplate();
			}
		}
		
		/// <summary>
		/// Copies the chosen sample into TempFolder under its own file name and stores that name on
		/// the background element.
		/// </summary>
		private void frameSampleFileBtn_Click(object sender, System.EventArgs e)
		{
			string samplePath;
			if ((samplePath = this.AskUserPictureName()) == "")
			{
				return ;
			}
			this._template_file.BgElement.SampleFilename = Path.GetFileName(samplePath);
			string tempSamplePath = Path.Combine(this._commonConfigData.TempFolder, this._template_file.BgElement.SampleFilename);
			if (File.Exists(tempSamplePath))
			{
				// Clearing attributes lets a read-only copy already in the temp folder be
				// overwritten.
				File.SetAttributes(tempSamplePath, FileAttributes.Normal);
			}
			// The copy is skipped when the source already is the temp file, because File.Copy onto
			// itself throws.
			if (string.Compare(samplePath, tempSamplePath, true, CultureInfo.InvariantCulture) != 0)
			{
				File.Copy(samplePath, tempSamplePath, true);
			}
			this.UpdateDisplayedTemplate();
		}

		/// <summary>
		/// Returns true and sets imagePath only when the dialog ends with OK; any exception is
		/// shown in full in a message box.
		/// </summary>
		private bool SelectStandardBackgroundImage(ref string imagePath)
		{
			bool askUser = false;
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.RestoreDirectory = true;
				dlg.InitialDirectory = this._commonConfigData.BackgroundFolder;
				dlg.Filter = ApplicationTexts.Global.Text(931) + "|*.jpg; *.jpeg|" + ApplicationTexts.Global.Text(933) + "| *.*";
				dlg.Multiselect = false;
						
				dlg.FileOk += new CancelEventHandler((object sender, CancelEventArgs e)=>
					{							
						// The FileOk handler keeps the dialog open, showing text 8051, when the
						// file is not a standard background or sits directly in the low-resolution
						// subfolder of BackgroundFolder.
						if(!(e.Cancel = !IsStandardBackground(dlg.FileName)))
						{
							e.Cancel = string.Compare(Path.GetDirectoryName(dlg.FileName), 
								Path.Combine(this._commonConfigData.BackgroundFolder, CommonConfigData.BG_LOWRES_FOLDER), 
								true, CultureInfo.InvariantCulture)==0;
						}
						if(e.Cancel)
                        {
							MessageBox.Show(ApplicationTexts.Global.Text(8051), ApplicationTexts.Global.Text(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return;
					});
				
				if(askUser = (dlg.ShowDialog() == DialogResult.OK))
				{
					imagePath = dlg.FileName;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			return askUser;
		}
		
		private bool SelectBackgroundColor(ref Color color)
		{
			bool askUser = false;
			// The shared colour dialog is locked while in use; it starts from the passed colour,
			// and the ref colour changes only on OK.
			lock(this.m_selectColorDlg)
			{							
				this.m_selectColorDlg.SelectedColor = color;
				this.m_selectColorDlg.StartPosition = FormStartPosition.CenterScreen;
				this.m_selectColorDlg.ShowAdvancedMode = false;	
				if(askUser = (this.m_selectColorDlg.ShowDialog() == DialogResult.OK))
				{
					color = this.m_selectColorDlg.SelectedColor;
				}
			}
			return askUser;
		}

		/// <summary>
		/// For multiple backgrounds the user picks an item (a dialog when compound backgrounds are
		/// allowed, otherwise CENTER) and then a standard image, which is applied with the matching
		/// layout; cancelling either step changes nothing.
		/// </summary>
		private void bgFileCtl_Click(object sender, System.EventArgs e)
		{
			if(this._template_file.BgElement.Type ==  BgFileElement.BgType.MULTIPLE)
			{
				BgFileElement.MultipleBgItem[] multiple_items = null;
				BgFileElement.MultipleBgItemType selected_item_type = BgFileElement.MultipleBgItemType.CENTER;
				if(this.m_allowCompoundBackground)
				{
					SelectMultipleBgItemDlg dlg = new SelectMultipleBgItemDlg(this._template_file.BgElement);
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						selected_item_type = dlg.ItemType;
					}
					else
					{
						return;
					}
				}
				else
				{
					selected_item_type = BgFileElement.MultipleBgItemType.CENTER;	
				}

				string image_path = string.Empty;
				if(SelectStandardBackgroundImage(ref image_path))
				{
					if(selected_item_type == BgFileElement.MultipleBgItemType.CENTER)
					{
						TemplateVisualEditor.SetMultipleBgCenterLayout(this._template_file);
						multiple_items = new BgFileElement.MultipleBgItem[]{this._template_file.BgElement.Center};
					}
					else if(selected_item_type == BgFileElement.MultipleBgItemType.LEFT)
					{
						// LEFT and RIGHT share the left-right layout and differ only in which item
						// receives the image.
						TemplateVisualEditor.SetMultipleBgLeftRightLayout(this._template_file);
						multiple_items = new BgFileElement.MultipleBgItem[]{this._template_file.BgElement.Left};
					}
					else if(selected_item_type == BgFileElement.MultipleBgItemType.RIGHT)
					{
						TemplateVisualEditor.SetMultipleBgLeftRightLayout(this._template_file);
						multiple_items = new BgFileElement.MultipleBgItem[]{this._template_file.BgElement.Right};
					}
					
					if(multiple_items != null)
					{
						TemplateVisualEditor.SetMultipleBgImage(multiple_items, this._template_file, image_path);
						this.UpdateDisplayedTemplate();
						return;
					}
				}
			}
			else if(this.radBgColor.Checked = !this.SetBackgroundImage())
			{
				this.BgTypeChanged();
			}
			else
				this.UpdateDisplayedTemplate();
		}

		/// <summary>
		/// Acts only on FILE and MASK backgrounds and returns false for every other type. The
		/// chosen picture is copied into TempFolder and only its bare name is stored, in BgPicture
		/// or FrameFilename. On cancel, the result is true only when a name is already set; a copy
		/// failure goes to OnException and returns false.
		/// </summary>
		private bool SetBackgroundImage()
		{
			bool askUser = false;
			if(askUser = (this._template_file.BgElement.Type == BgFileElement.BgType.FILE ||
					this._template_file.BgElement.Type == BgFileElement.BgType.MASK))
			{
				string img_name = this.AskUserPictureName();
				if(askUser = !string.IsNullOrEmpty(img_name))
				{
					try
					{
						string tmp_file_in_temp_folder = Path.Combine(this._commonConfigData.TempFolder, Path.GetFileName(img_name));
						if (File.Exists(tmp_file_in_temp_folder))
						{
							// Normal attributes let a read-only file of the same name be
							// overwritten.
							File.SetAttributes(tmp_file_in_temp_folder, FileAttributes.Normal);
						}
						File.Copy(img_name, tmp_file_in_temp_folder, true);
						if(this._template_file.BgElement.Type == BgFileElement.BgType.FILE)
						{
							this._template_file.BgElement.BgPicture = Path.GetFileName(tmp_file_in_temp_folder);
						}
						else if(this._template_file.BgElement.Type == BgFileElement.BgType.MASK)
						{
							this._template_file.BgElement.FrameFilename = Path.GetFileName(tmp_file_in_temp_folder);
						}
						else
							askUser = false;
					}
					catch(Exception ex)
					{
						TemplateVisualEditor.OnException(ex);
						askUser = false;
					}
				}
				else if(this._template_file.BgElement.Type == BgFileElement.BgType.FILE)
				{
					askUser = !string.IsNullOrEmpty(this._template_file.BgElement.BgPicture);
				}
				else if(this._template_file.BgElement.Type == BgFileElement.BgType.MASK)
				{
					askUser = !string.IsNullOrEmpty(this._template_file.BgElement.FrameFilename);
				}
				else
					askUser = false;
			}
			return askUser;
		}

		/// <summary>
		/// Stops scanning at the first text element with dynamic text and passes that flag to the
		/// details dialog; returns true only when the dialog ends with OK.
		/// </summary>
		private bool SetSpecialProperties()
		{
			bool has_dyn = false;
			for(int i = 0; i < this.m_visualEditor.m_elements.Count; i ++)
			{
				if(((TmplFileElement) this.m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.Text)
				{
					if(has_dyn = DynamicTextSampleBuilder.IsDynamicText(((TxtInstance) this.m_visualEditor.m_elements[i]).Text))
					{
						break;
					}
				}
			}
			TemplateDetailsDlg dlg = new TemplateDetailsDlg(this._database, this._template_file, this._template_path, has_dyn);
			return dlg.ShowDialog() == DialogResult.OK;
		}

		/// <summary>
		/// Only SPECIAL and COMPOSITE templates have a properties dialog; other types do nothing.
		/// </summary>
		private void templatePropMnu_Click(object sender, System.EventArgs e)
		{
			if(this._template_file.TemplateType == TemplateSingleTypes.SPECIAL)
			{
				this.SetSpecialProperties();
			}
			else if(this._template_file.TemplateType == TemplateSingleTypes.COMPOSITE)
			{
				this.SetCompositeProperties();
			}
		}

		/// <summary>
		/// Both background radios go through BgTypeChanged.
		/// </summary>
		private void radBgColor_Click(object sender, System.EventArgs e)
		{
			this.BgTypeChanged();
		}

		private void radBgPicture_Click(object sender, System.EventArgs e)
		{
			this.BgTypeChanged();
		}
	}
}
