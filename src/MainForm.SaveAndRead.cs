using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// The main application dialog class.
	/// </summary>
	internal partial class MainForm : System.Windows.Forms.Form
	{
		#region Template Functions

		/// <summary>
		/// Save all the template files to a specific destination.
		/// </summary>
		/// <param name="templateName">The path to the template file</param>
		/// <param name="tempTemplate"> bool if it is temporary template(where it will save all files)</param>
		private bool SaveTemplate(string templateName, bool tempTemplate, OutputSetData output_set)
		{
			Directory.SetCurrentDirectory(Application.StartupPath);
			GetDataFromControls();
			_template_file.Elements = m_visualEditor.m_elements;
			string tempDir;
			// A UNC path to a known share is mapped to its local path first; otherwise
			// templateName is used as given.
			string fullDir = Path.GetDirectoryName(ResolvePath(templateName));
			if (!tempTemplate)
			{
				try
				{
					// Only a permanent save creates the folder. A failure here returns before any
					// unit conversion, so the editor's values are still in display units.
					if (!Directory.Exists(fullDir))		//Make sure the folder exists
					{
						Directory.CreateDirectory(fullDir);
					}
				}
				catch (Exception)
				{
					return false;
				}
			}
			if (_template_file.BgElement.Type == BgFileElement.BgType.BackAndMask)
			{
				if (string.IsNullOrEmpty(_template_file.BgElement.SampleFilename))
				{
					_template_file.BgElement.SampleFilename = TemplateBuilder.TEMPLATE_BUILDER_SAMPLE;
				}
				// if the template has been loaded with external mask, don't give the user
				// the option to edit the mask file, swith between the user mask, and the mask created by 
				// the fading
				_template_file.BgElement.SupportEditor = !m_useExternalMask;

			}
			else
			{
				_template_file.BgElement.SupportEditor = true;
			}

			if (_template_file.TemplateType == TemplateSingleTypes.ClassComposite)
			{
				_template_file.CompositePictureHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureHeightReal);
				_template_file.CompositePictureWidth = m_visualEditor.CurrentUnitToCm(CompositeInstance.PictureWidthReal);
				_template_file.CompositeTextAreaHeight = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextAreaHeightReal);
				_template_file.CompositeTextOffset = m_visualEditor.CurrentUnitToCm(CompositeInstance.TextYOffsetReal);
			}

			m_visualEditor.TemplateToCm();
			bool ok = true;

			if (ok)
			{
				string oldDir, newDir;
				oldDir = string.Empty;
				newDir = string.Empty;
				// Images and masks go into the temp folder for a temp template, or into the
				// template's own folder otherwise.
				tempDir = tempTemplate ? _commonConfigData.TempFolder : fullDir;		//If it's the temp configuration, save pictures to here
				foreach (TmplFileElement element in _template_file.Elements)
				{
					//Pictures

					if (element is PicInstance)
					{
						// Only special-purpose photo slots have their mask copied. A relative mask
						// is taken from the temp folder, and the element keeps only the file name,
						// so the template refers to it relative to its own folder.
						if (_template_file.TemplateType == TemplateSingleTypes.SpecialPurpose && !string.IsNullOrEmpty(element.Mask))
						{
							// copy mask file from the temp folder to the template folder
							oldDir = Path.IsPathRooted(element.Mask) ? element.Mask : Path.Combine(_commonConfigData.TempFolder, element.Mask);
							newDir = Path.Combine(tempDir, Path.GetFileName(element.Mask));
							CopyRoutine(oldDir, newDir);
							element.Mask = Path.GetFileName(element.Mask);
						}
					}
					//Clipart / Stamps
					else if (element is BmpInstance || element is StampInstance)
					{
						// the image path either was 
						// 1. Standard. 2. It existed in the clipart folder, but was not standard 
						// 3. Did not exist at all in the clipart folder
						// a standard image has the path only as its name. 
						// the path of an image located on the local hard-drive doesn't exist in the clipart folder ( NOT 1 && NOT 2) and will hold absolute path with the '\'
						// an image, which is located somewhere else and has been copied to the clipart folder will put a number + '(' + ')' after its name, if it already exists (3)
						// in the clipart folder
						BmpInstance bmpInst = element as BmpInstance;
						string name = Path.GetFileName(bmpInst.Path);

						// make the paths os files, that exist in the Clipart folder relative
						bool needCopying = false;
						// needCopying is true when the image is not found in the clipart folder;
						// it is then copied under its own file name.
						if (needCopying = !(FindFirstFile(_commonConfigData.ClipartFolder, ref name)))
						{
							newDir = Path.Combine(tempDir, Path.GetFileName(bmpInst.Path)); // copy to the template folder
						}
						else
						{
							// A found image with a relative path is not copied and keeps only its
							// file name.
							if (Path.IsPathRooted(bmpInst.Path))
							{
								// A rooted path that differs from the clipart match, ignoring
								// case, is copied under the first suffixed name not yet in the folder.
								// For example, C:\pics\logo.png becomes "logo (1).png".
								if (needCopying = !(string.Compare(bmpInst.Path, name, true, CultureInfo.InvariantCulture) == 0))
								{
									// the image was found but its path was rooted and was not of a .pln file (which is the only form of file exept the usual .bmp, .jpg file, which qualifies as clipart)
									// that means we found an iamge which was located on the user's local hard drive. To solve a possible conflict with a lab's file we will call it something else(made unique)
									int i = 1; // the new name of our file
									string fileName = Path.GetFileNameWithoutExtension(bmpInst.Path); // the file name
									string extName = Path.GetExtension(bmpInst.Path); // the extension name
									do
									{
										newDir = Path.Combine(tempDir, string.Format("{0} ({1}){2}", fileName, i++, extName));
									} while (File.Exists(newDir));
								}
							}
						}
						// if we need to copy the file to the template's folder, we do it know
						if (needCopying)
						{
							// A relative source path is read from the temp folder.
							oldDir = Path.IsPathRooted(bmpInst.Path) ? bmpInst.Path : Path.Combine(_commonConfigData.TempFolder, bmpInst.Path);
							CopyRoutine(oldDir, newDir);
							// The element now points at the copied file's name, which may carry
							// the suffix.
							bmpInst.Path = Path.GetFileName(newDir);
						}
						else
						{
							// we did not need to copy the file - it allready existed in the template's folder.
							bmpInst.Path = Path.GetFileName(bmpInst.Path);
						}
					}
				}
				// The temp template is written as UTF-16 and overwrites any existing file. No
				// folder is created for it.
				if (tempTemplate)
				{
					// write the temp template directly (the SaveTemplate(templateName, ...) call below is skipped for it)
					StreamWriter sw = null;
					try
					{
						if ((sw = new StreamWriter(templateName, false, System.Text.Encoding.Unicode)) != null)
						{
							sw.Write(_template_file.SaveTemplate());
						}
					}
					catch (Exception ex)
					{
						TemplateVisualEditor.OnException(ex);
						ok = false;
					}
					finally
					{
						if (sw != null)
						{
							sw.Close();
						}
					}
				}
				else
				{
					// save the template
					ok = _template_file.SaveTemplate(templateName, _commonConfigData.ClipartFolder);
				}
				// A temp template stops here: no background, mask or sample files are copied, no
				// sample image is made, and nothing goes to the database.
				if (!tempTemplate)
				{
					// we have to move the background (or frame), mask and sample to the new destination
					if (_template_file.BgElement.Type == BgFileElement.BgType.StandardBackground)
					{
						// Background files are taken from the temp folder, which ReadTemplate
						// fills with the template folder's files.
						oldDir = Path.Combine(_commonConfigData.TempFolder, _template_file.BgElement.BgPicture);
						newDir = Path.Combine(fullDir, _template_file.BgElement.BgPicture);
						CopyRoutine(oldDir, newDir);
					}
					else if (_template_file.BgElement.Type == BgFileElement.BgType.BackAndMask)
					{
						// copy the background image
						oldDir = Path.Combine(_commonConfigData.TempFolder, _template_file.BgElement.FrameFilename);
						newDir = Path.Combine(fullDir, _template_file.BgElement.FrameFilename);
						CopyRoutine(oldDir, newDir);

						oldDir = Path.Combine(_commonConfigData.TempFolder, _template_file.BgElement.MaskFilename);
						newDir = Path.Combine(fullDir, _template_file.BgElement.MaskFilename);
						CopyRoutine(oldDir, newDir);
						// decide if there is a custom sample, or use TemplateBuilder.TEMPLATE_BUILDER_SAMPLE
						if (string.Compare(_template_file.BgElement.SampleFilename, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE, true, CultureInfo.InvariantCulture) != 0)
						{
							oldDir = Path.Combine(_commonConfigData.TempFolder, _template_file.BgElement.SampleFilename);
							newDir = Path.Combine(fullDir, _template_file.BgElement.SampleFilename);
						}
						else
						{
							oldDir = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
							newDir = Path.Combine(fullDir, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
						}
						CopyRoutine(oldDir, newDir);
					}
					// composite mask copying
					if (_template_file.TemplateType == TemplateSingleTypes.ClassComposite && _template_file.CompositeMask != string.Empty)
					{
						oldDir = Path.Combine(_commonConfigData.TempFolder, _template_file.CompositeMask);
						newDir = Path.Combine(fullDir, _template_file.CompositeMask);
						CopyRoutine(oldDir, newDir);
					}
					// make a sample picture
					CreateSampleImage(templateName);

					// Registration runs only when a database is open, the type is not
					// CompositePhoto, and no segment order data is loaded.
					if ((_template_file.TemplateType != TemplateSingleTypes.CompositePhoto) && (_database!=null) && !tempTemplate && _segmentOrderData == null && _segmentOrderClassData == null)
					{
						// create a unique Template from the template file and save it to the database if it still isn't in it 
						DBTemplateSingle databaseTemplate = new DBTemplateSingle(_database.Handle, _template_file.TemplateType);

						TemplateSingleData template = new TemplateSingleData();
						template.TemplateType = _template_file.TemplateType;
						// The database matches templates by this name, e.g. "D:\T\Grad.tpl" gives
						// "Grad". Two files with the same base name map to the same record.
						template.Name = Path.GetFileNameWithoutExtension(templateName);
						template.Height = _template_file.SizeY;
						template.Width = _template_file.SizeX;

						// School maps to segment 1 and sports to 2; any other segment leaves
						// SegmentID at its default.
						if (_template_file.Segment == SegmentData.SCHOOL_SEGMENT_STR)
						{
							template.SegmentID = 1;
						}
						else if (_template_file.Segment == SegmentData.SPORTS_SEGMENT_STR)
						{
							template.SegmentID = 2;
						}
						//if segment  = school ==> 1 else if sport ==> 2
						if (_template_file.TemplateType == TemplateSingleTypes.Package || _template_file.TemplateType == TemplateSingleTypes.ClassComposite)
						{
							DBSegment dbs = new DBSegment(_database.Handle);
							template.SubSegmentID = dbs.ReadSubSegmentId(_template_file.SubSegment);
							// An id of 0 means the sub-segment is not in the database. A new one
							// is created only when the name is not blank.
							if (template.SubSegmentID == 0 && _template_file.SubSegment.Trim() != string.Empty)
							{
								template.SubSegmentID = dbs.NewSubSegment(template.SegmentID, _template_file.SubSegment);
							}
							if (_template_file.TemplateType == TemplateSingleTypes.Package)
							{
								DBSpecialPhoto dbs_s = new DBSpecialPhoto(_database.Handle);
								template.SpecialType = dbs_s.ReadSpecialTypeID(_template_file.SpecialType);
								// The same rule applies to special types: 0 means not found, and a
								// new entry is created only for a non-blank name.
								if (template.SpecialType == 0 && _template_file.SpecialType.Trim() != string.Empty)
								{
									template.SpecialType = dbs_s.NewSpecialPhotoType(_template_file.SpecialType);
								}
							}
								// if the template is a composite all it's sub element's phts are of the same type. to simplify all this will stated in the DataBase
							// sample: the photos of group dog would have the same special type as photos of group cat has and the parent would be class, if it's sample for a class,
							// as all templates in the Pack-1 are
							else if (_template_file.TemplateType == TemplateSingleTypes.ClassComposite)
							{
								// Every photo in a composite shares one special type, chosen only
								// from the class or school content setting.
								template.SpecialType = _template_file.CompositeContent == Composite_Content.Class ? CompositeData.SPECIAL_TYPE_CLASS : CompositeData.SPECIAL_TYPE_SCHOOL;
							}


						}
						// put the PictureOutputSet on the hard drive
						CreatePictureOutputSet(template.Width, template.Height);

						// The lookup result is stored in template.ID, and 0 means no template with
						// this name exists yet.
						if ((template.ID = databaseTemplate.ReadTemplateID(template.Name)) == 0)
						{
							// create a new template, only if there is no template with such name in the DB

							databaseTemplate.NewTemplate(template);
							// A database output set is created only for a newly added template and
							// only when output_set is given. A Background template gets a
							// Foreground output type; every other type gets Picture.
							if (output_set != null)
							{
								// the oparation has a return type of bool. the function can provide a message window for error messages
								if (!CreateOutputSet(template.ID, template.Width, template.Height, (template.TemplateType == TemplateSingleTypes.Background ? OutputTypes.Foreground : OutputTypes.Picture), output_set.CmDisplay, output_set.InchDisplay))
									MessageBox.Show("Error creating the output set\n\nPlease use MP-LabAdmin to create it.", "Error");
							}
						}
						else
						{
							// update the information in the database for this template
							databaseTemplate.UpdateTemplate(template);
						}
					}
				}
				m_visualEditor.TemplateFromCm();
			}
			else
			{
				m_visualEditor.m_calc = true;
			}
			return ok;
		}

		private void SetCompositeInstanceData()
		{
			// one sub element in a composite has same height, width and textarea, thats why we will take the values of the first in a collection with no checks
			CompositeInstance.PictureHeightReal = m_visualEditor.CmToCurrentUnit(_template_file.CompositePictureHeight);
			CompositeInstance.PictureWidthReal = m_visualEditor.CmToCurrentUnit(_template_file.CompositePictureWidth);
			CompositeInstance.PictureHeight = m_visualEditor.ToPixelH(CompositeInstance.PictureHeightReal);
			CompositeInstance.PictureWidth = m_visualEditor.ToPixelW(CompositeInstance.PictureWidthReal);

			CompositeInstance.TextYOffsetReal = m_visualEditor.CmToCurrentUnit(_template_file.CompositeTextOffset);
			CompositeInstance.TextYOffset = m_visualEditor.ToPixelH(CompositeInstance.TextYOffsetReal);

			CompositeInstance.TextAreaHeightReal = m_visualEditor.CmToCurrentUnit(_template_file.CompositeTextAreaHeight);
			CompositeInstance.TextAreaHeight = m_visualEditor.ToPixelH(CompositeInstance.TextAreaHeightReal);

			CompositeInstance.Font = _template_file.CompositeTextFont;
			CompositeInstance.ForeColor = _template_file.CompositeTextForeColor;
			CompositeInstance.BackColor = _template_file.CompositeTextBackColor;
		}

		private void CloseWithoutHandlingClosingEvent(string error_message)
		{
			// The form is disabled while the error box is shown; an empty message closes without
			// it.
			if (error_message != string.Empty)
			{
				Enabled = false;
				MessageBox.Show(error_message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Disposing the form's EventHandlerList drops the handlers stored in it, so the
			// closing handlers registered there do not run for this Close.
			Events.Dispose();
			// Abort tells the caller the dialog ended on an error.
			DialogResult = DialogResult.Abort;
			Close();
		}


		/// <summary>
		/// Read an existing template
		/// </summary>
		/// <param name="templateName"></param>
		private bool ReadTemplate(string templateName)
		{
			// copy the template folder to the temp folder
			string dest;
			string fullDir = string.Empty;
			if (!Directory.Exists(fullDir = Path.GetDirectoryName(templateName)))
			{
				return false;
			}
			try
			{
				DirectoryInfo templateDir = new DirectoryInfo(fullDir);
				// Only top-level files are copied; subfolders of the template folder are not.
				foreach (FileInfo fi in templateDir.GetFiles())
				{
					dest = Path.Combine(_commonConfigData.TempFolder, fi.Name);
					if (File.Exists(dest))
					{
						// File.Copy with overwrite fails on a read-only destination, so the
						// attributes are cleared first.
						File.SetAttributes(dest, FileAttributes.Normal);
					}
					File.Copy(fi.FullName, dest, true);
				}
			}
			catch (Exception)
			{
				return false;
			}

			// This stays false on every early return and becomes true only after all elements are
			// loaded.
			m_templateIsReady = false;
			_template_file = new TemplateFileSingle();
			m_visualEditor.m_calc = false;
			SetTemplatePath(templateName);

			Clean();

			bool ok = _template_file.ReadTemplate(templateName);
			if (!ok)
			{
				// An empty LastError falls back to a generic text.
				MessageBox.Show((_template_file.LastError == string.Empty ? ApplicationTexts.Global.Text(8043) : _template_file.LastError));
				m_visualEditor.m_calc = true;
				return false;
			}

			// Templates saved with the older element order are reordered before their elements are
			// used.
			if (m_visualEditor.IsOldElementOrderStyleTemplate(_template_file.Elements))
			{
				m_visualEditor.SetElementOrder(_template_file.Elements);
			}
			// read the fields in the fade area  
			SetControlsData();

			// handle the new composite data
			SetCompositeInstanceData();

			string tempDir = Path.GetDirectoryName(templateName);
			if (_template_file.BgElement.Type == BgFileElement.BgType.StandardBackground)
			{
				// A missing background file is accepted only if it is a standard background.
				if (!File.Exists(Path.Combine(tempDir, _template_file.BgElement.BgPicture)) && !IsStandardBackground(_template_file.BgElement.BgPicture))
				{
					CloseWithoutHandlingClosingEvent(string.Format(ApplicationTexts.Global.Text(8044) + "({0})", _template_file.BgElement.BgPicture));
					return false;
				}
			}
			else if (_template_file.BgElement.Type == BgFileElement.BgType.BackAndMask)
			{
				if (!File.Exists(Path.Combine(tempDir, _template_file.BgElement.FrameFilename)))
				{
					CloseWithoutHandlingClosingEvent(string.Format(ApplicationTexts.Global.Text(8044) + "({0})", _template_file.BgElement.FrameFilename));
					return false;
				}
				else if (!_template_file.BgElement.SupportEditor && !File.Exists(Path.Combine(tempDir, _template_file.BgElement.MaskFilename)))
				{
					CloseWithoutHandlingClosingEvent(string.Format(ApplicationTexts.Global.Text(8044) + "({0})", _template_file.BgElement.MaskFilename));
					return false;
				}

				//set the ColourSensitivity combobox according to the FrameMethod

				if (_template_file.FrameMethod == FrameMethod.CONNECTED_BACKGROUND)
				{
					cmbFrameMethod.Text = ApplicationTexts.Global.Text(483);
				}
				else if (_template_file.FrameMethod == FrameMethod.RED)
				{
					cmbFrameMethod.Text = ApplicationTexts.Global.Text(480);
				}
				else if (_template_file.FrameMethod == FrameMethod.GREEN)
				{
					cmbFrameMethod.Text = ApplicationTexts.Global.Text(481);
				}
				else if (_template_file.FrameMethod == FrameMethod.BLUE)
				{
					cmbFrameMethod.Text = ApplicationTexts.Global.Text(482);
				}
				// This reads the first element, so a BackAndMask template is expected to have at
				// least one element here.
				txtMask.Text=((TmplFileElement)_template_file.Elements[0]).Mask;
			}


			// Clear editor window of current template and elements
			m_visualEditor.ClearElements();
			// calculate all elements positions and sizes
			m_visualEditor.m_calc = true;
			// m_calc is set first so the paper change recalculates element positions and sizes.
			m_visualEditor.PaperChanged();
			backPreviewPicture.Refresh();
			m_visualEditor.m_previewPicture.Refresh();

			m_visualEditor.m_templateType = _template_file.TemplateType;

			// Cached sample images from the previous template are dropped. Template elements that
			// share an image then build it only once, below.
			ElementPaint.ClearSharedImage();
			// Draw template elements

			for (int n = 0; n < _template_file.Elements.Count; n++)
			{
				TmplFileElement element = (TmplFileElement)_template_file.Elements[n];

				// convert the data to the current display realstate

				element.Left = m_visualEditor.ToPixelW(element.LeftReal = m_visualEditor.CmToCurrentUnit(element.LeftReal));
				element.Height = m_visualEditor.ToPixelH(element.HeightReal = m_visualEditor.CmToCurrentUnit(element.HeightReal));
				element.Width = m_visualEditor.ToPixelW(element.WidthReal = m_visualEditor.CmToCurrentUnit(element.WidthReal));
				element.Top = m_visualEditor.ToPixelH(element.TopReal = m_visualEditor.CmToCurrentUnit(element.TopReal));

				if (element is TemplateInstance)
				{
					TemplateInstance tp = (TemplateInstance)element;
					Image img = null;
					if (!ElementPaint.HasSharedImage(tp))
					{
						// A template element whose sample cannot be built closes the whole form.
						if ((img = BuildTemplateSampleImage(tp.Name, tp.TemplateType)) != null)
						{
							ElementPaint.AddSharedImage(tp, img);
						}
						else
						{
							CloseWithoutHandlingClosingEvent(string.Format(ApplicationTexts.Global.Text(8044) + "({0})", tp.Name));
							return false;
						}
					}
				}
				else if (element is PicInstance)
				{
					PicInstance pic = (PicInstance)element;
					// The frame border is stored in centimetres like the positions and is
					// converted the same way.
					pic.FrameBorder = m_visualEditor.CmToCurrentUnit(pic.FrameBorder);
				}
				/*Fill New elements */
				m_visualEditor.AddElementToEditor(element);
				// for slower machines : help to get a more smooth feel while building the template, but will have a slight performance loss
				if (n % 5 == 0 && n != 0)
				{
					m_visualEditor.m_previewPicture.Refresh();
				}
			}
			m_templateIsReady = true;
			return true;
		}

		private void SetTemplatePath(string template_path)
		{
			_template_path = template_path;
			// The title becomes, for example, "<title> - [Grad]", or the untitled text when the
			// path is empty.
			Text = ApplicationTexts.Global.Text(8515) + " - [" + (_template_path == string.Empty ? ApplicationTexts.Global.Text(8516) : Path.GetFileNameWithoutExtension(_template_path)) + "]";

		}
		
		#endregion		
		private void fileExitMnu_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void selectAllMnu_Click(object sender, System.EventArgs e)
		{
			m_visualEditor.SelectAllElements(true);
		}

		private string ResolvePath(string path)
		{
			// An empty result means the path is not on a known share, so it is used unchanged.
			string uncPath = ShareCollection.UncToPath(path);
			if (uncPath != string.Empty)
				return uncPath;
			return path;
		}

		protected string ExternalMaskFile
		{
			get { return this.txtExternalMask.Text; }
			set
			{
				txtExternalMask.Text = value;
				// The caret is moved to the end so the file name of a long path stays visible.
				txtExternalMask.Select(txtExternalMask.Text.Length, 0);
			}
		}

		private void SetRadMaskCheck(bool build_mask)
		{
			(build_mask ? radBuildMask : radExternalMask).Checked = true;
		}

		private void radBuildMask_CheckedChanged(object sender, EventArgs e)
		{
			grpFading.Visible = radBuildMask.Checked;
			if (_template_file.BgElement.Type == BgFileElement.BgType.BackAndMask
				&& radBuildMask.Checked)
			{
				UpdateDisplayedTemplate();
			}
		}

		private void radExternalMask_CheckedChanged(object sender, EventArgs e)
		{
			// m_useExternalMask follows this radio button; SaveTemplate reads it to decide whether
			// the mask can be edited.
			grpMaskExtern.Visible = radExternalMask.Checked = m_useExternalMask = radExternalMask.Checked;

			if (_template_file.BgElement.Type == BgFileElement.BgType.BackAndMask
				&& radExternalMask.Checked)
			{
				// With no existing mask file the user is asked for one. Cancelling switches back
				// to the built mask.
				if (!File.Exists(ExternalMaskFile))
				{
					string externalMaskFile = string.Empty;
					if (SelectExternalMaskFile(ref externalMaskFile))
					{
						ExternalMaskFile = externalMaskFile;
						UpdateDisplayedTemplate();
					}
					else
					{
						radBuildMask.Checked = true;
					}
				}
				else
				{
					UpdateDisplayedTemplate();
				}
			}
		}

		/*		This function is used to select external mask on open Template		*/
		private bool SelectExternalMaskFile(ref string externalMaskFile)
		{
			bool res = false;

			OpenFileDialog openDialog = new OpenFileDialog();
			if (!string.IsNullOrEmpty(externalMaskFile))
			{
				openDialog.InitialDirectory = Path.GetDirectoryName(externalMaskFile);
			}
			// if the external file has been deleted, or the path is wrong we jump to the mask folder
			if (string.IsNullOrEmpty(openDialog.InitialDirectory))
			{
				openDialog.InitialDirectory = _commonConfigData.MaskFolder;
			}
			openDialog.Filter = ApplicationTexts.Global.Text(944) + "|*.png";
			openDialog.RestoreDirectory = true;
			openDialog.FileOk += new CancelEventHandler(this.openDialog_FileOk);
			// The dialog starts on the current text box value, not on the ref argument.
			openDialog.FileName = ExternalMaskFile;
			if (res = (openDialog.ShowDialog() == DialogResult.OK))
			{
				externalMaskFile = openDialog.FileName;
			}
			return res;
		}

		private void btnBrowseMaskFile_Click(object sender, EventArgs e)
		{
			string externalMaskFile = ExternalMaskFile;
			if (SelectExternalMaskFile(ref externalMaskFile))
			{
				ExternalMaskFile = externalMaskFile;
				UpdateDisplayedTemplate();
			}
		}

		private void backPreviewPicture_MouseEnter(object sender, EventArgs e)
		{
			// set default mouse pointer style for background picture
			if (this.Cursor == Cursors.Hand || this.Cursor == Cursors.SizeNWSE || this.Cursor == Cursors.SizeNESW)
			{
				this.Cursor = Cursors.Default;
			}

		}

		private void btnTemplate_Click(object sender, EventArgs e)
		{
			// WHOLE_TEMPLATE is the default; the menu items below replace it before adding.
			m_visualEditor.m_templateElType = TemplateVisualEditor.TemplateElementType.WHOLE_TEMPLATE;
			contextMenuTemplate.Show(btnTemplate.Parent, new Point(btnTemplate.Left, btnTemplate.Bottom));
		}

		private void menuItemFrame_Click(object sender, EventArgs e)
		{
			m_visualEditor.m_templateElType = TemplateVisualEditor.TemplateElementType.FRAME_DESIGN;
			m_visualEditor.addTemplateBtn_Click(sender, e);
		}

		private void menuItemSpecial_Click(object sender, EventArgs e)
		{
			m_visualEditor.m_templateElType = TemplateVisualEditor.TemplateElementType.SPECIAL_PURPOSE;
			m_visualEditor.addTemplateBtn_Click(sender, e);
		}

		private void menuItemPackage_Click(object sender, EventArgs e)
		{
			m_visualEditor.m_templateElType = TemplateVisualEditor.TemplateElementType.PHOTO_PACKAGE;
			m_visualEditor.addTemplateBtn_Click(sender, e);
		}


		private void menuItemAlignLeft_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Left);
			UpdateDisplayedTemplate();
		}

		private void menuItemAlignCenter_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Center);
			UpdateDisplayedTemplate();
		}

		private void menuItemAlignRight_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Right);
			UpdateDisplayedTemplate();
		}

		private void menuItemAlignTop_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Top);
			UpdateDisplayedTemplate();
		}

		private void menuItemMiddle_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Middle);
			UpdateDisplayedTemplate();
		}

		private void menuItemAlignBottom_Click(object sender, EventArgs e)
		{
			m_visualEditor.Align(TemplateVisualEditor.AlignDirection.Bottom);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenate_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 0);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenate0_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, 0);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenate10_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, 10);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenate20_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, 20);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenate30_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, 30);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenate40_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, 40);
			UpdateDisplayedTemplate();
		}

		private void menuItemHConcatenateOther_Click(object sender, EventArgs e)
		{
			SpaceDlg dlg = new SpaceDlg(m_visualEditor, true);
			dlg.Icon = this.Icon;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateH, dlg.Space);
				UpdateDisplayedTemplate();
			}
			dlg.Dispose();
		}

		private void menuItemVConcatenate0_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 0);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenate10_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 10);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenate20_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 20);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenate30_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 30);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenate40_Click(object sender, EventArgs e)
		{
			m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, 40);
			UpdateDisplayedTemplate();
		}

		private void menuItemVConcatenateOther_Click(object sender, EventArgs e)
		{
			SpaceDlg dlg = new SpaceDlg(m_visualEditor, false);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				m_visualEditor.Concatenate(TemplateVisualEditor.ConcatenateDirection.ConcatenateV, dlg.Space);
				UpdateDisplayedTemplate();
			}
			dlg.Dispose();
		}

		private void menuItemVCenter_Click(object sender, EventArgs e)
		{
			m_visualEditor.VCenterPage();
			UpdateDisplayedTemplate();
		}

		private void menuItemHCenter_Click(object sender, EventArgs e)
		{
			m_visualEditor.HCenterPage();
			UpdateDisplayedTemplate();
		}

	}
}
