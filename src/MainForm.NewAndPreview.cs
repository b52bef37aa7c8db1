/*
 * Starts new templates, switches how the background is drawn (colour, picture or frame) and
 * renders the live preview for the template editor form. The menu handlers check the licence
 * module where one is needed, then OKToChangeTemplate. After that, TemplateTypeChanged clears the
 * visual editor and swaps `_template_file` for a fresh empty template of the requested type.
 * Background radio changes go through BgMainTypeChanged and BgTypeChanged, which adjust
 * `BgElement` and the related controls and then call UpdateDisplayedTemplate. That method saves
 * the template to a temp file, switches editor coordinates to cm, has `m_builder` render it
 * against a sample image and sample order data, and switches them back. `m_templateIsReady` stops
 * renders while a reset is only half done.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using TelbeLia.Database;
using TelbeLia.HaspUtil;
using TelbeLia.Objects;
using TelbeLia.Files;
using TelbeLia.Utilities;
using TelbeLia.Utilities.Win32Api;
using TelbeLia.Utilities.ApplicationTexts;
using System.Globalization;

namespace TelbeLia.TemplateMaker
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Handles the switch between the colour and picture radios. For a MULTIPLE background only
        /// the center item is touched. For other types it sets `BgElement.Type` and prompts for a
        /// colour or a file when none is chosen yet. Every path ends by syncing control enablement
        /// and re-rendering the preview.
        /// </summary>
        private void BgTypeChanged()
        {
            if (_template_file.BgElement.Type == BgFileElement.BgType.MULTIPLE)
            {
                if (radBgColor.Checked)
                {
                    // In MULTIPLE mode choosing colour clears only the center item's template and
                    // leaves the other items as they are.
                    _template_file.BgElement.Center.Template = null;
                }
                else if (radBgPicture.Checked)
                {
                    // Filled in through the ref parameter when the user picks an image.
                    string filename = string.Empty;
                    // ask for changing background picture
                    if (SelectStandardBackgroundImage(ref filename))
                    {
                        // Let's change background picture for center element
                        TemplateVisualEditor.SetMultipleBgImage(new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Center }, _template_file, filename);
                    }
                    else
                    {
                        // Cancelling the image dialog flips the radio back, so the UI matches the
                        // center item, which was left unchanged.
                        radBgColor.Checked = true;   // return to previos state
                    }
                }

            }
            else
            {

                if (radBgColor.Checked)
                {
                    _template_file.BgElement.Type = BgFileElement.BgType.COLOR;

                    // A colour background with no colour chosen yet opens the colour picker at once.
                    if (_template_file.BgElement.BgColor == Color.Transparent)
                    {
                        // The click handlers are called with null sender and args, so they must
                        // not depend on either.
                        bgColorCtl_Click(null, null);
                    }
                    // Runs after the picker, so the swatch shows whatever colour is now stored,
                    // including Transparent if the picker was cancelled.
                    bgColorCtl.BackColor = _template_file.BgElement.BgColor;

                }
                else if (radBgPicture.Checked)
                {
                    _template_file.BgElement.Type = BgFileElement.BgType.PICTURE;

                    // The file prompt opens only when no picture is set yet; switching back to
                    // picture mode keeps the existing file.
                    if (string.IsNullOrEmpty(_template_file.BgElement.BgPicture))
                    {
                        if (_template_file.TemplateType == TemplateSingleTypes.JOB)
                        {
                            // For JOB templates the trim mode is set to EVEN_DISTRIBUTION before
                            // the file prompt opens.
                            _template_file.BgElement.Trim = AutoTrimTypes.EVEN_DISTRIBUTION;
                        }
                        bgFileCtl_Click(null, null);
                    }
                }
            }

            // Chained assignment: both colour controls are enabled exactly when the colour radio
            // is checked, and the file control is enabled in the opposite case.
            bgFileCtl.Enabled = !(bgColorCtl.Enabled = bgColorCtl2.Enabled = radBgColor.Checked);
            UpdateDisplayedTemplate();
        }

        /// <summary>
        /// The licence check comes before the unsaved-changes prompt, so an unlicensed user is
        /// never asked to discard work. Confirmed, the form is reset to an empty COMPANION
        /// template.
        /// </summary>
        private void newPackageMnu_Click(object sender, System.EventArgs e)
        {
            if (!m_hasp.HasModule(ProgramModule.PACKAGES))
            {
                MessageBox.Show(Global.Text(939), Global.Text(2));
                return;
            }
            if (!OKToChangeTemplate())
            {
                return;
            }
            TemplateTypeChanged(TemplateSingleTypes.COMPANION);
        }

        /// <summary>
        /// Adds a picture element either covering the whole preview or as a centred half-size box.
        /// For example, with a 400x300 preview the half-size box is 200x150 at left 100, top 75.
        /// Real-unit values come from the visual editor: heights and tops through ToRealH, widths
        /// and lefts through ToRealW. The element gets Order 0 and is added through AddElement.
        /// </summary>
        private TelbeLia.Files.PicInstance
            CreateCentralPicture(bool fullSize)
        {
            PicInstance pi = new PicInstance();
            pi.Height = fullSize ? this.PreviewPicture.Height : this.PreviewPicture.Height / 2;
            pi.Width = fullSize ? this.PreviewPicture.Width : this.PreviewPicture.Width / 2;
            pi.Top = fullSize ? 0 : this.PreviewPicture.Height / 4;
            pi.Left = fullSize ? 0 : this.PreviewPicture.Width / 4;

            pi.HeightReal = this.m_visualEditor.ToRealH(pi.Height);
            pi.WidthReal = this.m_visualEditor.ToRealW(pi.Width);
            pi.TopReal = this.m_visualEditor.ToRealH(pi.Top);
            pi.LeftReal = this.m_visualEditor.ToRealW(pi.Left);

            pi.Order = 0;
            this.AddElement(pi, false, false);
            return pi;
        }

        /// <summary>
        /// Default overload: always the centred half-size box.
        /// </summary>
        private TelbeLia.Files.PicInstance
            CreateCentralPicture()
        {
            return this.CreateCentralPicture(false);
        }

        /// <summary>
        /// Unlike packages and specials, frames need no licence module. After the reset the mask
        /// radio is forced on and the preview repainted.
        /// </summary>
        private void newFrameMnu_Click(object sender, System.EventArgs e)
        {
            if (!OKToChangeTemplate())
            {
                return;
            }
            TemplateTypeChanged(TemplateSingleTypes.FRAME);

            SetRadMaskCheck(true);

            this.PreviewPicture.Refresh();
        }

        /// <summary>
        /// Needs the SPECIALS module and confirmation. It saves the current segment, sub-segment,
        /// special type, path and element list, then blanks them so SetSpecialProperties starts
        /// from an empty state. On success the dialog's values are reapplied to the new file that
        /// TemplateTypeChanged creates. On cancel the form either closes (`_exit_on_cancel`) or
        /// gets every saved value back.
        /// </summary>
        private void newSpecialMnu_Click(object sender, System.EventArgs e)
        {
            if (!m_hasp.HasModule(ProgramModule.SPECIALS))
            {
                MessageBox.Show(Global.Text(939), Global.Text(2));
                return;
            }
            if (!OKToChangeTemplate())
            {
                return;
            }

            string seg = _template_file.Segment;
            string subseq = _template_file.SubSegment;
            string specType = _template_file.SpecialType;
            string tempPath = _template_path;
            // Keeps a reference to the existing list, not a copy; the cancel path puts that same
            // object back.
            ArrayList tempArray = m_visualEditor.m_elements;

            // Editor and template file are made to share one new empty list.
            m_visualEditor.m_elements =
            _template_file.Elements = new ArrayList();
            m_visualEditor.m_segment =
            _template_file.Segment = String.Empty;
            _template_file.SubSegment = String.Empty;
            _template_file.SpecialType = string.Empty;
            _template_path = string.Empty;
            cmbFrameMethod.SelectedItem = Global.Text(483);

            if (SetSpecialProperties())
            {
                // Re-read here because the dialog has just set them, and TemplateTypeChanged on
                // the next line replaces `_template_file` with an empty template that lacks them.
                seg = _template_file.Segment;
                subseq = _template_file.SubSegment;
                specType = _template_file.SpecialType;
                TemplateTypeChanged(TemplateSingleTypes.SPECIAL);
                // A new special with no elements gets a centred half-size picture as its starting
                // element.
                if (m_visualEditor.m_elements.Count == 0)
                    CreateCentralPicture();
                m_visualEditor.m_segment =
                _template_file.Segment = seg;
                _template_file.SubSegment = subseq;
                _template_file.SpecialType = specType;
                PreviewPicture.Refresh();
            }
            else
            {
                // In this mode a cancelled properties dialog ends the whole editor with a Cancel
                // result.
                if (_exit_on_cancel)
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    m_visualEditor.m_segment =
                    _template_file.Segment = seg;
                    _template_file.SubSegment = subseq;
                    _template_file.SpecialType = specType;
                    _template_path = tempPath;
                    m_visualEditor.m_elements =
                    _template_file.Elements = tempArray;
                }
            }

            // Runs on every path, including after Close, and reads the background of whichever
            // template file is current.
            SetRadMaskCheck(_template_file.BgElement.SupportEditor);
        }

        /// <summary>
        /// FRAME and SPECIAL templates start with a frame background; all other types start with a
        /// colour background. Every type starts white, with empty file names, zero frame/image
        /// offsets and SupportEditor set to true.
        /// </summary>
        TemplateFileSingle CreateEmptyTemplateFile(TemplateSingleTypes type)
        {
            TemplateFileSingle tf = new TemplateFileSingle();
            tf.TemplateType = type;
            if (tf.TemplateType == TemplateSingleTypes.FRAME || tf.TemplateType == TemplateSingleTypes.SPECIAL)
            {
                tf.BgElement.Type = BgFileElement.BgType.FRAME;
            }
            else
            {
                tf.BgElement.Type = BgFileElement.BgType.COLOR;
            }
            tf.BgElement.BgColor = System.Drawing.Color.White;
            tf.BgElement.Image = null;
            tf.BgElement.BgPicture = string.Empty;
            tf.BgElement.FrameFilename = string.Empty;
            tf.BgElement.MaskFilename = string.Empty;
            tf.BgElement.FrameToImage = 0;
            tf.BgElement.ImageToFrame = 0;
            tf.BgElement.SupportEditor = true;
            tf.BgElement.SampleFilename = string.Empty;
            return tf;
        }
        /// <summary>
        /// Resets the editor and form to an empty template of `tType`. `m_templateIsReady` stays
        /// false until the end, so any UpdateDisplayedTemplate call made while the controls are
        /// reset below only refreshes the form. Always returns true.
        /// </summary>
        bool TemplateTypeChanged(TemplateSingleTypes tType)
        {
            {
                m_templateIsReady = false;
                {
                    SetTemplatePath("");
                    ElementPaint.ClearSharedImage();
                    this.m_visualEditor.ClearElements();
                    // Clean runs with `m_calc` off; it is turned back on before PaperChanged runs.
                    m_visualEditor.m_calc = false;
                    this.Clean();
                    m_visualEditor.m_calc = true;
                    m_visualEditor.PaperChanged();
                    m_visualEditor.m_lastElNumber = 1;
                    // The segment menu in the editor and the template properties menu are enabled
                    // only for SPECIAL and COMPOSITE.
                    this.m_visualEditor.m_showSegmentDynamicMenu = templatePropMnu.Enabled = tType == TemplateSingleTypes.SPECIAL || tType == TemplateSingleTypes.COMPOSITE;
                    this.m_visualEditor.m_templateType = tType;
                    m_visualEditor.m_segment = string.Empty;
                    this.m_visualEditor.m_allowSegmentClassDynamicText =
                    this.m_visualEditor.m_allowSegmentPersonDynamicText = true;
                    cmbFrameMethod.SelectedItem = Global.Text(483);
                    this.backPreviewPicture.Refresh();
                    // The new file is created last in this block, so everything below reads a
                    // TemplateType equal to `tType`.
                    _template_file = CreateEmptyTemplateFile(tType);
                }

                // For example, COMPOSITE gives CompositeBaseFolder or CompositeReadyFolder
                // depending on loaded order data, and JOB gives an empty string.
                this.m_baseFolder = GetBaseFolder(this._template_file.TemplateType);
                menuItemAlignToGrid.Enabled = (tType == TemplateSingleTypes.COMPOSITE);
                // Chained assignment: the control and fill groups are hidden only for FRAME.
                this.grpCntl.Visible =

                    this.grpFill.Visible = _template_file.TemplateType != TemplateSingleTypes.FRAME;
                // Auto-trim and shrink apply only to COMPANION templates.
                autoTrimCtl.Enabled = shrinkCtl.Enabled = this._template_file.TemplateType == TemplateSingleTypes.COMPANION;

                radBackBackground.Enabled = _template_file.TemplateType != TemplateSingleTypes.FRAME;
                // Frame backgrounds can be chosen only for SPECIAL and FRAME, and FRAME cannot use
                // a plain background.
                radBackFrame.Enabled = this._template_file.TemplateType == TemplateSingleTypes.SPECIAL ||
                    this._template_file.TemplateType == TemplateSingleTypes.FRAME;
                this.chkOneLarge.Visible = _template_file.TemplateType == TemplateSingleTypes.COMPOSITE;
                this.chkOneLarge.Checked = false;
                // Clears the single-large-element choice together with its checkbox.
                this._one_large_element = null;

                // Radios are set after the new file exists. The background/frame radio follows
                // `BgElement.Type`, which CreateEmptyTemplateFile sets to FRAME only for FRAME and
                // SPECIAL.
                this.radBuildMask.Checked = true;
                radBgColor.Checked = true;
                (_template_file.BgElement.Type == BgFileElement.BgType.FRAME ?
                    radBackFrame : radBackBackground).Checked = true;

                // Only from here on does UpdateDisplayedTemplate render a preview.
                m_templateIsReady = true;
            }
            return true;
        }
        /// <summary>
        /// Maps a template type to its configured base folder. COMPOSITE uses the ready folder once
        /// segment order data is loaded and the base folder otherwise. Any other type, such as JOB,
        /// gets an empty string.
        /// </summary>
        private string GetBaseFolder(TemplateSingleTypes templateType)
        {
            if (templateType == TemplateSingleTypes.FRAME)
            {
                return this._commonConfigData.FrameFolder;
            }
            else if (templateType == TemplateSingleTypes.COMPANION)
            {
                return this._commonConfigData.PackageFolder;
            }
            else if (templateType == TemplateSingleTypes.SPECIAL)
            {
                return this._commonConfigData.SpecialFolder;
            }
            else if (templateType == TemplateSingleTypes.COMPOSITE)
            {
                if (this._segmentOrderData == null)
                {
                    return this._commonConfigData.CompositeBaseFolder;
                }
                else
                {
                    return this._commonConfigData.CompositeReadyFolder;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio being cleared and the radio being set. Acting
        /// only on the set one means the work runs once per switch.
        /// </summary>
        private void bgTypeCtls_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is RadioButton && (sender as RadioButton).Checked)
            {
                this.BgMainTypeChanged();
                this.UpdateDisplayedTemplate();
            }

        }

        /// <summary>
        /// Switches between frame and plain-background modes. The assignment in the condition also
        /// records the mode in `m_bBgIsFrame`. One file name is carried across: BgPicture is copied
        /// into FrameFilename when entering frame mode and copied back when leaving it. An empty
        /// name then selects a colour background. Leaving frame mode also drops the sample file.
        /// </summary>
        private void BgMainTypeChanged()
        {
            if ((this.m_visualEditor.m_bBgIsFrame = radBackFrame.Checked) == true)
            {
                _template_file.BgElement.Type = BgFileElement.BgType.FRAME;
                _template_file.BgElement.FrameFilename = _template_file.BgElement.BgPicture;
            }
            else
            {
                // Assignment inside the test: BgPicture takes FrameFilename, and the empty check
                // is made on that copied value.
                if (string.IsNullOrEmpty(_template_file.BgElement.BgPicture = _template_file.BgElement.FrameFilename))
                {
                    _template_file.BgElement.Type = BgFileElement.BgType.COLOR;
                    radBgColor.Checked = true;
                }
                else
                {
                    _template_file.BgElement.Type = BgFileElement.BgType.PICTURE;
                    radBgPicture.Checked = true;
                }

                _template_file.BgElement.SampleFilename = string.Empty;

            }
            // In a SPECIAL template the template, fill and add controls work only in background
            // mode.
            if (this._template_file.TemplateType == TemplateSingleTypes.SPECIAL)
            {
                this.btnTemplate.Enabled = grpFill.Enabled = addBtn.Enabled = radBackBackground.Checked;
                if (this.radBackFrame.Checked)
                {
                    // Frame mode allows at most one ADV element and no EFFECT element. For
                    // example, elements ADV, TEXT, ADV make `cntFrames` reach 2 on the third,
                    // which warns and switches back to background mode. That return skips the
                    // layout code below. Every element must be a TmplFileElement, or the cast
                    // throws.
                    int cntFrames = 0;
                    for (int i = 0; i < m_visualEditor.m_elements.Count; i++)
                    {
                        if (((TmplFileElement)m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.ADV)
                        {
                            if (++cntFrames > 1)
                            {
                                MessageBox.Show(Global.Text(8017), Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                radBackBackground.Checked = true;
                                return;
                            }
                        }
                        else if (((TmplFileElement)m_visualEditor.m_elements[i]).Type == TmplFileElement.ElTypes.EFFECT)
                        {
                            MessageBox.Show(Global.Text(8018), Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            radBackBackground.Checked = true;
                            return;
                        }
                    }

                    SetRadMaskCheck(_template_file.BgElement.SupportEditor);

                    // With no ADV element the frame mode adds a centred half-size picture.
                    if (cntFrames == 0)
                        this.CreateCentralPicture();
                }

                // load program image 

                string bg = string.Empty;
                // Loads the current background file from the temp folder into `BgElement.Image`.
                // An empty name combines to the temp folder itself, and File.Exists is false for a
                // directory, so Image ends up null. The same happens for a missing or unreadable
                // file.
                if (_template_file.BgElement.Type == BgFileElement.BgType.FRAME)
                    bg = _template_file.BgElement.FrameFilename;
                else bg = _template_file.BgElement.BgPicture;

                if (File.Exists(bg = Path.Combine(this._commonConfigData.TempFolder, bg)))
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {
                        // The stream is closed after loading, or when loading throws, so the temp
                        // file is not kept open.
                        using (FileStream fs = new FileStream(bg, FileMode.Open, FileAccess.Read))
                        {
                            _template_file.BgElement.Image = Image.FromStream(fs);
                        }

                        GC.Collect();
                    }
                    catch
                    {
                        _template_file.BgElement.Image = null;
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                }
                else
                    _template_file.BgElement.Image = null;

            }
            else if (_template_file.TemplateType == TemplateSingleTypes.COMPOSITE)
            {
                // COMPOSITE templates never enable the template or add buttons here.
                this.btnTemplate.Enabled = this.addBtn.Enabled = false;
            }
            else
            {
                this.btnTemplate.Enabled = (this._template_file.TemplateType != TemplateSingleTypes.FRAME && this._template_file.TemplateType != TemplateSingleTypes.JOB);
                // For JOB templates, adding text needs an open database; every other type allows
                // it.
                this.addTxtBtn.Enabled = (this._template_file.TemplateType == TemplateSingleTypes.JOB) ? (_database != null) : true;
                this.grpFill.Enabled = this._template_file.TemplateType != TemplateSingleTypes.FRAME;
                this.addBtn.Enabled = true;

            }

            // Chained assignment: exactly one of the frame and background groups is visible.
            grpFrame.Visible = !(grpBackground.Visible = radBackBackground.Checked);

            // Stacks the panels: the visible group directly under the type group, the control and
            // fill groups under that, and the picture list 6 pixels lower.
            grpFrame.Top =
               grpBackground.Top = grpBackType.Bottom;
            if (grpFrame.Visible)
            {
                if (grpCntl.Visible)
                {
                    grpCntl.Top =
                    grpFill.Top = grpFrame.Bottom;
                    listPictures.Top = grpCntl.Bottom + 6;
                }
                else
                {
                    listPictures.Top = grpFrame.Bottom + 6;
                }
            }
            else if (grpBackground.Visible)
            {
                if (grpCntl.Visible)
                {
                    grpCntl.Top =
                    grpFill.Top = grpBackground.Bottom;
                    listPictures.Top = grpCntl.Bottom + 6;

                }
                else
                {
                    listPictures.Top = grpBackground.Bottom + 6;
                }
            }
            // Shrinks the picture list so it fits the client area. For example, with top 500,
            // default height 300 and client bottom 700, 800 is past 700, so the height becomes
            // 200. If the list starts below the client bottom its size is left alone.
            if (listPictures.Top < ClientRectangle.Bottom)
            {
                int lstH = listPictures.Top + _listPicturesDefHeight > ClientRectangle.Bottom ?
                    ClientRectangle.Bottom - listPictures.Top : _listPicturesDefHeight;
                if (lstH != listPictures.Height)
                {
                    listPictures.Size = new Size(listPictures.Size.Width, lstH);
                }
            }
            PreviewPicture.Refresh();
        }

        /// <summary>
        /// The grid sizes are converted from the current unit to cm and written to the profile
        /// before anything can cancel, so they are saved even when the close is cancelled.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Win32Api.WritePrivateProfileString(GRID_SECTION, H_GRID,
                m_visualEditor.CurrentUnitToCm((double)this.gridHCtl.Value).ToString(FormatProvider), Profile);
            Win32Api.WritePrivateProfileString(GRID_SECTION, V_GRID,
                m_visualEditor.CurrentUnitToCm((double)this.gridWCtl.Value).ToString(FormatProvider), Profile);

            // A FRAME template whose mask field fails OnTxtMaskLeave cannot be closed.
            if (_template_type == TemplateSingleTypes.FRAME && !this.OnTxtMaskLeave())
            {
                e.Cancel = true;
            }

            // A close on an error (Abort) asks nothing: the editor may hold a half-read template.
            if (!e.Cancel && DialogResult != DialogResult.Abort)
            {
                // `e.Cancel` takes the inverse of the confirmation. A JOB shown with the
                // save-as-template dialog uses OKToChangeRealAlbumPage, and every other case uses
                // OKToChangeTemplate. Only a confirmed close resets the fields below to a blank
                // COMPANION state.
                if (!(e.Cancel = (_template_type == TemplateSingleTypes.JOB && this.ShowSaveAsTemplateDialog) ? !OKToChangeRealAlbumPage() : !OKToChangeTemplate()))
                {
                    _template_type = TemplateSingleTypes.COMPANION;                    
                    _template_path = string.Empty;
                    _order_number = string.Empty;
                    _class_name = string.Empty;
                    _composite_content = Composite_Content.PERSONS;				
                    _allow_change_template_type = true;
                    m_visualEditor.ClearElements();
                    _template_file = new TemplateFileSingle();
                }

            }

            base.OnClosing(e);
        }

        private void AboutMnu_Click(object sender, System.EventArgs e)
        {
            AboutDlg dlg = new AboutDlg();
            dlg.ShowDialog();
        }

        /// <summary>
        /// After confirmation, gathers the template list and renders a sample image for each entry,
        /// then reports completion.
        /// </summary>
        private void fileCreateSamplesMnu_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(Global.Text(8019), Global.Text(10), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            System.Collections.ArrayList list = new System.Collections.ArrayList();
            GetTemplatesList(list, false);
            CreateSampleImages(list);
            MessageBox.Show(Global.Text(8020), Global.Text(7));
        }

        private void menuItemEditorOptions_Click(object sender, System.EventArgs e)
        {
            // The options dialog gets the path of the built-in sample image in the program folder.
            new EditorOptionsDlg() { m_filename = System.IO.Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE) }
                .ShowDialog(this);
        }

        protected void m_visualEditor_TemplateChanged(object sender, System.EventArgs e)
        {
            UpdateDisplayedTemplate();
        }

        /// <summary>
        /// Chooses the image the preview is drawn on. JOB templates use `m_sampleName`. A frame
        /// background uses the template's own sample from the temp folder when one is set. Every
        /// other case uses the built-in sample in the program folder. The caller falls back to the
        /// built-in sample if the chosen file is missing.
        /// </summary>
        string GetSampleFileName()
        {
            string sampleFile = string.Empty;
            if (_template_file.TemplateType == TemplateSingleTypes.JOB)
            {
                sampleFile = m_sampleName;
            }
            else if (_template_file.BgElement.Type == BgFileElement.BgType.FRAME)
            {
                if (string.IsNullOrEmpty(_template_file.BgElement.SampleFilename))
                {
                    sampleFile = System.IO.Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
                }
                else
                {
                    sampleFile = System.IO.Path.Combine(this._commonConfigData.TempFolder, _template_file.BgElement.SampleFilename);
                }
            }
            else
            {
                sampleFile = System.IO.Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
            }
            return sampleFile;
        }
        /// <summary>
        /// The form is repainted first, even when the template is not ready. A frame template
        /// without a frame file clears the preview image instead of rendering.
        /// </summary>
        private void UpdateDisplayedTemplate()
        {
            this.Refresh();
            if (!m_templateIsReady)
            {
                return;
            }
            if (_template_file.BgElement.Type == BgFileElement.BgType.FRAME && string.IsNullOrEmpty(_template_file.BgElement.FrameFilename))
            {
                m_realModeImage = null;
                this.PreviewPicture.Refresh();
                return;
            }

            // Pulls the current control values into `_template_file` so the save and render below
            // use them.
            GetDataFromControls();

            string sampleFile = GetSampleFileName();


            // A missing sample falls back to the built-in one; if that is missing too, rendering
            // stops with a message.
            if (!System.IO.File.Exists(sampleFile))
            {
                if (!System.IO.File.Exists(sampleFile = System.IO.Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE)))
                {
                    MessageBox.Show("Cannot find sample image: " + sampleFile);
                    return;
                }
            }
            // The template is saved to a fixed temp file that each call overwrites, and the render
            // reads from that file.
            string tempFile = System.IO.Path.Combine(this._commonConfigData.TempFolder, "TempTemplate.pck");
            if (!SaveTemplate(tempFile, true, null))
            {
                MessageBox.Show(Global.Text(8042), Global.Text(2));
                return;
            }
            if (_template_file.BgElement.Type == BgFileElement.BgType.FRAME)
            {
                // An external mask is copied into the temp folder under its own file name.
                // Read-only attributes on an existing copy are cleared first, because File.Copy
                // with overwrite throws on a read-only target.
                if (m_useExternalMask)
                {
                    if (!System.IO.File.Exists(ExternalMaskFile))
                    {
                        MessageBox.Show(Global.Text(56103) + ExternalMaskFile);
                        return;
                    }
                    _template_file.BgElement.MaskFilename = Path.GetFileName(ExternalMaskFile);

                    string targetName = System.IO.Path.Combine(this._commonConfigData.TempFolder, _template_file.BgElement.MaskFilename);
                    if (File.Exists(targetName))
                    {
                        File.SetAttributes(targetName, FileAttributes.Normal);
                    }
                    System.IO.File.Copy(ExternalMaskFile, targetName, true);
                }
                else if (string.IsNullOrEmpty(_template_file.BgElement.MaskFilename))
                {
                    _template_file.BgElement.MaskFilename = "mask.png";
                }
                else if (!string.IsNullOrEmpty(_template_file.BgElement.MaskFilename) &&
                    string.Compare(_template_file.BgElement.MaskFilename, Path.GetFileName(ExternalMaskFile), true, CultureInfo.InvariantCulture) == 0)
                {
                    _template_file.BgElement.MaskFilename = "mask.png";
                }
            }
            // Any relative path used during rendering resolves against the program folder.
            Directory.SetCurrentDirectory(Application.StartupPath);
            // cm in units
            m_visualEditor.TemplateToCm();
            // The literal order number is used only while no order number is set.
            m_builder.InitOrderSampleText(this._order_number == string.Empty ? "10023" : this._order_number, Global.Text(323), Global.Text(325));
            // Receives an empty string when the order file could not be written.
            m_builder.InitSegmentOrderSampleText(CreateSegmentOrderTmpFile());
            // When `m_hasp.Check()` succeeds the low-resolution subfolder of the background folder
            // is used; otherwise the background folder itself.
            string lowresBgFolder = m_hasp.Check() ?
                System.IO.Path.Combine(this._commonConfigData.BackgroundFolder, CommonConfigData.BG_LOWRES_FOLDER) :
                this._commonConfigData.BackgroundFolder;

            this.Cursor = Cursors.WaitCursor;
            TemplateFileSingle tfiletmp = null;
            // A JOB with a database renders from a copy with actions read in, leaving
            // `_template_file` unchanged. The Pictures folder sits two levels above the template
            // path: X\A\B\t.pck gives X\A\B, then X\A, then X\A\Pictures.
            if (this._template_type == TemplateSingleTypes.JOB && _database != null)
            {
                tfiletmp = new TemplateFileSingle();
                tfiletmp.Copy(_template_file);
                TemplateMakerUtils.ReadActions(_database.Handle, Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(_template_path)), "Pictures"), tfiletmp);
            }
            else
            {
                tfiletmp = _template_file;
            }
            // The type comes from `_template_file`, and the template bytes from the possibly
            // action-enriched copy encoded with `_encoder`. The dpi is rounded, so 299.6 becomes
            // 300. The built-in mask is requested only when no external mask is in use.
            this.m_realModeImage = m_builder.CreateTemplate3(_template_file.TemplateType, sampleFile, tempFile,
                _encoder.GetBytes(tfiletmp.SaveTemplate()), (int)(m_visualEditor.m_dpi + 0.5), 0, !m_useExternalMask, this._commonConfigData.FrameFolder,
                this._commonConfigData.PackageFolder, this._commonConfigData.SpecialFolder,
                this._commonConfigData.CompositeFolder, this._commonConfigData.EffectFolder,
                this._commonConfigData.MaskFolder, this._commonConfigData.ClipartFolder, lowresBgFolder, this.AlbumImageFolder, GetPersonList());

            m_visualEditor.TemplateFromCm();
            this.Cursor = Cursors.Default;
            this.PreviewPicture.Refresh();
            // A null image means the builder could not render; the preview has already been
            // repainted empty.
            if (m_realModeImage == null)
            {
                MessageBox.Show(Global.Text(8042), Global.Text(3));
            }
        }
        SegmentOrderData CreateSampleSegmentOrder()
        {
            long segType = -1;
            if (_template_file.Segment == SegmentData.SCHOOL_SEGMENT_STR)
            {
                segType = 1;
            }
            else if (_template_file.Segment == SegmentData.SPORTS_SEGMENT_STR)
            {
                segType = 2;
            }
            else
            {
                segType = -1;
            }

            SegmentClassData sc = new SegmentClassData();
            sc.Name = Global.Text(336);
            SegmentOrderData so = new SegmentOrderData();
            so.GeneralName = Global.Text(335);
            so.Classes.Add(sc);
            SegmentPersonData sp = new SegmentPersonData();
            sp.Filename = System.IO.Path.Combine(Application.StartupPath, TemplateBuilder.TEMPLATE_BUILDER_SAMPLE);
            sp.PersonType = SegmentPersonData.PersonTypes.HEAD;
            sp.FirstName = Global.Text(330);
            sp.LastName = Global.Text(331);
            sp.ID = 12345;
            sp.ExternalID = sp.ID.ToString();
            if (segType != -1)
            {
                so.SegmentType = segType;
                if (_database != null)
                {
                    DBSegment dbSegment = new DBSegment(_database.Handle);
                    NameIDList items = null;
                    dbSegment.ReadCustomData(segType, TelbeLia.Database.DBSegment.CustomDataCategory.ORDER_TABLE, items = new NameIDList());
                    for (int j = 0; j < items.Count; j++)
                    {
                        so.CustomData.AddItem(items.Name(j), items.Name(j));
                    }
                    dbSegment.ReadCustomData(segType, TelbeLia.Database.DBSegment.CustomDataCategory.CLASS_TABLE, items = new NameIDList());
                    for (int j = 0; j < items.Count; j++)
                    {
                        sc.CustomData.AddItem(items.Name(j), items.Name(j));
                    }

                    dbSegment.ReadCustomData(segType, TelbeLia.Database.DBSegment.CustomDataCategory.PERSON_TABLE, items = new NameIDList());
                    for (int j = 0; j < items.Count; j++)
                    {
                        sp.CustomData.AddItem(items.Name(j), items.Name(j));
                    }


                }
            }
            else
            {
                so.SegmentType = 0;
            }
            if (_template_file.TemplateType == TemplateSingleTypes.COMPOSITE)
            {
                // The same person object is added once per composite element, with at least one.
                // For example, a count of 0 still gives 1 person.
                for (int i = 0, n = System.Math.Max(this._template_file.CompositeElementsCount(), 1); i < n; i++)
                {
                    sc.Persons.Add(sp);
                }
            }
            else
            {
                sc.Persons.Add(sp);
            }
            return so;
        }
        /// <summary>
        /// Writes loaded order data when present, and otherwise the sample, to Order.tmp in the
        /// temp folder. Returns an empty string when writing fails.
        /// </summary>
        string CreateSegmentOrderTmpFile()
        {
            string res = System.IO.Path.Combine(_commonConfigData.TempFolder, "Order.tmp");
            if (!SegmentOrderFileWriter.WriteSegmentOrderFile(res, _segmentOrderData != null ? _segmentOrderData : CreateSampleSegmentOrder()))
            {
                res = string.Empty;
            }
            return res;
        }
        /// <summary>
        /// Returns sample persons when no order is loaded, or when composite content is PERSONS and
        /// no class is chosen. There is one sample per composite element, so a count of 0 gives an
        /// empty list. Otherwise `_persons` is built on first use and the cached field itself is
        /// returned.
        /// </summary>
        ArrayList GetPersonList()
        {
            ArrayList persons = null;

            if (_segmentOrderData == null || (_template_file.CompositeContent == Composite_Content.PERSONS && _segmentOrderClassData == null))
            {
                persons = new ArrayList();
                string fileName = Application.StartupPath + @"\" + TemplateBuilder.TEMPLATE_BUILDER_SAMPLE;
                for (int elementOrder = 0, n = _template_file.CompositeElementsCount(); elementOrder < n; elementOrder++)
                {
                    SegmentPersonData person = new SegmentPersonData();
                    person.Filename = fileName;
                    person.PersonType = SegmentPersonData.PersonTypes.HEAD;
                    person.FirstName = Global.Text(330);
                    person.LastName = Global.Text(331);
                    persons.Add(person);
                }

            }
            else
            {
                if (_persons.Count == 0)
                    BuildPersonList(_persons);
                persons = _persons;
            }
            return persons;
        }
    }
}
