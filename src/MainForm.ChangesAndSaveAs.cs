/*
 * Builds the person list for school or class composite templates from the loaded segment order
 * data, resolving each person's photo path as it goes. It also handles the background colour
 * picker, the focus events that decide when the preview's element selection is cleared, and the
 * New, Save and Save As commands. Before the template is replaced, TemplateIsChanged compares the
 * editor state with the file on disk, and OKToChangeTemplate asks whether to save. Values move
 * between the controls (current unit) and _template_file (centimetres) through GetDataFromControls
 * and SetControlsData. FindFirstFile and CopyRoutine look up and copy files within configured
 * folders.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

using TelbeLia;
using TelbeLia.Files;
using TelbeLia.Objects;

namespace TelbeLia.TemplateMaker
{
	internal partial class MainForm : Form
	{
        /// <summary>
        /// Clears and refills the given list, then returns that same instance. School content adds
        /// principals first, then classes in ClassComparer order. In by-class mode each class adds
        /// its teachers and then its own sorted students. Otherwise all teachers go first, in class
        /// order, followed by every student sorted as one block. Class content adds principals,
        /// then the selected class's teachers and students, unsorted. Any other content type
        /// returns the list without clearing it.
        /// </summary>
        private ArrayList BuildPersonList( ArrayList persons )
        {
            // Fallback image path that CopyPersonArray uses when a person's photo is not in the
            // expected folder.
            string builderExample = Application.StartupPath + "\\" + TemplateBuilder.TEMPLATE_BUILDER_SAMPLE;
            if( _template_file.CompositeContent == Composite_Content.School )
            {
                persons.Clear( );

                // With no segment order data the school list stays empty after the Clear above.
                if( _segmentOrderData != null )
                {
                    if( _template_file.CompositePrincipals )
                    {
                        CopyPersonArray( _segmentOrderData.Principals, persons, _segmentOrderData.OrderDataObject.Folder + "\\Staff", builderExample, String.Empty );
                    }

                    // Sorting a copy keeps the segment data's own Classes list in its original
                    // order.
                    System.Collections.ArrayList classes = new ArrayList( _segmentOrderData.Classes );
                    classes.Sort( new ClassComparer( ) );
                    MainForm.PersonComparer pComparer = new PersonComparer( _template_file.CompositeStudentSortingOrder );
                    if( _template_file.CompositeBuildScoolCompositeByClass )
                    {
                        // Reused for each class and cleared first, so students are sorted only
                        // within their class. For example, a class with students Smith and Adams
                        // adds Adams, Smith right after that class's teachers.
                        ArrayList arr = new ArrayList( );
                        for( int i = 0; i < classes.Count; i++ )
                        {
                            SegmentClassData cl = ( SegmentClassData )classes[ i ];
                            if( _template_file.CompositeTeachers )
                            {
                                CopyPersonArray( cl.Teachers, persons, _segmentOrderData.OrderDataObject.Folder + "\\Staff", builderExample, cl.Name );
                            }

                            if( _template_file.CompositeStudents )
                            {
                                arr.Clear( );
                                CopyPersonArray( cl.Persons, arr, _segmentOrderData.OrderDataObject.Folder + "\\" + cl.SubFolder, builderExample, cl.Name );
                                arr.Sort( pComparer );
                                persons.AddRange( arr );
                            }
                        }
                    }
                    else
                    {
                        // Teachers are collected unsorted, while students from all classes are
                        // gathered so they can be sorted together across the school.
                        ArrayList teachers = new ArrayList( );
                        ArrayList students = new ArrayList( );
                        for( int i = 0; i < classes.Count; i++ )
                        {
                            SegmentClassData cl = ( SegmentClassData )classes[ i ];
                            if( _template_file.CompositeTeachers )
                            {
                                CopyPersonArray( cl.Teachers, teachers, _segmentOrderData.OrderDataObject.Folder + "\\Staff", builderExample, cl.Name );
                            }

                            if( _template_file.CompositeStudents )
                            {
                                CopyPersonArray( cl.Persons, students, _segmentOrderData.OrderDataObject.Folder + "\\" + cl.SubFolder, builderExample, cl.Name );
                            }
                        }
                        if( _template_file.CompositeTeachers )
                        {
                            persons.AddRange( teachers );
                        }

                        if( _template_file.CompositeStudents )
                        {
                            students.Sort( pComparer );
                            persons.AddRange( students );
                        }
                    }
                }
            }
            else if( _template_file.CompositeContent == Composite_Content.Class )
            {
                persons.Clear( );

                if( _segmentOrderData != null )
                {
                    if( _template_file.CompositePrincipals )
                    {
                        CopyPersonArray( _segmentOrderData.Principals, persons, _segmentOrderData.OrderDataObject.Folder + "\\Staff", builderExample, String.Empty );
                    }
                }

                // Here every person gets an empty comment, whereas school composites tag teachers
                // and students with their class name.
                if( _segmentOrderClassData != null )
                {
                    if( _template_file.CompositeTeachers )
                    {
                        CopyPersonArray( _segmentOrderClassData.Teachers, persons, _segmentOrderData.OrderDataObject.Folder + "\\Staff", builderExample, String.Empty );
                    }
                    if( _template_file.CompositeStudents )
                    {
                        CopyPersonArray( _segmentOrderClassData.Persons, persons, _segmentOrderData.OrderDataObject.Folder + "\\" + _segmentOrderClassData.SubFolder, builderExample, String.Empty );
                    }
                }
            }

            return persons;
        }

        /// <summary>
        /// Tags every entry in from with comment, including entries that are skipped. Entries with
        /// empty first name, last name and external ID are skipped. Each remaining entry's Filename
        /// is rewritten in place, and the same object is appended to to. That means the source
        /// list's objects change as well. Example: Filename "C:\x\001.jpg" with folder
        /// "D:\Order\Staff" becomes "D:\Order\Staff\001.jpg" if that file exists, otherwise
        /// defaultPath.
        /// </summary>
        private void CopyPersonArray( ArrayList from, ArrayList to, string folder, string defaultPath, string comment )
        {
            for( int i = 0; i < from.Count; i++ )
            {
                SegmentPersonData p = ( SegmentPersonData )from[ i ];
                p.Comment = comment;
                if( p.FirstName != "" || p.LastName != "" || p.ExternalID != "" )
                {
                    // Only the file name of the stored path is kept; its directory is replaced by
                    // the folder the caller expects the photo in.
                    string newPath = folder + "\\" + Path.GetFileName( p.Filename );
                    if( File.Exists( newPath ) )
                    {
                        p.Filename = newPath;
                    }
                    else
                    {
                        p.Filename = defaultPath;
                    }
                    to.Add( p );
                }
            }
        }

        /// <summary>
        /// Multiple-rectangle backgrounds colour one zone: Center, Left or Right. When compound
        /// backgrounds are allowed the user picks the zone first, and cancelling that dialog aborts
        /// without changes. Other backgrounds have a single colour written to both the template and
        /// the swatch control.
        /// </summary>
        private void bgColorCtl_Click( object sender, System.EventArgs e )
        {
            if( _template_file.BgElement.Type == BgFileElement.BgType.MultipleRectangle )
            {
                TelbeLia.Files.BgFileElement.MultipleBgItem[] bgItems = null;
                // Center is the zone used whenever compound backgrounds are not allowed.
                TelbeLia.Files.BgFileElement.MultipleBgItemType mbit = BgFileElement.MultipleBgItemType.Center;
                //If we allow changing composite zone as well, ask for what they want to change
                if( m_allowCompoundBackground )
                {
                    TelbeLia.Utilities.SelectMultipleBgItemDlg dlg = new TelbeLia.Utilities.SelectMultipleBgItemDlg( _template_file.BgElement );
                    if( dlg.ShowDialog() == DialogResult.OK )
                    {
                        mbit = dlg.ItemType;
                    } else
                    {
                        return;
                    }
                } else
                {
                    mbit = BgFileElement.MultipleBgItemType.Center;
                }

                Color newColor = Color.Empty;
                if( SelectBackgroundColor( ref newColor ) )
                {
                    // The zone's layout is set before its colour, with left and right sharing one
                    // layout call.
                    if( mbit == BgFileElement.MultipleBgItemType.Center )
                    {
                        Utilities.TemplateVisualEditor.SetMultipleBgCenterLayout( _template_file );
                        bgItems = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Center };
                    }
                    else if( mbit == BgFileElement.MultipleBgItemType.Left )
                    {
                        Utilities.TemplateVisualEditor.SetMultipleBgLeftRightLayout( _template_file );
                        bgItems = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Left };
                    }
                    else if( mbit == BgFileElement.MultipleBgItemType.Right )
                    {
                        Utilities.TemplateVisualEditor.SetMultipleBgLeftRightLayout( _template_file );
                        bgItems = new BgFileElement.MultipleBgItem[] { _template_file.BgElement.Right };
                    }
                    // For a zone type other than the three handled, bgItems stays null and nothing
                    // is changed or redrawn.
                    if( bgItems != null )
                    {
                        Utilities.TemplateVisualEditor.SetMultipleBgColor( bgItems, _template_file, newColor );
                        UpdateDisplayedTemplate();
                    }
                }
            }
            else
            {
                // The white default is written into the template before the picker opens, so it
                // stays even if the colour choice is declined.
                if( _template_file.BgElement.BgColor == Color.Transparent || _template_file.BgElement.BgColor == Color.Empty )
                {
                    _template_file.BgElement.BgColor = Color.White;
                }

                Color c = _template_file.BgElement.BgColor;
                if( SelectBackgroundColor( ref c ) )
                {
                    // The chained assignment keeps the swatch and the template colour identical.
                    bgColorCtl.BackColor = _template_file.BgElement.BgColor = c;
                }
                // Redraws even when the colour choice was declined, which shows the white default
                // set above.
                UpdateDisplayedTemplate();
            }
        }

        private void fillGroupCtl_Enter( object sender, System.EventArgs e )
        {
            m_visualEditor.m_previewPicture.Invalidate();
        }

        private void fillGroupCtl_Leave( object sender, System.EventArgs e )
        {
            ClearArrowSelection();
            m_visualEditor.m_previewPicture.Invalidate();
        }

        private void selBtn_Leave( object sender, System.EventArgs e )
        {
            ClearArrowSelection();
            m_visualEditor.m_previewPicture.Invalidate();
        }

        private void listPictures_Leave( object sender, System.EventArgs e )
        {
            ClearArrowSelection();
        }

        private void delBtn_Leave( object sender, System.EventArgs e )
        {
            ClearArrowSelection();
        }

        /// <summary>
        /// Deselects all preview elements unless, at the moment of the call, one of the arrow-key
        /// buttons or the picture list has focus. This lets focus move among those controls without
        /// losing the selection.
        /// </summary>
        private void ClearArrowSelection()
        {
            if( !ArrowKeysOn() && !listPictures.Focused )
            {
                m_visualEditor.SelectAllElements( false );
            }
        }

        private void selBtn_Enter( object sender, System.EventArgs e )
        {
            m_visualEditor.m_previewPicture.Invalidate();
        }

        /// <summary>
        /// True when any of the six selection, fill or delete buttons has focus.
        /// </summary>
        protected bool ArrowKeysOn()
        {
            return ( selBtn.Focused || fillBottomBtn.Focused || fillTopBtn.Focused || fillLeftBtn.Focused || fillRightBtn.Focused || delBtn.Focused );
        }

        /// <summary>
        /// Stops if the user cancels the save prompt. m_calc is off while Clean resets the controls
        /// and back on for the element reset and paper recalculation. The empty path makes the next
        /// Save behave as Save As.
        /// </summary>
        private void fileNewCtl_Click( object sender, System.EventArgs e )
        {
            if( !OKToChangeTemplate() )
            {
                return;
            }
            m_visualEditor.m_calc = false;
            Clean();
            m_visualEditor.m_calc = true;
            m_visualEditor.ClearElements();
            m_visualEditor.m_templateType = _template_file.TemplateType;
            m_visualEditor.m_calc = true;
            m_visualEditor.PaperChanged();
            SetTemplatePath( "" );
        }

        /// <summary>
        /// With a path, reads the saved file and compares it with the current state after
        /// temporarily converting the editor's elements to centimetres. The element list and editor
        /// units are restored afterwards. If the file cannot be read, the result stays true, so it
        /// counts as changed. Without a path, any element counts as a change.
        /// </summary>
        private bool TemplateIsChanged()
        {
            bool bRes = true;

            if( _template_path != String.Empty )
            {
                TemplateFileSingle saved = new TemplateFileSingle();
                if( saved.ReadTemplate( _template_path ) )
                {
                    // Converting an older element ordering first keeps ordering style alone from
                    // being reported as a change.
                    if( m_visualEditor.IsOldElementOrderStyleTemplate( saved.Elements ) )
                    {
                        m_visualEditor.SetElementOrder( saved.Elements );
                    }
                    // Copying the current type onto the saved copy means a type difference never
                    // counts as a change.
                    saved.TemplateType = _template_file.TemplateType;
                    // Holds the form's element list so it can be put back after the comparison
                    // borrows the editor's converted list.
                    ArrayList list = _template_file.Elements;
                    m_visualEditor.TemplateToCm();
                    _template_file.Elements = m_visualEditor.m_elements;
                    if( _template_file.TemplateType == TemplateSingleTypes.Composite )
                    {
                        // Composite picture and text sizes are held in the current unit, so they
                        // are converted to centimetres to match the saved file.
                        _template_file.CompositePictureHeight = m_visualEditor.CurrentUnitToCm( CompositeInstance.PictureHeightReal );
                        _template_file.CompositePictureWidth = m_visualEditor.CurrentUnitToCm( CompositeInstance.PictureWidthReal );
                        _template_file.CompositeTextAreaHeight = m_visualEditor.CurrentUnitToCm( CompositeInstance.TextAreaHeightReal );
                        _template_file.CompositeTextOffset = m_visualEditor.CurrentUnitToCm( CompositeInstance.TextYOffsetReal );
                    }
                    bRes = !_template_file.CompareTo( saved );
                    m_visualEditor.TemplateFromCm();
                    _template_file.Elements = list;
                }
            }
            else
            {
                bRes = m_visualEditor.m_elements.Count > 0;
            }
            return bRes;
        }

        /// <summary>
        /// True means the caller may replace the template. That happens when nothing changed, when
        /// the user chose Yes and the save succeeded, or when the user chose No. Cancel returns
        /// false. For example, choosing Yes on an unsaved new template opens Save As, and
        /// cancelling that dialog returns false.
        /// </summary>
        protected bool OKToChangeTemplate()
        {
            bool bRes = true;
            if( _template_path != String.Empty || m_visualEditor.m_elements.Count != 0 )
            {
                if( TemplateIsChanged() )
                {
                    DialogResult dr = MessageBox.Show( TelbeLia.Utilities.ApplicationTexts.Global.Text( 8022 ),
                                                        TelbeLia.Utilities.ApplicationTexts.Global.Text( 10 ), MessageBoxButtons.YesNoCancel );
                    if( ( bRes = ( dr == DialogResult.Yes ) ) == true )
                    {
                        if( _template_path == String.Empty )
                        {
                            bRes = SaveTemplateAs();
                        }
                        else
                        {
                            bRes = SaveTemplate( _template_path, false, null );
                        }
                    }
                    else
                    {
                        // Here dr is No or Cancel; only No lets the change go ahead.
                        bRes = ( dr == DialogResult.No );
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Always shows the dialog, without checking for changes. OK saves to the current path, and
        /// only after a successful save stores the template-set choice. No returns true without
        /// saving, and any other result returns false.
        /// </summary>
        protected bool OKToChangeRealAlbumPage()
        {
            bool bRes = false;
            Utilities.SaveRealAlbumPageDlg dlg = new TelbeLia.Utilities.SaveRealAlbumPageDlg();
            DialogResult dr = dlg.ShowDialog();
            if( ( bRes = ( dr == DialogResult.OK ) ) == true )
            {
                if( bRes = SaveTemplate( _template_path, false, null ) )
                {
                    SaveAlbumPageAsTemplate = dlg.SaveAsTemplateSet;
                }
            }
            else
            {
                bRes = ( dr == DialogResult.No );
            }
            return bRes;
        }

        /// <summary>
        /// Values pass through unchanged unless the editor unit is inches.
        /// </summary>
        public double CurrentUnitToCm( double x )
        {
            if( m_visualEditor.m_unit != UnitTypes.Inch )
            {
                return x;
            }
            return MeasureUnit.InchToCm( x );
        }

        public double CmToCurrentUnit( double x )
        {
            if( m_visualEditor.m_unit != UnitTypes.Inch )
            {
                return x;
            }
            return MeasureUnit.CmToInch( x );
        }

        /// <summary>
        /// Resets the form to an empty template. It clears the image, masks, builder and elements,
        /// then reloads output sets to choose the paper size and sets a white background.
        /// GetDataFromControls then copies the reset control values into _template_file before the
        /// preview is redrawn.
        /// </summary>
        public void Clean()
        {
            m_realModeImage = null;
            txtMask.Text = String.Empty;
            txtExternalMask.Text = String.Empty;

            m_builder.Clean();

            m_visualEditor.ClearElements();

            m_visualEditor.ReadOutputSets();

            // The trim is set to none before the paper controls change, and then to even distribution
            // before the controls are read back. The grid spacing is the user's, kept in the ini file.
            autoTrimCtl.SelectedIndex = ( int )AutoTrimTypes.none;
            // The first output set supplies the paper size, stored in centimetres and shown in the
            // current unit. The def_height and def_width values are used when no output set
            // exists.
            if( m_visualEditor.m_outputSets.Count > 0 )
            {
                OutputSetData s = ( OutputSetData )m_visualEditor.m_outputSets[ 0 ];
                paperHCtl.Text = m_visualEditor.CmToCurrentUnit( s.Height ).ToString();
                paperWCtl.Text = m_visualEditor.CmToCurrentUnit( s.Width ).ToString();
            }
            else
            {
                paperHCtl.Text = m_visualEditor.CmToCurrentUnit( def_height ).ToString();
                paperWCtl.Text = m_visualEditor.CmToCurrentUnit( def_width ).ToString();
            }

            bgColorCtl.BackColor = Color.White;

            autoTrimCtl.SelectedIndex = ( int )AutoTrimTypes.perBoarder;

            GetDataFromControls();

            PreviewPicture.Refresh();
        }

        private void fileSaveAsMnu_Click( object sender, System.EventArgs e )
        {
            SaveTemplateAs();
        }

        /// <summary>
        /// An empty path means the template was never saved, so Save falls back to Save As.
        /// </summary>
        private void fileSaveMnu_Click( object sender, System.EventArgs e )
        {
            if( _template_path == "" )
            {
                SaveTemplateAs();
                return;
            }

            SaveTemplate( _template_path, false, null );
        }

        /// <summary>
        /// Checks per template type before Save As. PhotoCards need a frame file. Albums and
        /// composites need one only when the background is an image frame. OmniPrint templates need
        /// a valid shrink. Any other type returns false, so Save As does nothing for it.
        /// </summary>
        private bool DataIsReady()
        {
            bool bRes = false;

            switch( _template_file.TemplateType )
            {
                case TemplateSingleTypes.PhotoCards: // cards template
                    if( !( bRes = ( _template_file.BgElement.FrameFilename != String.Empty ) ) )
                    {
                        MessageBox.Show( TelbeLia.Utilities.ApplicationTexts.Global.Text( 8023 ),
                               TelbeLia.Utilities.ApplicationTexts.Global.Text( 3 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    }
                    break;

                case TemplateSingleTypes.DigitalAlbum: // album template
                case TemplateSingleTypes.Composite: // composite template
                    if( _template_file.BgElement.Type == BgFileElement.BgType.ImageFrame )
                    {
                        if( !( bRes = ( _template_file.BgElement.FrameFilename != String.Empty ) ) )
                        {
                            MessageBox.Show( TelbeLia.Utilities.ApplicationTexts.Global.Text( 8023 ),
                                   TelbeLia.Utilities.ApplicationTexts.Global.Text( 3 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        }
                    }
                    else
                    {
                        bRes = true;
                    }
                    break;

                case TemplateSingleTypes.OmniPrintTemplate:
                    bRes = CheckShrinkValue();
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// Returns false if validation fails, the dialog is cancelled or the save fails. The path
        /// is set before saving, so it stays set even when that save fails.
        /// </summary>
        private bool SaveTemplateAs()
        {
            bool bRes = false;
            if( ( bRes = DataIsReady() ) != false )
            {
                // Resetting the working directory makes relative paths used while the dialog runs
                // resolve against the application folder.
                Directory.SetCurrentDirectory( Application.StartupPath );
                // Control values are copied into the template first, so the dialog sees the
                // current sizes and colours.
                GetDataFromControls();
                SaveAsDlg dlg = new SaveAsDlg( _database, _template_file );
                dlg.m_baseFolder = m_baseFolder = GetBaseFolder( _template_file.TemplateType );
                dlg.Icon = this.Icon;
                if( ( bRes = ( dlg.ShowDialog() == DialogResult.OK ) ) == true )
                {
                    SetTemplatePath( dlg.m_path );
                    bRes = SaveTemplate( _template_path, false, dlg.m_outputSet );
                }
            }
            return bRes;
        }

        /// <summary>
        /// The shrink is removed from both sides, so every element must be wider and taller than
        /// twice the shrink. Example: width 3 with shrink 1.5 gives 3 - 3 = 0 and is rejected. The
        /// first failing element shows the message; an empty element list passes.
        /// </summary>
        private bool CheckShrinkValue()
        {
            // The control and the element sizes both hold the current unit.
            double x = ( double )shrinkCtl.Value;
            for( int i = 0; i < m_visualEditor.m_elements.Count; i++ )
            {
                TmplFileElement element = ( TmplFileElement )m_visualEditor.m_elements[ i ];
                if( element.WidthReal - 2.0 * x <= 0 || element.HeightReal - 2.0 * x <= 0 )
                {
                    MessageBox.Show( TelbeLia.Utilities.ApplicationTexts.Global.Text( 8024 ),
                        TelbeLia.Utilities.ApplicationTexts.Global.Text( 2 ) );
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies control values, entered in the current unit, into the template in centimetres.
        /// </summary>
        private void GetDataFromControls()
        {
            _template_file.SizeX = CurrentUnitToCm( Convert.ToDouble( paperWCtl.Value ) );
            _template_file.SizeY = CurrentUnitToCm( Convert.ToDouble( paperHCtl.Value ) );
            _template_file.Shrink = CurrentUnitToCm( ( double )shrinkCtl.Value );

            // The trim type is taken from the selected item's id, while SetControlsData selects by
            // index. The item order must therefore match the enum values.
            _template_file.AutoTrim = ( AutoTrimTypes )( ( NameIDData )autoTrimCtl.Items[ autoTrimCtl.SelectedIndex ] ).m_id;
            // A disabled swatch leaves the template's background colour untouched.
            if( this.bgColorCtl.Enabled )
                _template_file.BgElement.BgColor = this.bgColorCtl.BackColor;
            _template_file.BgElement.FrameToImage = ( long )frameToImageCtl.Value;
            _template_file.BgElement.ImageToFrame = ( long )imageToFrameCtl.Value;
        }

        /// <summary>
        /// Reverse of GetDataFromControls: template centimetres are converted to the current unit
        /// for the controls. The Tag also keeps the colour.
        /// </summary>
        private void SetControlsData()
        {
            paperHCtl.Value = ( decimal )CmToCurrentUnit( _template_file.SizeY );
            paperWCtl.Value = ( decimal )CmToCurrentUnit( _template_file.SizeX );
            shrinkCtl.Value = ( decimal )CmToCurrentUnit( _template_file.Shrink );

            autoTrimCtl.SelectedIndex = ( int )_template_file.AutoTrim;
            bgColorCtl.Tag = bgColorCtl.BackColor = _template_file.BgElement.BgColor;
            frameToImageCtl.Value = ( int )_template_file.BgElement.FrameToImage;
            imageToFrameCtl.Value = ( int )_template_file.BgElement.ImageToFrame;
        }

        /// <summary>
        /// For a rooted path, returns true only if the path starts with folder (ignoring case) and
        /// the file exists; fileName is left as is. A relative name is tried in folder, then in
        /// each direct subfolder only. On success fileName becomes the full path. Example:
        /// "star.png" found in "C:\Clip\Shapes" becomes "C:\Clip\Shapes\star.png".
        /// </summary>
        private bool FindFirstFile( string folder, ref string fileName )
        {
            bool bRes = false;
            if( Path.IsPathRooted( fileName ) )
            {
                // The length check keeps the prefix comparison below from running past the end of
                // the directory part.
                if( ( bRes = folder.Length <= Path.GetDirectoryName( fileName ).Length ) != false )
                {
                    if( ( bRes = string.Compare( folder, 0, fileName, 0, folder.Length, true, CultureInfo.InvariantCulture ) == 0 ) != false )
                    {
                        bRes = File.Exists( fileName );
                    }
                }
            }
            else
            {
                string sFullPath = Path.Combine( folder, fileName );
                if( ( bRes = File.Exists( sFullPath ) ) != true )
                {
                    string[] dirs = Directory.GetDirectories( folder );
                    foreach( string dir in dirs )
                    {
                        if( ( bRes = File.Exists( sFullPath = Path.Combine( dir, fileName ) ) ) != false )
                        {
                            break;
                        }
                    }
                }

                if( bRes )
                {
                    fileName = sFullPath;
                }
            }
            return bRes;
        }

        private bool IsStandardClipart( string fileName )
        {
            // fileName is passed by value here, so the resolved path is discarded and only the
            // found result is returned.
            return FindFirstFile( _commonConfigData.ClipartFolder, ref fileName );
        }

        private bool IsStandardBackground( string fileName )
        {
            return FindFirstFile( _commonConfigData.BackgroundFolder, ref fileName );
        }

        /// <summary>
        /// Returns false without copying when both paths are the same string, ignoring case; paths
        /// are not normalised first. Attributes are reset before overwriting an existing target and
        /// again after copying, so the copy keeps no read-only flag. Any exception is reported
        /// through OnException and gives false.
        /// </summary>
        private bool CopyRoutine( string srcFile, string dstFile )
        {
            bool bRes = false;
            if( ( bRes = string.Compare( srcFile, dstFile, true, CultureInfo.InvariantCulture ) != 0 ) != false )
            {
                try
                {
                    if( File.Exists( dstFile ) )
                    {
                        File.SetAttributes( dstFile, FileAttributes.Normal );
                    }
                    File.Copy( srcFile, dstFile, true );
                    File.SetAttributes( dstFile, FileAttributes.Normal );
                    bRes = true;
                }
                catch( Exception e )
                {
                    TelbeLia.Utilities.TemplateVisualEditor.OnException( e );
                    bRes = false;
                }
            }
            return bRes;
        }
    }
}
