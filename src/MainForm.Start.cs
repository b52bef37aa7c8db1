/*
 * Handles how the template editor form starts and shuts down, and upgrades old templates on disk.
 * OnLoad wires the visual editor and loads configuration, either from the database through
 * ReadConfig or from defaults through SetDefConfig, and closes the form if that fails. If loading
 * succeeds, it prepares controls and menus, restores grid sizes from the profile, runs
 * HandleStartParameters and then UpgradeTemplates. HandleStartParameters chooses between creating
 * and opening a template from the fields set through the public properties, and may load order and
 * class data for composites first. UpgradeTemplates moves loose .pck files into per-template
 * folders, then renders missing sample images through GetTemplatesList, CreateSampleImages and
 * CreateSampleImage.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Globalization;

using TelbeLia.Objects;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Utilities;
using TelbeLia.Utilities.Win32Api;
using TelbeLia.HaspUtil;

namespace TelbeLia.TemplateMaker
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// HandleStartParameters reads the backing fields of these properties during OnLoad, so
        /// values set here change the start behaviour only if they are set before the form loads.
        /// </summary>
        public Objects.TemplateSingleTypes TemplateType{ get{ return _template_type; }set { _template_type = value; } }
        public string TemplateName{ get{ return _template_name; } set { _template_name = value; } }
        public string OrderNumber{ get{ return _order_number; } set { _order_number = value; } }
        public string ClassName{ get{ return _class_name; } set { _class_name = value; } }
        public TelbeLia.Objects.Composite_Content CompositeContent { get { return _composite_content; } set { _composite_content = value; } }
        /// <summary>
        /// When the template type is SAMPLE, CreateSampleImages and CreateSampleImage use this path
        /// as the background image.
        /// </summary>
        public string SampleImage { get { return m_sampleName; } set { m_sampleName = value; } }
        /// <summary>
        /// When true, HandleStartParameters keeps the file-new and file-open menus visible and
        /// starts a blank package or frame. For the SAMPLE type it is forced to false.
        /// </summary>
        public bool AllowChangeTemplateType { get { return _allow_change_template_type; } set { _allow_change_template_type = value; } }
        public bool AllowCompoundBackground { get { return m_allowCompoundBackground; } set {m_allowCompoundBackground = value; } }

        /// <summary>
        /// Gives the visual editor references to this form's buttons, lists, preview boxes and
        /// numeric controls, and to the template file's element list, so the editor can act on them
        /// itself. Init is called only after every reference is assigned.
        /// </summary>
        void InitializeVisualEditor()
        {
            m_visualEditor.m_form = this;
            m_visualEditor.m_selButton = this.selBtn;
            m_visualEditor.m_delButton = this.delBtn;
            m_visualEditor.m_txtButton = this.addTxtBtn;
            m_visualEditor.m_rtfTextButton = this.btnText;
            m_visualEditor.m_picButton = this.addBtn;
            // The editor calls back into this form's AddTemplateElement whenever it needs to add
            // an element.
            m_visualEditor.AddTemplateElement = new TemplateVisualEditor.AddTemplateElementCallback(AddTemplateElement);
            m_visualEditor.m_listElements = this.listPictures;
            m_visualEditor.m_previewPicture = this.PreviewPicture;
            m_visualEditor.m_backPreviewPicture = this.backPreviewPicture;
            m_visualEditor.m_elements = _template_file.Elements;
            m_visualEditor.m_outputSetsCtl = this.outputSetsCtl;

            m_visualEditor.m_paperWCtl = this.paperWCtl;
            m_visualEditor.m_paperHCtl = this.paperHCtl;

            m_visualEditor.m_gridHCtl = this.gridHCtl;
            m_visualEditor.m_gridWCtl = this.gridWCtl;

            m_visualEditor.m_snapGridCtl = this.snapGridCtl;

            m_visualEditor.m_fillBottomBtn = this.fillBottomBtn;
            m_visualEditor.m_fillTopBtn = this.fillTopBtn;
            m_visualEditor.m_fillLeftBtn = this.fillLeftBtn;
            m_visualEditor.m_fillRightBtn = this.fillRightBtn;

            m_visualEditor.m_useTemplateMakerMenu = true;
            m_visualEditor.Init();
        }

		/// <summary>
		/// Skips all setup in design mode. Otherwise it loads configuration, closes the form if
		/// that fails, and on success prepares the UI and applies the start parameters in a fixed
		/// order.
		/// </summary>
		protected override void OnLoad(System.EventArgs e) 
        {
            if (!this.DesignMode)
            {
                // Subscribed before any template is created or opened, so changes made while start
                // parameters are handled already raise the handler.
                m_visualEditor.TemplateChanged += new TemplateChangedDelegate(m_visualEditor_TemplateChanged);

                // Paired with DllTextCtrlDestroy in OnClosed.
                TemplateBuilder.DllTextCtrlInitialize();

                // In database mode the form closes unless this file exists under the application's
                // startup folder.
                _sample_path = Path.Combine(Application.StartupPath, m_builder.SampleName);

                _listPicturesDefHeight = listPictures.Height;

                // Each check below assigns need_close_form inside its condition. The first failure
                // sets the flag and its message, and the else-if chain skips the checks after it.
                bool need_close_form = false;
                string close_message = String.Empty;

                //---- read common configuration from database
                if (ReadConfiguration)
                {
                    if (need_close_form = !ReadConfig()) close_message = ApplicationTexts.Global.Text(904);// Cannot read configuration from database
                    else if (need_close_form = !File.Exists(_sample_path)) close_message = ApplicationTexts.Global.Text(8003) + " (" + _sample_path + ").";
                    else close_message = String.Empty;
                }
                else// Set default properties
                {
                    // Default mode runs without a database and only checks that the default
                    // folders exist.
                    if (need_close_form = !SetDefConfig()) close_message = ApplicationTexts.Global.Text(904);// Cannot read configuration from database
                }


                if (need_close_form)
                {
                    // Returning here skips base.OnLoad, so the Load event is not raised when the
                    // form closes this way.
                    CloseWithoutHandlingClosingEvent(close_message);
                    return;
                }
                else
                {
                    // Adds the unit the editor works in, centimetres or inches, to the paper size
                    // label.
                    lblPaperSize.Text = String.Format(ApplicationTexts.Global.Text(8514) + " ({0})", (m_visualEditor.m_unit == UnitTypes.CENTIMETER) ? TelbeLia.Objects.MeasureUnit.UNIT_CM_STR : TelbeLia.Objects.MeasureUnit.UNIT_INCH_STR);

                    backPreviewPicture.Refresh();

                    // The preview's horizontal DPI becomes the editor's DPI. The Graphics object
                    // is disposed right away because it is needed only for this reading.
                    Graphics pic_graphics = PreviewPicture.CreateGraphics();
                    m_visualEditor.m_dpi = (int)pic_graphics.DpiX;
                    pic_graphics.Dispose();

                    // m_calc is set to true before PaperChanged so the editor recalculates the
                    // layout for the configured paper.
                    m_visualEditor.m_calc = true;
                    m_visualEditor.PaperChanged();  

                    backPreviewPicture.Refresh();  


                    // Places the background group where the frame group is, and moves the
                    // external-mask group from the form into the frame group at the fading group's
                    // position.
                    this.grpBackground.Top = this.grpFrame.Top; this.grpBackground.Left = this.grpFrame.Left;
                    this.Controls.Remove(this.grpMaskExtern);
                    this.grpFrame.Controls.Add(this.grpMaskExtern);
                    this.grpMaskExtern.Top = this.grpFading.Top; this.grpMaskExtern.Left = this.grpFading.Left;


                    // Frame Method
                    cmbFrameMethod.Items.AddRange(new object[] {
                                                                        ApplicationTexts.Global.Text(480),  //L("Place If Small")
                                                                        ApplicationTexts.Global.Text(481),  //Crop 
                                                                        ApplicationTexts.Global.Text(482),  //Fill 
                                                                        ApplicationTexts.Global.Text(483),  //Barrier
                                   });
                    // Selects the default by its text, so it must equal the fourth item added
                    // above.
                    cmbFrameMethod.SelectedItem = ApplicationTexts.Global.Text(483);

                    ((MenuItem)fileOpenPackageMnu).Enabled = ((MenuItem)newPackageMnu).Enabled = m_hasp.HasModule(ProgramModule.PACKAGE);

                    ((MenuItem)newSpecialMnu).Enabled = ((MenuItem)fileOpenSpecialMnu).Enabled = m_hasp.HasModule(ProgramModule.SPECIAL);

                    ((MenuItem)newCompositeItem).Enabled = ((MenuItem)mnuOpenBaseComposite).Enabled = m_hasp.HasModule(ProgramModule.COMPOSITE);

                    // Set default composite data
                    m_builder.InitPhotoLabSampleText(_photoLabData);
                    // Texts 330 and 331 fill the photographer sample fields used when previews are
                    // rendered.
                    m_builder.InitPhotographerSampleText(ApplicationTexts.Global.Text(330), ApplicationTexts.Global.Text(331));

                    // Read visual editor grid values
                    StringBuilder out_str = new StringBuilder(260);
                    // The default passed to GetPrivateProfileString is the control's current value
                    // converted to centimetres, so the profile stores centimetres and a missing
                    // key gives back the current value. The result is converted back to the
                    // current unit. If the text doesn't parse or the control rejects the value,
                    // the empty catch leaves the control as it was.
                    Win32Api.GetPrivateProfileString(GRID_SECTION, H_GRID, m_visualEditor.CurrentUnitToCm((double)gridHCtl.Value).ToString(FormatProvider), out_str, out_str.Capacity, Profile);
                    try
                    {
                        gridHCtl.Value = (decimal)m_visualEditor.CmToCurrentUnit(System.Convert.ToDouble(out_str.ToString(), FormatProvider));
                        this.ResetText();
				    }
                    catch { }

                    // The same buffer is reused: GetPrivateProfileString overwrites it with the
                    // V_GRID value, which goes into gridWCtl.
                    Win32Api.GetPrivateProfileString(GRID_SECTION, V_GRID, m_visualEditor.CurrentUnitToCm((double)gridWCtl.Value).ToString(FormatProvider), out_str, out_str.Capacity, Profile);
                    try
                    {
                        gridWCtl.Value = (decimal)m_visualEditor.CmToCurrentUnit(System.Convert.ToDouble(out_str.ToString(), FormatProvider));
                        this.ResetText();
                    }
                    catch { }

                    try
                    {
                        // Caps the paper height at 300 cm in the current unit. A rejected maximum
                        // is ignored.
                        paperHCtl.Maximum = (decimal)m_visualEditor.CmToCurrentUnit(300);
                    }
                    catch { }

                    try
                    {
                        paperWCtl.Maximum = (decimal)m_visualEditor.CmToCurrentUnit(300);
                    }
                    catch { }

                    m_visualEditor.m_calc = false;  // This change was made to avoid some incorrect template changes in case when the application is started using package, special, composite, password and -<settings> flags 
                    // m_calc is set back to true afterwards so edits made by the user recalculate
                    // the layout again.
                    HandleStartParameters();
                    m_visualEditor.m_calc = true;

                    // Runs last, after the start template is in place, and may ask the user about
                    // moving files and creating sample images.
                    UpgradeTemplates();
                }
            }

			base.OnLoad(e);
        }

        /// <summary>
        /// Closes the database once, drops the reference and forces a collection, then destroys the
        /// text control that OnLoad initialized. Errors are swallowed, and the finally block makes
        /// sure base.OnClosed still raises Closed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                if (_database != null)
                {
                    _database.Close();
                    _database = null;
                    GC.Collect();
                }

                TemplateBuilder.DllTextCtrlDestroy();
            }
            catch { }
            finally
            {
                base.OnClosed(e);
            }
        }

        /// <summary>
        /// Lets the visual editor handle a dialog key first. The form's default handling runs only
        /// if the editor reports the key as not handled.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool event_handled = false;
            if (!(event_handled = m_visualEditor.ProcessDialogKey(keyData)))
            {
                event_handled = base.ProcessDialogKey(keyData);
            }

            return event_handled;
        }

        /// <summary>
        /// For non-SAMPLE types, menu visibility follows _allow_change_template_type. SAMPLE locks
        /// the menus and paper controls and sets that flag to false, so it always takes the
        /// no-change branch. In that branch the hardware key is checked for the type, order data
        /// may be read, and a template is created when _template_name is empty or opened otherwise.
        /// </summary>
        private void HandleStartParameters()
        {
            if (_template_type != TelbeLia.Objects.TemplateSingleTypes.SAMPLE)
            {
                this.fileNewCtl.Visible = this.fileOpenMnu.Visible =
                    this.menuItemEditorOptions.Visible = this.mnuItEdSep2.Visible = this.mnuHelp.Visible = _allow_change_template_type;
            }
            else
            {
                // Sample mode hides every file, options and help menu item listed here.
                this.fileNewCtl.Visible =this.fileOpenMnu.Visible = this.templatePropMnu.Visible =
                    this.fileSaveAsMnu.Visible = this.menuItemSep3.Visible = this.fileCreateSamplesMnu.Visible =
                    this.menuItemEditorOptions.Visible = this.mnuItEdSep2.Visible = this.mnuHelp.Visible
                    = false;

                // Cleared here so the decision below always takes the branch that works on the
                // given type and name.
                _allow_change_template_type = false;

                // Sample mode fixes auto-trim to per-border and disables editing of paper size and
                // output sets.
                autoTrimCtl.SelectedIndex = (int)AutoTrimTypes.perBoarder;
                this.autoTrimCtl.Enabled = this.paperHCtl.Enabled = this.paperWCtl.Enabled = this.lblPaperSize.Enabled = this.outputSetsCtl.Enabled = false;
            }

            if (_allow_change_template_type)
            {
                // When the type may change, the start template is always a new one: a package if
                // the PACKAGE module is present, otherwise a frame. The given name is ignored.
                if(m_hasp.HasModule(ProgramModule.PACKAGE)) newPackageMnu_Click(null, null);
                else newFrameMnu_Click(null, null);
            }
            else
            {
                bool need_close = false;

                // Composite, package and special templates need their own hardware key module.
                // Frame and sample need none.
                if(_template_type == TemplateSingleTypes.COMPOSITE){
                    need_close = !m_hasp.HasModule(ProgramModule.COMPOSITE);
                }
                else if (_template_type == TemplateSingleTypes.PACKAGE){
                    need_close = !m_hasp.HasModule(ProgramModule.PACKAGE);
                }
                else if (_template_type == TemplateSingleTypes.SPECIAL){
                    need_close = !m_hasp.HasModule(ProgramModule.SPECIAL);
                }
                else{
                    need_close = false;
                }

                if (need_close){
                    CloseWithoutHandlingClosingEvent(ApplicationTexts.Global.Text(939));
                }
                else
                {
                    // With an order number, order and class data are read before the template is
                    // created or opened. Save As is then disabled.
                    if (_order_number != String.Empty)
                    {
                        ReadOrderAndClass(_order_number, _class_name);
                        this.fileSaveAsMnu.Enabled = false;
                    }

                    if (_template_name == String.Empty)
                    {
                        _exit_on_cancel = true;

                        // The type is applied before the matching new-template handler runs. For a
                        // type with no branch below, such as SAMPLE, only TemplateTypeChanged is
                        // called.
                        TemplateTypeChanged(_template_type);
                        if (_template_type == TemplateSingleTypes.PACKAGE)
                            newPackageMnu_Click(null, null);
                        else if (_template_type == TemplateSingleTypes.FRAME)
                            newFrameMnu_Click(null, null);
                        else if (_template_type == TemplateSingleTypes.SPECIAL)
                        {
                            // The editor's elements are cleared before a new special template is
                            // started.
                            m_visualEditor.ClearElements();
                            newSpecialMnu_Click(null, null);
                        }
                        else if (_template_type == TemplateSingleTypes.COMPOSITE)
                        {
                            // The composite content passed in through CompositeContent is placed
                            // in the template file before CreateNewComposite runs. If creation
                            // fails, the form closes with an empty message.
                            _template_file.CompositeContent = _composite_content;

                            if (!CreateNewComposite())
                                CloseWithoutHandlingClosingEvent(string.Empty);
                        }

                    }
                    else
                    {
                        // After opening an existing composite, its item count is matched to the
                        // persons that were read. If they cannot be matched, the form closes with
                        // an empty message.
                        OpenTemplate(_template_type, _template_name);

                        if (_template_type == TemplateSingleTypes.COMPOSITE)
                        {
                            if (UpdateCompositeItemNumber())
                                BuildPersonList(_persons);
                            else 
                                CloseWithoutHandlingClosingEvent(string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing without a database, or when the order number gives an order ID of 0;
        /// _segmentOrderData is then left unchanged. An empty class name loads every class of the
        /// order with its persons and teachers. Any other name loads only that class, stores it in
        /// _segmentOrderClassData and adds it to the order's Classes.
        /// </summary>
        private void ReadOrderAndClass(string orderNumber, string className)
        {
            if (_database != null)
            {
                TelbeLia.Database.DBOrder order = new TelbeLia.Database.DBOrder(_database.Handle);
                long orderID = order.ReadOrderID(orderNumber);

                if (orderID == 0) return;

                _segmentOrderData = new SegmentOrderData();

                TelbeLia.Database.DBOrder reader_order = new TelbeLia.Database.DBOrder(_database.Handle);
                TelbeLia.Database.DBSegmentOrder reader_order_segm = new TelbeLia.Database.DBSegmentOrder(_database.Handle);
                TelbeLia.Database.DBSegmentClass reader_class = new TelbeLia.Database.DBSegmentClass(_database.Handle);
                TelbeLia.Database.DBSegmentPerson reader_person = new TelbeLia.Database.DBSegmentPerson(_database.Handle);

                _segmentOrderData.ID = orderID;

                // The segment order is read first. Its ID is then copied to OrderDataObject so
                // DBOrder fills that same object.
                reader_order_segm.ReadSegmentOrder(_segmentOrderData);

                _segmentOrderData.OrderDataObject.ID = _segmentOrderData.ID;    //We don't want to read two times OrderDataObject from database
                reader_order.ReadOrder(_segmentOrderData.OrderDataObject);

                // Principals belong to the order and are read once, outside any class.
                reader_person.ReadPersons(_segmentOrderData.ID, _segmentOrderData.Principals, SegmentPersonData.PersonTypes.PRINCIPAL);

                if (className == "")
                {
                    reader_class.ReadClasses(orderID, _segmentOrderData.Classes);

                    for (int i = 0; i < _segmentOrderData.Classes.Count; i++)
                    {
                        SegmentClassData c = (SegmentClassData)_segmentOrderData.Classes[i];
                        reader_person.ReadPersons(c.ID, c.Persons);
                        reader_person.ReadPersons(c.ID, c.Teachers, SegmentPersonData.PersonTypes.TEACHER);
                    }
                    // Returns early so _segmentOrderClassData is only set for a named class.
                    return;
                }

                _segmentOrderClassData = new SegmentClassData();

                _segmentOrderClassData.ID = reader_class.ReadClassId(orderID, className);
                reader_class.ReadClass(_segmentOrderClassData);

                reader_person.ReadPersons(_segmentOrderClassData.ID, _segmentOrderClassData.Persons);
                reader_person.ReadPersons(_segmentOrderClassData.ID, _segmentOrderClassData.Teachers, SegmentPersonData.PersonTypes.TEACHER);

                _segmentOrderData.Classes.Add(_segmentOrderClassData);
            }
        }

        /// <summary>
        /// Returns true when there is no order or class data, or when the counts can be matched.
        /// With more composite items than persons, the surplus is deleted. For example, 12 items
        /// and 10 persons give j = 2, so the elements at the first two listed indexes are removed,
        /// with item deletion allowed only for that time. With fewer items than persons, it shows
        /// an error and returns false.
        /// </summary>
        private bool UpdateCompositeItemNumber()
        {
            bool composite_created = true;

            if (_segmentOrderData != null || _segmentOrderClassData != null)
            {
                //Read current composite element items indexes
                ArrayList compositeItemsIdxs = GetCompositeItemsIndexes(false);

                long compositeItemsCount = GetCompositePersonsCount(_segmentOrderData, _segmentOrderClassData);

                if (compositeItemsIdxs.Count > compositeItemsCount)
                {
                    bool allow_delete = m_visualEditor.AllowDeleteCompositeItem;

                    m_visualEditor.AllowDeleteCompositeItem = true;
                    for (long i = 0, j = compositeItemsIdxs.Count - compositeItemsCount; i < j; i++)
                    {
                        m_visualEditor.DeleteElement((int)compositeItemsIdxs[(int)i]);
                    }
                    m_visualEditor.AllowDeleteCompositeItem = allow_delete;
                }
                else if (compositeItemsIdxs.Count < compositeItemsCount)
                {
                    String mess = String.Format(ApplicationTexts.Global.Text(8004) + " ({0}) " + ApplicationTexts.Global.Text(8005) + " ({1}):" + ApplicationTexts.Global.Text(8006), compositeItemsCount, compositeItemsIdxs.Count);
                    MessageBox.Show(mess, ApplicationTexts.Global.Text(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    composite_created = false;
                }
            }
            return composite_created;
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file, so it is deleted at once and only its name
        /// is kept. That name is placed under base_folder, with or without its extension. The loop
        /// repeats until no file, or no directory when is_file is false, of that name exists there.
        /// </summary>
        private String GetUniqueName(String base_folder, bool is_file, bool without_extension)
        {
            String path_name = String.Empty;
            do
            {
                path_name = Path.GetTempFileName();

                File.Delete(path_name);

                path_name = Path.Combine(base_folder, without_extension ? Path.GetFileNameWithoutExtension(path_name) : Path.GetFileName(path_name));
            } while (is_file ? File.Exists(path_name) : Directory.Exists(path_name));

            return path_name;
        }

        /// <summary>
        /// The template lives in a folder named after it under the base folder for its type. For
        /// example, Wedding.pck resolves to &lt;base&gt;\Wedding\Wedding.pck.
        /// </summary>
        protected String GetTemplatePath(String template_name, Objects.TemplateSingleTypes template_type, bool is_base_template)
        {
            String template_name_without_ext = Path.GetFileNameWithoutExtension(template_name);
            return Path.Combine(GetBaseFolder(template_type), Path.Combine(template_name_without_ext, template_name_without_ext + ".pck"));
        }

        /// <summary>
        /// Does nothing for SAMPLE or when no base folder is set. Loose .pck files in the base
        /// folder root are moved into folders of their own, and then missing sample images are
        /// offered. With no loose files it goes straight to the sample step. Answering No to the
        /// move prompt skips the sample step too.
        /// </summary>
        public void UpgradeTemplates()
        {
            if (_template_type == TemplateSingleTypes.SAMPLE || string.IsNullOrEmpty(m_baseFolder)) return;

            String[] files = Directory.GetFiles(m_baseFolder, "*.pck");
            if (files.Length == 0)
            {
                UpgradeTemplateSamples();
                return;
            }

            if (files.Length > 0 && MessageBox.Show(ApplicationTexts.Global.Text(8036), ApplicationTexts.Global.Text(10), MessageBoxButtons.YesNo) == DialogResult.No) return;

            bool errors_exist = false;
            for (int j = 0; j < files.Length; j++)
            {
                // For example, <base>\Frame1.pck is moved to <base>\Frame1\Frame1.pck, the layout
                // GetTemplatesList expects.
                String dir_name = Path.Combine(m_baseFolder, Path.GetFileNameWithoutExtension(files[j]));
                String oldFileName = files[j];
                String newFileName = Path.Combine(dir_name, Path.GetFileName(files[j]));

                try
                {
                    Directory.CreateDirectory(dir_name);
                    File.Move(oldFileName, newFileName);
                }
                catch (Exception exc)
                {
                    // A failed move is reported, and the loop goes on with the remaining files.
                    MessageBox.Show(ApplicationTexts.Global.Text(8037) + files[j] + ": " + exc.Message, ApplicationTexts.Global.Text(3));
                    errors_exist = true;
                }
            }

            if (!errors_exist) MessageBox.Show(ApplicationTexts.Global.Text(8038), ApplicationTexts.Global.Text(7));
            else MessageBox.Show(ApplicationTexts.Global.Text(8039), ApplicationTexts.Global.Text(6));

            UpgradeTemplateSamples();
        }

        /// <summary>
        /// Asks for confirmation only when at least one template folder has no sample image, then
        /// renders images for those templates.
        /// </summary>
        public void UpgradeTemplateSamples()
        {
            ArrayList templates = new ArrayList();
            GetTemplatesList(templates, true);
            if (templates.Count == 0) return;

            if (MessageBox.Show(ApplicationTexts.Global.Text(8040), ApplicationTexts.Global.Text(10), MessageBoxButtons.YesNo) == DialogResult.No) return;

            CreateSampleImages(templates);

            MessageBox.Show(ApplicationTexts.Global.Text(8020), ApplicationTexts.Global.Text(7));
        }

        /// <summary>
        /// Clears the caller's list first, so it holds only this scan. It then adds
        /// &lt;folder&gt;\&lt;folder&gt;.pck for each subfolder of the base folder except the
        /// border frame's folder. When onlyMissingSamples is true, only folders without a sample
        /// image are added. A folder whose check throws is skipped.
        /// </summary>
        public void GetTemplatesList(System.Collections.ArrayList templates, bool onlyMissingSamples)
        {
            templates.Clear();
            if (string.IsNullOrEmpty(m_baseFolder)) return;

            String[] templateFolders = Directory.GetDirectories(m_baseFolder);
            if (templateFolders.Length == 0) return;

            this.Cursor = Cursors.WaitCursor;
            for (int j = 0; j < templateFolders.Length; j++)
            {
                // The border frame's folder is never listed, whatever its case.
                if (String.Compare(Path.GetFileName(templateFolders[j]), FrameData.BORDER_FRAME_NAME, true, CultureInfo.InvariantCulture) == 0)
                    continue;

                try
                {
                    String imgPath = Path.Combine(templateFolders[j], SAMPLE_IMAGE_NAME);
                    if ((onlyMissingSamples && !File.Exists(imgPath)) || !onlyMissingSamples)
                    {
                        templates.Add(Path.Combine(templateFolders[j], Path.GetFileName(templateFolders[j]) + ".pck"));
                    }
                }
                catch { }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses m_sampleName as the background in sample mode, or the builder's sample under the
        /// startup folder otherwise. While that file is missing, the user is asked for a JPEG,
        /// which is copied into place with normal attributes. The loop ends on cancel, on a copy
        /// error, or once the file exists. The original dialog filter is restored, and images are
        /// rendered only if the background now exists.
        /// </summary>
        public void CreateSampleImages(System.Collections.ArrayList templates)
        {
            String samplePath = String.Empty;

            if (_template_file.TemplateType == TemplateSingleTypes.SAMPLE)
                samplePath = m_sampleName;
            else
                samplePath = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);

            String orgFilter = OpenBgDlg.Filter;
            OpenBgDlg.Filter = ApplicationTexts.Global.Text(931) + "|*.jpg; *.jpeg|" + ApplicationTexts.Global.Text(933) + "| *.*";	//L("Jpeg files"), L("All files")
            while (!File.Exists(samplePath))
            {
                if (OpenBgDlg.ShowDialog() != DialogResult.OK) break;

                try
                {
                    File.Copy(OpenBgDlg.FileName, samplePath, true);
                    File.SetAttributes(samplePath, FileAttributes.Normal);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            OpenBgDlg.Filter = orgFilter;

            if (File.Exists(samplePath))
            {
                this.Cursor = Cursors.WaitCursor;
                for (int i = 0; i < templates.Count; i++)
                {
                    CreateSampleImage((String)templates[i]);
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses the background for one template, then renders the sample image into the
        /// template's folder. A frame or special template whose sample background is empty, is the
        /// builder sample, or is missing from its folder is rewritten to point to the builder
        /// sample, which is copied next to it. Package and composite templates use the builder
        /// sample directly. It returns false if the template cannot be read or the rewrite fails.
        /// </summary>
        private bool CreateSampleImage(String templatePath)
        {
            String samplePath = Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
            String tDir = Path.GetDirectoryName(templatePath);
            String bgImage = String.Empty;

            if (_template_file.TemplateType == TemplateSingleTypes.SAMPLE)
            {
                bgImage = m_sampleName;
            }
            else if (_template_file.TemplateType == TemplateSingleTypes.FRAME || _template_file.TemplateType == TemplateSingleTypes.SPECIAL)
            {
                TemplateFileSingle file = new TemplateFileSingle();
                if (file.ReadTemplate(templatePath))
                {
                    bool needAdjust = true;
                    if (file.BgElement.SampleFilename == String.Empty || String.Compare(Path.GetFileName(file.BgElement.SampleFilename), Path.GetFileName(samplePath), true, CultureInfo.InvariantCulture) == 0)
                    {
                        needAdjust = true;
                    }
                    else
                    {
                        // The assignment inside the call leaves bgImage pointing at the template's
                        // own sample file, which is used when that file exists.
                        needAdjust = !File.Exists(bgImage = Path.Combine(tDir, Path.GetFileName(file.BgElement.SampleFilename)));
                    }

                    if (needAdjust)
                    {
                        try
                        {
                            // SampleFilename is set to the bare file name and the template is
                            // saved before the file is copied, so the saved template refers to a
                            // file in its own folder.
                            bgImage = Path.Combine(tDir, file.BgElement.SampleFilename = Path.GetFileName(samplePath));
                            file.SaveTemplate();

                            File.Copy(samplePath, bgImage, true);
                            File.SetAttributes(bgImage, FileAttributes.Normal);
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else
                bgImage = samplePath;

            // Sample order, photographer and segment-order data.
            m_builder.InitOrderSampleText(_order_number == String.Empty ? "10023" : _order_number, ApplicationTexts.Global.Text(323), ApplicationTexts.Global.Text(325));
            // The sample order falls back to the number 10023 when no order number was given.
            m_builder.InitSegmentOrderSampleText(CreateSegmentOrderTmpFile());

            // Sample mode renders at the editor's DPI, at the primary screen's width for a
            // landscape preview or its height otherwise. Other types render at 72 DPI and size
            // 250. The mask flag is the inverse of m_useExternalMask.
            return m_builder.CreateTemplate(	_template_file.TemplateType,
                                                    bgImage,
                                                    templatePath,
                                                    Path.Combine(tDir, SAMPLE_IMAGE_NAME),
                                                    _template_file.TemplateType == TemplateSingleTypes.SAMPLE ? (int)(m_visualEditor.m_dpi + 0.5) : 72,
                                                    _template_file.TemplateType == TemplateSingleTypes.SAMPLE ? m_visualEditor.m_previewPicture.Width > m_visualEditor.m_previewPicture.Height ? Screen.PrimaryScreen.Bounds.Width : Screen.PrimaryScreen.Bounds.Height : 250,
                                                    !m_useExternalMask,
                                                    _commonConfigData.FrameFolder,
                                                    _commonConfigData.PackageFolder,
                                                    _commonConfigData.SpecialFolder,
                                                    _commonConfigData.CompositeFolder,
                                                    _commonConfigData.EffectFolder,
                                                    _commonConfigData.MaskFolder,
                                                    _commonConfigData.ClipartFolder,
                                                    _commonConfigData.BackgroundFolder,
                                                    AlbumImageFolder,
                                                    GetPersonList());
        }

        /// <summary>
        /// Reuses an open database or opens a new one and shares it with the editor. Success
        /// requires the common configuration, the photo lab data, and all eight folders checked
        /// below. The editor's unit comes from the configuration, and the package folder becomes
        /// the base folder for upgrades. Any false result makes OnLoad close the form with message
        /// 904.
        /// </summary>
        private bool ReadConfig()
        {
            bool config = false;

            if (config = (_database != null)) { }
            else
            {
                m_visualEditor.m_database = _database = new DBDatabase();

                config = _database.Open();
            }

            if (config)
            {
                TelbeLia.Database.DBCommonConfig reader_config = new TelbeLia.Database.DBCommonConfig(_database.Handle);
                if (reader_config.ReadConfig(_commonConfigData = new CommonConfigData()))
                {
                    TelbeLia.Database.DBContact reader_photo_lab = new DBContact(_database.Handle);
                    config = reader_photo_lab.ReadPhotoLab(_photoLabData = new PhotoLabData());
                }
                else config = false;

                if (config)
                {
                    _commonConfigData.RelativeToAbsoluteFolders(Application.StartupPath);

                    m_visualEditor.m_unit = _commonConfigData.Unit;
                    m_baseFolder = _commonConfigData.PackageFolder;

                    config = Directory.Exists(_commonConfigData.AlbumFolder) &&
                                Directory.Exists(_commonConfigData.TemplateSetFolder) &&
                                Directory.Exists(_commonConfigData.FrameFolder) &&
                                Directory.Exists(_commonConfigData.PackageFolder) &&
                                Directory.Exists(_commonConfigData.SpecialFolder) &&
                                Directory.Exists(_commonConfigData.CompositeFolder) &&
                                Directory.Exists(_commonConfigData.EffectFolder) &&
                                Directory.Exists(_commonConfigData.TempFolder);
                }
            }

            return config;
        }

        private bool SetDefConfig()
        {
            m_visualEditor.m_database = _database = null;

            _photoLabData = new PhotoLabData();

            _photoLabData.Company = ApplicationTexts.Global.Text(326);
            _photoLabData.Email = String.Format("ftp:////{0}.{0}com", _photoLabData.Company.Replace(" ", "_"));
            _photoLabData.Phone = "(987) 65 43 21 0";
            _photoLabData.FTPServer = String.Format("ftp:////{0}.com", _photoLabData.Company.Replace(" ", "_"));

            _commonConfigData = CommonConfigData.GetDefCommonConfig();
            _commonConfigData.RelativeToAbsoluteFolders(Application.StartupPath);

            m_visualEditor.m_unit = _commonConfigData.Unit = this.Unit;
            m_baseFolder = _commonConfigData.AlbumFolder;

            return (Directory.Exists(_commonConfigData.AlbumFolder) &&
                        Directory.Exists(_commonConfigData.TemplateSetFolder) &&
                        Directory.Exists(_commonConfigData.FrameFolder) &&
                        Directory.Exists(_commonConfigData.EffectFolder) &&
                        Directory.Exists(_commonConfigData.TempFolder));
        }

        /// <summary>
        /// Preview height in pixels divided by paper height in inches. For example, a 600-pixel
        /// preview on 15.24 cm (6 in) of paper gives 100.
        /// </summary>
        private int GetRealDpi()
        {
            double H = MeasureUnit.CmToInch(CurrentUnitToCm((double)paperHCtl.Value));//in inches
            return (int)(PreviewPicture.Height / H);
        }

        /// <summary>
        /// Returns the first large-image element, or null if there is none. The loop condition
        /// stops the search at the first match.
        /// </summary>
        private LargeInstance FindOneLargeElement()
        {
            LargeInstance li = null;
            for (int i = 0; i < m_visualEditor.m_elements.Count && li == null; i++)
            {
                if (((TmplFileElement)m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.LargeImage)
                {
                    li = (LargeInstance)m_visualEditor.m_elements[i];
                }
            }

            return li;
        }

        /// <summary>
        /// Returns the first composite-image element, or null. It stops at the first match, like
        /// FindOneLargeElement.
        /// </summary>
        private CompositeInstance FindCompositeElement()
        {
            CompositeInstance ci = null;

            for (int i = 0; i < m_visualEditor.m_elements.Count && ci == null; i++)
            {
                if (((TmplFileElement)m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.CompositeImage)
                {
                    ci = (CompositeInstance)m_visualEditor.m_elements[i];
                }
            }

            return ci;
        }

        /// <summary>
        /// Indexes match positions in _persons. An index at or past its count, or a person who is
        /// neither principal nor teacher, gets the default brush.
        /// </summary>
        private Brush GetCompositeItemBgBrush(int index)
        {
            Brush res = _comp_item_def_brush;

            if (index < _persons.Count)
            {
                SegmentPersonData item = (SegmentPersonData)_persons[index];

                if (item.PersonType == SegmentPersonData.PersonTypes.PRINCIPAL)
                {
                    res = _comp_item_principal_brush;
                }
                else if (item.PersonType == SegmentPersonData.PersonTypes.TEACHER)
                {
                    res = _comp_item_teacher_brush;
                }
                else
                {
                    res = _comp_item_def_brush;
                }
            }

            return res;
        }

        /// <summary>
        /// Uses the same index rule as GetCompositeItemBgBrush, choosing between the principal,
        /// teacher and default texts.
        /// </summary>
        private String GetCompositeItemText(int index)
        {
            String res = _comp_item_def_text;

            if (index < _persons.Count)
            {
                SegmentPersonData item = (SegmentPersonData)_persons[index];

                if (item.PersonType == SegmentPersonData.PersonTypes.PRINCIPAL)
                {
                    res = _comp_item_principal_text;
                }
                else if (item.PersonType == SegmentPersonData.PersonTypes.TEACHER)
                {
                    res = _comp_item_teacher_text;
                }
                else
                {
                    res = _comp_item_def_text;
                }
            }

            return res;
        }

        /// <summary>
        /// An index with no matching person gives an empty comment instead of throwing.
        /// </summary>
        private string GetCompositeItemComment(int index)
        {
            if (index >= _persons.Count)
                return string.Empty;
            return ((SegmentPersonData)_persons[index]).Comment;
        }
    }
}
