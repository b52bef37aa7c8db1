/*
 * Drives the template editor's Edit menu, its context-menu copy and several form controls, all
 * working on the elements selected in m_visualEditor. Each time the Edit menu opens,
 * OnMnuItEditPopup works out every item's enabled, visible and checked state from the current
 * selection, the ReadConfiguration flag and the template's background layout. The click handlers
 * change the selection through m_visualEditor and then call UpdateDisplayedTemplate to redraw.
 * Opacity editing spans three calls that share _arSelectedIndices: SetElementOpaqueBegin stores
 * the indices, SetElementOpaque applies values to them, and SetElementOpaqueEnd clears them. The
 * file also handles mask choice, which rejects a file named mask.png, the frame-method choice and
 * output-set database records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using TelbeLia;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.Utilities;
using TelbeLia.Database;

namespace TelbeLia.TemplateMaker
{
		
	internal partial class MainForm : System.Windows.Forms.Form
	{
		#region Method Handlers
		/// <summary>
		/// Context-menu twin of mnuSwitchOrientation_Click; the editor flips the selection first,
		/// then the form redraws so the change shows.
		/// </summary>
		private void mnuContSwitchOrientation_Click(object sender, System.EventArgs e)
		{
			//Execute
			this.m_visualEditor.SwitchSelectedElementsOrientation();

			//Update form
			this.UpdateDisplayedTemplate();
		}

		private void mnuSwitchOrientation_Click(object sender, System.EventArgs e)
		{
			//Execute
			this.m_visualEditor.SwitchSelectedElementsOrientation();

			//Update form
			this.UpdateDisplayedTemplate();		
		}

		/// <summary>
		/// Redraws after the editor's edit call so any property change shows in the displayed
		/// template.
		/// </summary>
		private void mnuProperties_Click(object sender, System.EventArgs e)
		{
			//Edit
			this.m_visualEditor.EditSelectedElement();

			//Update form
			this.UpdateDisplayedTemplate();
		}
		#endregion

		#region mnuItEdit_Popup Event Handlers
		/// <summary>
		/// Any-of rule: returns true as soon as one selected unlocked element is BG, Pic, Bmp or
		/// Text. An empty selection leaves the result false.
		/// </summary>
		private bool EnableMnuSwitchOrientationItem()
		{
			bool ret_code=false;

			int[] se=this.m_visualEditor.GetSelectedUnlockedElementIndices();
			TmplFileElement el;
			for(int x=0;x<se.Length;x++)
			{
				el =(TmplFileElement)this.m_visualEditor.m_elements[se[x]];
				ret_code=el.Type==TmplFileElement.ElTypes.BG ||
					el.Type==TmplFileElement.ElTypes.Pic ||
					el.Type==TmplFileElement.ElTypes.Bmp ||
					el.Type==TmplFileElement.ElTypes.Text;
				if(ret_code)
				{
					break;
				}
			}			
			return ret_code;
		}

		/// <summary>
		/// Needs exactly one selected element, locked or not, and that element must not be View or
		/// Stamp.
		/// </summary>
		private bool EnableMnuElementPropertiesItem()
		{
			bool ret_code=false;
			
			int[] se=this.m_visualEditor.GetSelectedElementIndices();
			// The assignment makes the count test the result, so with zero or two or more selected
			// elements the method returns false without reading any element.
			if(ret_code=se.Length==1)
			{
				TmplFileElement el =(TmplFileElement)this.m_visualEditor.m_elements[se[0]];
				ret_code=el.Type !=TmplFileElement.ElTypes.View &&
					el.Type !=TmplFileElement.ElTypes.Stamp;
			}
			
			return ret_code;
		}

		/// <summary>
		/// All-of rule: stays true only while each selected unlocked element is neither View, Stamp
		/// nor Static, and stops at the first one that fails. With no unlocked selection the loop
		/// never runs and the result stays false.
		/// </summary>
		private bool EnableElementSwitchOrientation()
		{
			bool ret_code=false;

			int[] se=this.m_visualEditor.GetSelectedUnlockedElementIndices();
			TmplFileElement el;
	
			for(int x=0;x<se.Length;x++)
			{
				el =(TmplFileElement)this.m_visualEditor.m_elements[se[x]];
				ret_code=el.Type !=TmplFileElement.ElTypes.View &&
					el.Type !=TmplFileElement.ElTypes.Stamp &&
					el.Type !=TmplFileElement.ElTypes.Static;				
				if(!ret_code)
				{
					break;
				}				
			}

			return ret_code;
		}

		/// <summary>
		/// Rotating needs at least one unlocked selected element.
		/// </summary>
		private bool EnableElementRotate()
		{
			return this.m_visualEditor.GetSelectedUnlockedElementIndices().Length>0;
		}
		/// <summary>
		/// Align and space need two or more selected elements, whatever their lock state.
		/// </summary>
		private bool EnableElementMoveOperation()
		{
			return this.m_visualEditor.GetSelectedElementIndices().Length>1;
		}

		private bool EnableCenterInPageOperation()
		{
			int[] se=this.m_visualEditor.GetSelectedUnlockedElementIndices();			
			return se.Length>0;
		}

		/// <summary>
		/// Needs at least two unlocked elements and no View or Stamp among them. For example, [Pic,
		/// Stamp] passes the count test, but the loop stops at Stamp and returns false.
		/// </summary>
		private bool EnableMakeSameSizeOperation()
		{
			int[] se=this.m_visualEditor.GetSelectedUnlockedElementIndices();			
			bool b;
			if(b=se.Length>1)
			{
				TmplFileElement el;
				for(int x=0;x<se.Length;x++)
				{
					el =(TmplFileElement)this.m_visualEditor.m_elements[se[x]];
					b=el.Type !=TmplFileElement.ElTypes.View &&
						el.Type !=TmplFileElement.ElTypes.Stamp;
					if(!b)
					{
						break;
					}				
				}
			}
			return b;
		}

		/// <summary>
		/// The work sits in OnMnuItEditPopup so that contextMenu_Popup can run the same state
		/// refresh before it clones the items.
		/// </summary>
		private void mnuItEdit_Popup(object sender, System.EventArgs e)
		{
			this.OnMnuItEditPopup();
		}

		private void OnMnuItEditPopup()
		{		
			this.mnuProperties.Enabled=this.EnableMnuElementPropertiesItem();
			this.mnuSwitchOrientation.Enabled=this.EnableMnuSwitchOrientationItem();

			this.menuItemRotate.Enabled=this.EnableElementRotate();			
			// This replaces the value set by EnableMnuSwitchOrientationItem above, so the item's
			// final state follows this rule.
			this.mnuSwitchOrientation.Enabled=this.EnableElementSwitchOrientation();
			this.menuItemAlign.Enabled=this.menuItemSpace.Enabled=this.EnableElementMoveOperation();
			this.menuItemCenter.Enabled=this.EnableCenterInPageOperation();
			this.menuItemMakeSize.Enabled=this.EnableMakeSameSizeOperation();

			// Centering across the spread only applies to album pages laid out as spreads.
			this.mnuItemHCenterInSpread.Visible=this.TemplateType==TemplateSingleTypes.AlbumPage &&
					this.IsSpreadAlbumPage;

			int[] sel_idx=this.m_visualEditor.GetSelectedUnlockedElementIndices();
			this.menuItemRotate.Enabled=sel_idx.Length >0;
			if(this.ReadConfiguration)
			{
				sel_idx=this.m_visualEditor.GetSelectedElementIndices();
			}
			
			this.menuItemRotate.Enabled=this.mnuItmOrder.Enabled=
				this.mnuItmSendToBack.Enabled=this.mnuItmBringToFront.Enabled=sel_idx.Length>0;
			// Moving one step backward or forward only works on a single element, so these items
			// need exactly one selected.
			this.mnuItmMoveBackward.Enabled=this.mnuItmMoveForward.Enabled=
				sel_idx.Length==1;

			// The lock submenu is shown only when ReadConfiguration is set. When nothing is
			// selected in the element list it is disabled, and its check marks keep their earlier
			// state.
			if(this.mnuElementLock.Visible=this.ReadConfiguration)
			{
				if(this.mnuElementLock.Enabled=this.m_visualEditor.m_listElements.SelectedIndices.Count>0)
				{
					this.mnuElLockFixedSize.Visible=true;
					TmplFileElement el=null;
					int[] se=this.m_visualEditor.GetSelectedElementIndices();
					for(int x=0;x<se.Length;x++)
					{
						el =(TmplFileElement)this.m_visualEditor.m_elements[se[x]];
						// Picture, bitmap and stamp instances cannot take the fixed-size lock, so
						// one of them anywhere in the selection hides that choice.
						if(el is PicInstance || el is BmpInstance || el is StampInstance)
						{
							this.mnuElLockFixedSize.Visible=false;
							break;
						}
					}
					// et starts as Locked and GetLockForSelectedElements may overwrite it through
					// ref. On true, the matching item is checked; on false, all three check marks
					// are cleared.
					EditTypes et=EditTypes.Locked;			
					if(this.m_visualEditor.GetLockForSelectedElements(ref et))
					{
						this.CheckLockMnuItem(et);
					}
					else
					{
						this.UncheckLockMnuItem();						
					}					
				}
			}

			// The background-lock submenu is rebuilt on every popup, so it is cleared first to
			// stop items piling up from earlier openings.
			this.mnuItemBackgroundLock.MenuItems.Clear();
			// It is visible only for album pages under ReadConfiguration whose background is
			// Multiple. The nested assignments below can hide it again.
			if(this.mnuItemBackgroundLock.Visible=this.ReadConfiguration
				&& this._template_type==TemplateSingleTypes.AlbumPage)
			{
				if(this.mnuItemBackgroundLock.Visible=
					this._template_file.BgElement.Type==BgFileElement.BgType.Multiple)
				{
					if(this._template_file.BgElement.Layout==
						BgFileElement.MultipleBgLayout.OverAlbumBg)
					{
						// For the OverAlbumBg layout the submenu appears only when the center
						// background holds a PicInstance.
						if(this.mnuItemBackgroundLock.Visible=this._template_file.BgElement.Center.Template!=null
								&& this._template_file.BgElement.Center.Template is PicInstance)
						{							
							// These handlers write EditType straight onto the background template
							// and do not redraw. They read BgElement.Center when clicked, not when
							// built.
							MenuItem mnuLock=new MenuItem(ApplicationTexts.Global.Text(13068),																			
								(sender,e)=> {
									this._template_file.BgElement.Center.Template.EditType=
													EditTypes.Locked;									
								});

							MenuItem mnuFixedSize=new MenuItem(ApplicationTexts.Global.Text(13069),																
								(sender,e)=> {
									this._template_file.BgElement.Center.Template.EditType=
													EditTypes.FixedSize;
								});
							
							// FixedSize and ReadOnly both show as the fixed-size choice; any other
							// edit type shows the lock choice as checked.
							if(this._template_file.BgElement.Center.Template.EditType==EditTypes.FixedSize
									|| this._template_file.BgElement.Center.Template.EditType==EditTypes.ReadOnly)
							{
								mnuFixedSize.Checked=true;
							}
							else
							{
								mnuLock.Checked=true;
							}                    

							this.mnuItemBackgroundLock.MenuItems.Add(mnuLock);                    
							this.mnuItemBackgroundLock.MenuItems.Add(mnuFixedSize);
						}
					}
					else if(this._template_file.BgElement.Layout==
						BgFileElement.MultipleBgLayout.Double)
					{

						// Each side counts only when it holds a PicInstance.
						bool bLeftBg=this._template_file.BgElement.Left.Template!=null
								&& this._template_file.BgElement.Left.Template is PicInstance;
						bool bRightBg=this._template_file.BgElement.Right.Template!=null
							&& this._template_file.BgElement.Right.Template is PicInstance;
					

						// The parent shows when either side qualifies. A side without a picture
						// still gets an entry, but it is disabled and has no children.
						if(this.mnuItemBackgroundLock.Visible= bLeftBg|| bRightBg)
						{
							MenuItem mnuItLeftBg=new MenuItem(ApplicationTexts.Global.Text(10906));
							MenuItem mnuItRightBg=new MenuItem(ApplicationTexts.Global.Text(10907));
							if(mnuItLeftBg.Enabled=bLeftBg)
							{							
								MenuItem mnuLock=new MenuItem(ApplicationTexts.Global.Text(13068),																			
									(sender,e)=> {
										this._template_file.BgElement.Left.Template.EditType=
											EditTypes.Locked;																				
									});

								MenuItem mnuFixedSize=new MenuItem(ApplicationTexts.Global.Text(13069),																	
									(sender,e)=> {
										this._template_file.BgElement.Left.Template.EditType=
											EditTypes.FixedSize;
										
 									});
														
								if(this._template_file.BgElement.Left.Template.EditType==EditTypes.FixedSize
									|| this._template_file.BgElement.Left.Template.EditType==EditTypes.ReadOnly)
								{
									mnuFixedSize.Checked=true;
								}
								else
								{
									mnuLock.Checked=true;
								}

                    			mnuItLeftBg.MenuItems.Add(mnuLock);                    
								mnuItLeftBg.MenuItems.Add(mnuFixedSize);

							}

							if(mnuItRightBg.Enabled=bRightBg)
							{							
								MenuItem mnuLock=new MenuItem(ApplicationTexts.Global.Text(13068),																	
									(sender,e)=> {
										this._template_file.BgElement.Right.Template.EditType=
											EditTypes.Locked;										
									});

								MenuItem mnuFixedSize=new MenuItem(ApplicationTexts.Global.Text(13069),															
									(sender,e)=> {
										this._template_file.BgElement.Right.Template.EditType=
											EditTypes.FixedSize;										
									});
							
								if(this._template_file.BgElement.Right.Template.EditType==EditTypes.FixedSize
									|| this._template_file.BgElement.Right.Template.EditType==EditTypes.ReadOnly)
								{
									mnuFixedSize.Checked=true;
								}
								else
								{
									mnuLock.Checked=true;
								}

                    			mnuItRightBg.MenuItems.Add(mnuLock);                    
								mnuItRightBg.MenuItems.Add(mnuFixedSize);
							}
							this.mnuItemBackgroundLock.MenuItems.Add(mnuItLeftBg);
							this.mnuItemBackgroundLock.MenuItems.Add(mnuItRightBg);
						}
					}
					else
					{
						// Multiple backgrounds with any other layout offer no background lock.
						this.mnuItemBackgroundLock.Visible=false;
					}
				}
			}

			// The separator follows the background-lock item, so it never appears alone.
			this.mnuItEdSep1.Visible=mnuItemBackgroundLock.Visible;
			
			this.mnuElementOpaque.Enabled=this.EnableEditOpaque();
		}

		#endregion

		#region Other Method Handlers
		/// <summary>
		/// Needs a selection that is neither empty nor every item, since moving all elements
		/// changes nothing.
		/// </summary>
		private void mnuItmContSendToBack_Click(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_listElements.SelectedIndices.Count > 0 &&
				this.m_visualEditor.m_listElements.SelectedIndices.Count <
				this.m_visualEditor.m_listElements.Items.Count)
			{
				int [] indices=
					new int[this.m_visualEditor.m_listElements.SelectedIndices.Count];
				// SelectedIndices is copied into an array because SendToBack takes an int array.
				this.m_visualEditor.m_listElements.SelectedIndices.CopyTo(indices,0);
				this.m_visualEditor.SendToBack(indices);
				// After each reorder the read-only elements are sent to the front again, so they
				// stay on top whatever the user moved.
				this.m_visualEditor.SendToFront(
					this.m_visualEditor.GetReadonlyElementIndices());
				this.UpdateDisplayedTemplate();
			}			
		}

		private void mnuItmContBringToFront_Click(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_listElements.SelectedIndices.Count > 0 &&
				this.m_visualEditor.m_listElements.SelectedIndices.Count <
				this.m_visualEditor.m_listElements.Items.Count)
			{
				int [] indices=
					new int[this.m_visualEditor.m_listElements.SelectedIndices.Count];
				this.m_visualEditor.m_listElements.SelectedIndices.CopyTo(indices,0);
				this.m_visualEditor.SendToFront(indices);
				this.m_visualEditor.SendToFront(
					this.m_visualEditor.GetReadonlyElementIndices());
				this.UpdateDisplayedTemplate();
			}
		}

		private void mnuItmContMoveBackward_Click(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_listElements.SelectedIndices.Count == 1)
			{
				this.m_visualEditor.MoveBackward(
						this.m_visualEditor.m_listElements.SelectedIndices[0]);
				this.m_visualEditor.SendToFront(
					this.m_visualEditor.GetReadonlyElementIndices());
				this.UpdateDisplayedTemplate();
			}
		}

		private void mnuItmContMoveForward_Click(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_listElements.SelectedIndices.Count == 1)
			{
				this.m_visualEditor.MoveForward(
						this.m_visualEditor.m_listElements.SelectedIndices[0]);
				this.m_visualEditor.SendToFront(
					this.m_visualEditor.GetReadonlyElementIndices());	
				this.UpdateDisplayedTemplate();
			}
		}

		private void mnuItmElementOpaque_Click(object sender, System.EventArgs e)
		{
			this.SetElementOpaqueBegin();
		}

		/// <summary>
		/// Starts an opacity edit. _arSelectedIndices is reset first, so if no element qualifies,
		/// SetElementOpaque finds nothing to change.
		/// </summary>
		private void SetElementOpaqueBegin()
		{
			this._arSelectedIndices=null;
			int[] sel_idx=this.m_visualEditor.GetSelectedElementIndices();

			if(sel_idx.Length>0)
			{
				bool bValInOptions=false;				
				TmplFileElement el=null;					
				// Looks for the first selected element that can take opacity. The loop breaks on
				// it, so el is that element when bValInOptions ends true.
				for(int x=0;x<sel_idx.Length;x++)
				{
					el=(TmplFileElement)this.m_visualEditor.m_elements[sel_idx[x]];
					// Static and OLE container elements always qualify.
					bValInOptions=el.Type==TmplFileElement.ElTypes.Static||el.Type==TmplFileElement.ElTypes.OLEContainer;
					if(bValInOptions)
					{
						break;
					}
					else if(el.Type==TmplFileElement.ElTypes.BG)
					{
						// A BG element qualifies only when the template background is not a plain
						// color; a color background is skipped and the search goes on.
						if(!(bValInOptions=this._template_file.BgElement.Type!=BgFileElement.BgType.Color))
						{
							continue;
						}
						else
						{
							break;
						}
					}
					else if(el.Type==TmplFileElement.ElTypes.Pic ||
						el.Type==TmplFileElement.ElTypes.Bmp)
					{
						// Pictures and bitmaps qualify unless their edit type is FixedSize or
						// ReadOnly.
						bValInOptions=el.EditType!=EditTypes.FixedSize 
							&& el.EditType!=EditTypes.ReadOnly;
						if(bValInOptions)
						{
							break;
						}
					}
				}
				if(bValInOptions)
				{
					// The dialog starts from the first eligible element's values, not from a blend
					// of the whole selection.
					this._element_opaque_dlg.BgOpacity=
						el.Opacity;
					this._element_opaque_dlg.BgBackColor=
						el.BackColor;
					// Every selected index is stored, including ineligible ones; SetElementOpaque
					// runs the same eligibility checks again before it writes.
					this._arSelectedIndices=sel_idx;						
					this._element_opaque_dlg.Show();
				}
			}
		}

		/// <summary>
		/// Applies the dialog's values to the stored elements that pass the rules used in
		/// SetElementOpaqueBegin. With no stored indices it does nothing.
		/// </summary>
		private void SetElementOpaque(int opacity,Color back_color)
		{
			if(this._arSelectedIndices!=null &&
				this._arSelectedIndices.Length>0)
			{
				TmplFileElement el=null;

				for(int x=0;x<this._arSelectedIndices.Length;x++)
				{
					el=(TmplFileElement)this.m_visualEditor.m_elements[this._arSelectedIndices[x]];
					if(el.Type==TmplFileElement.ElTypes.Static||el.Type==TmplFileElement.ElTypes.OLEContainer)
					{
						el.Opacity=opacity;
						el.BackColor=back_color;
					}					
					else if(el.Type==TmplFileElement.ElTypes.BG)
					{
						if(this._template_file.BgElement.Type!=BgFileElement.BgType.Color)
						{
							el.Opacity=opacity;
							el.BackColor=back_color;
						}
					}
					else if(el.Type==TmplFileElement.ElTypes.Pic ||
						el.Type==TmplFileElement.ElTypes.Bmp)
					{
						if(el.EditType!=EditTypes.FixedSize 
							&& el.EditType!=EditTypes.ReadOnly)
						{
							el.Opacity=opacity;
							el.BackColor=back_color;
						}
					}					
				}		
			}
		}

		/// <summary>
		/// Ends the edit: it drops the stored indices, resets the dialog to 100 opacity and a
		/// transparent color for next time, and redraws.
		/// </summary>
		private void SetElementOpaqueEnd()
		{
			this._arSelectedIndices=null;
			this._element_opaque_dlg.Hide();
			this._element_opaque_dlg.BgOpacity=100;
			this._element_opaque_dlg.BgBackColor=Color.Transparent;
			this.UpdateDisplayedTemplate();
		}

		/// <summary>
		/// Contact sheets never allow opacity. Otherwise the Static, Pic, Bmp or OLEContainer types
		/// enable it at once, whatever the element's edit type.
		/// </summary>
		private bool EnableEditOpaque()
		{
			bool bRet=false;
			if(this._template_file.TemplateType!=TemplateSingleTypes.ContactSheet)
			{
				int[] sel_idx=this.m_visualEditor.GetSelectedElementIndices();
				if(bRet=sel_idx.Length>0)
				{				
					TmplFileElement el=null;					
					for(int x=0;x<sel_idx.Length;x++)
					{
						el=(TmplFileElement)this.m_visualEditor.m_elements[sel_idx[x]];
						bRet=el.Type==TmplFileElement.ElTypes.Static ||
							el.Type==TmplFileElement.ElTypes.Pic ||
							el.Type==TmplFileElement.ElTypes.Bmp||
							el.Type==TmplFileElement.ElTypes.OLEContainer;
						if(bRet)
						{
							break;
						}
						else if(el.Type==TmplFileElement.ElTypes.BG)
						{
							// A BG element sets the result without breaking, so a later element
							// can overwrite it. For example, [BG over a picture background, Text]
							// ends false because Text sets bRet to false.
							bRet=!(this._template_file.BgElement.Type==BgFileElement.BgType.Color);							
						}
					}
				}
			}
			else
			{
				bRet=false;
			}
			return bRet;
		}

		private void mnuElementOpaque_Click(object sender, System.EventArgs e)
		{
			this.SetElementOpaqueBegin();
		}

		#endregion

		#region contextMenu Event Handlers
		/// <summary>
		/// The context menu is rebuilt by first refreshing the Edit menu's states and then cloning
		/// each of its items.
		/// </summary>
		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			this.contextMenu.MenuItems.Clear();
			this.OnMnuItEditPopup();
			foreach (MenuItem mi in this.mnuItEdit.MenuItems)
			{
				// CloneMenu copies the item with its current states, subitems and click handlers,
				// so the clone behaves like the Edit menu item.
				this.contextMenu.MenuItems.Add(mi.CloneMenu());
			}
		}
		#endregion
		/// <summary>
		/// The Opaque tool needs an actual background template: the center one for OverAlbumBg,
		/// either side for Double, or a Single background.
		/// </summary>
		private void mnuTools_Popup(object sender, System.EventArgs e)
		{
			#region "Opaque" mnu item
			if(this._template_file.BgElement.Type==BgFileElement.BgType.Multiple)
			{
				if(this._template_file.BgElement.Layout==
					BgFileElement.MultipleBgLayout.OverAlbumBg)
				{
					this.mnuOpaque.Enabled=this._template_file.BgElement.Center.Template!=null;
				}
				else if(this._template_file.BgElement.Layout==
					BgFileElement.MultipleBgLayout.Double)
				{
					this.mnuOpaque.Enabled=this._template_file.BgElement.Right.Template!=null
						||this._template_file.BgElement.Left.Template!=null;
				}
				else 
				{
					this.mnuOpaque.Enabled=false;
				}
			}
			else
			{
				this.mnuOpaque.Enabled=(this._template_file.BgElement.Type
											==BgFileElement.BgType.Single);
			}
			#endregion
		}

		/// <summary>
		/// Compares the combo text with localized labels. Text that matches none leaves FrameMethod
		/// unchanged.
		/// </summary>
		private void cmbFrameMethod_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(cmbFrameMethod.Text==ApplicationTexts.Global.Text(483)) //3D
				this._template_file.FrameMethod=FrameMethod.EmbossingWithStamps;
			else if(cmbFrameMethod.Text==ApplicationTexts.Global.Text(480)) //Mat
				this._template_file.FrameMethod=FrameMethod.BorderMat;
			else if(cmbFrameMethod.Text==ApplicationTexts.Global.Text(481)) //Shadow
				this._template_file.FrameMethod=FrameMethod.Shadow;
			else if(cmbFrameMethod.Text==ApplicationTexts.Global.Text(482))  //Mat & Shadow
				this._template_file.FrameMethod=FrameMethod.BorderMatAndShadow;

			// Redraws only while m_visualEditor.m_calc is true; the same check gates the shrink
			// and auto-trim handlers below.
			if(this.m_visualEditor.m_calc)
				this.UpdateDisplayedTemplate();
		}

		/// <summary>
		/// Returns true when NewOutputSet returns non-zero. The paper list is written only in that
		/// case.
		/// </summary>
		private bool CreateOutputSet(long templateId,double width,double height,OutputTypes outputType,string cmDisplay,string inchDisplay)
		{
			bool ret=false;			
			DBOutputSet dbos=new DBOutputSet(this._database.Handle);
			OutputSetData osd=new OutputSetData();
			// Sizes are stored with the longer side as Width, rounded to two decimals. For
			// example, width 10.123 and height 15.456 store Width 15.46 and Height 10.12.
			osd.Width=Math.Round(Math.Max(width,height),2);
			osd.Height=Math.Round(Math.Min(width,height),2);
			osd.OutputType=outputType;
			osd.TemplateId=templateId;
			osd.CmDisplay=cmDisplay;
			osd.InchDisplay=inchDisplay;

			// The new set is placed after every existing one in the ordering.
			osd.Ordering=dbos.ReadOutputSetMaxOrdering()+1;
			
			if(ret=0!=dbos.NewOutputSet(osd))
			{
				// Three papers are all switched on; osd.ID is read after the insert.
				ArrayList arPapers=new ArrayList(new bool[]{true,true,true});
				dbos.UpdateOutputSetPapers(osd.ID,arPapers);
			}

			return ret;
		}

		/// <summary>
		/// Returns true if a Picture set of the normalized size already exists, and creates nothing
		/// in that case.
		/// </summary>
		private bool CreatePictureOutputSet(double width,double height)
		{
			bool ret=false;
			double nWidth=Math.Round(Math.Max(width,height),2);
			double nHeight=Math.Round(Math.Min(width,height),2);
			DBOutputSet dbos=new DBOutputSet(this._database.Handle);

			if(!(ret=dbos.FindOutputSet(nWidth,nHeight,OutputTypes.Picture).Count>0))
			{
				// Produces names such as Pic_15.46x10.12, and a second name from the same sizes
				// converted from centimeters to inches. string.Format uses the current culture, so
				// the decimal separator can vary.
				string name=string.Format("Pic_{0:0.00}x{1:0.00}",nWidth,nHeight);
				string nameInch=string.Format("Pic_{0:0.00}x{1:0.00}",MeasureUnit.CmToInch(nWidth),MeasureUnit.CmToInch(nHeight));

				ret=CreateOutputSet(0,nWidth,nHeight,OutputTypes.Picture,name,nameInch);
			}

			return ret;
		}

		/// <summary>
		/// CheckedChanged fires on both checking and unchecking, so either change closes the form.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region txtMask Event Handlers

		/// <summary>
		/// Adding masks in the dialog is allowed only when a database is attached.
		/// </summary>
		private void txtMask_Click(object sender, System.EventArgs e)
		{
			SelectMaskDlg dlg=new SelectMaskDlg();
			dlg.Icon=this.Icon;
			dlg.MasksFolder=this._commonConfigData.MaskFolder;
			dlg.AllowMasksAddition=this._database!=null;

			if(dlg.ShowDialog()==DialogResult.OK)
			{
				// A file named mask.png, in any letter case and in any folder, is refused with an
				// error message.
				if(string.Compare(System.IO.Path.GetFileName(dlg.Mask),"mask.png",true,System.Globalization.CultureInfo.InvariantCulture)!=0)
				{
					// With no elements yet, a central picture is created and selected so the mask
					// has an element to go on. The mask always goes on element 0.
					if(this.m_visualEditor.m_elements.Count==0)
					{
						this.CreateCentralPicture(true).Selected=true;
					}
					((TmplFileElement)this.m_visualEditor.m_elements[0]).Mask
								= this.txtMask.Text = dlg.Mask;
					this.UpdateDisplayedTemplate();
				}
				else
				{
					MessageBox.Show(ApplicationTexts.Global.Text(8050),
						ApplicationTexts.Global.Text(2),
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
				}
			}
		}

		private void txtMask_Leave(object sender, System.EventArgs e)
		{
			this.OnTxtMaskLeave();
		}

		/// <summary>
		/// Returns true when the typed mask is accepted. On refusal, the box goes back to element
		/// 0's mask, or is cleared when there are no elements.
		/// </summary>
		private bool OnTxtMaskLeave()
		{
			bool bRet;
			if(bRet=string.Compare(System.IO.Path.GetFileName(this.txtMask.Text),"mask.png",true,System.Globalization.CultureInfo.InvariantCulture)!=0)
			{
				if(this.m_visualEditor.m_elements.Count>0)
				{
					((TmplFileElement)this.m_visualEditor.m_elements[0]).Mask
						= this.txtMask.Text;
				}
			}
			else
			{
				MessageBox.Show(ApplicationTexts.Global.Text(8050),
					ApplicationTexts.Global.Text(2),
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
				if(this.m_visualEditor.m_elements.Count>0)
				{
					this.txtMask.Text=((TmplFileElement)this.m_visualEditor.m_elements[0]).Mask;
				}
				else
				{
					this.txtMask.Text=string.Empty;
				}
			}
			return bRet;
		}


		#endregion

		#region openDialog_FileOk Event Handlers
		/// <summary>
		/// Setting e.Cancel keeps the file dialog open, so a file named mask.png cannot be picked.
		/// </summary>
		private void openDialog_FileOk(object sender, CancelEventArgs e)
		{
			if(sender is OpenFileDialog)
			{
				OpenFileDialog dlg=(OpenFileDialog)sender;
				if(e.Cancel=string.Compare(System.IO.Path.GetFileName(dlg.FileName),"mask.png",true,System.Globalization.CultureInfo.InvariantCulture)==0)
				{
					MessageBox.Show(ApplicationTexts.Global.Text(8050),
						ApplicationTexts.Global.Text(2),
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					e.Cancel=true;
				}
			}
		}
		#endregion

		#region mnuLock Inits

		private void UncheckLockMnuItem()
		{
			this.mnuElLockUnlock.Checked=false;
			this.mnuElLockFixedSize.Checked=false;
			this.mnuElLockReadOnly.Checked=false;
		}

		/// <summary>
		/// Only one of the three lock items is checked for each handled value. Any other EditTypes
		/// value leaves the check marks as they were.
		/// </summary>
		private void CheckLockMnuItem(EditTypes eLock)
		{
			switch(eLock)
			{
				case EditTypes.Locked:
					this.mnuElLockUnlock.Checked=true;
					this.mnuElLockFixedSize.Checked=false;
					this.mnuElLockReadOnly.Checked=false;
					break;
				case EditTypes.FixedSize:					
					this.mnuElLockUnlock.Checked=false;
					this.mnuElLockFixedSize.Checked=true;
					this.mnuElLockReadOnly.Checked=false;
					break;
				case EditTypes.ReadOnly:
					this.mnuElLockUnlock.Checked=false;
					this.mnuElLockFixedSize.Checked=false;
					this.mnuElLockReadOnly.Checked=true;
					break;
			}
		}

		/// <summary>
		/// Updates the check marks, applies the lock in the editor, and redraws.
		/// </summary>
		private void SetLockForSelectedElements(EditTypes eLock)
		{
			this.CheckLockMnuItem(eLock);
			this.m_visualEditor.LockSelectedElements(eLock);
			this.UpdateDisplayedTemplate();
		}

		#endregion

		#region mnuLock Event Handlers
		/// <summary>
		/// Both handler sets map the same three items to the same three lock values.
		/// </summary>
		private void mnuItmUnlocked_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.Locked);			
		}

		private void mnuItmLockFixedSize_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.FixedSize);
		}

		private void mnuItmLockReadOnly_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.ReadOnly);
		}
		#endregion
		#region mnuLock Event Handlers2
		private void mnuElLockUnlock_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.Locked);
		}

		private void mnuElLockFixedSize_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.FixedSize);
		}

		private void mnuElLockReadOnly_Click(object sender, System.EventArgs e)
		{
			this.SetLockForSelectedElements(EditTypes.ReadOnly);
		}

		#endregion

		#region addBgBtn Event Handler
		/// <summary>
		/// Left and Bottom are in the parent's coordinates, so the menu opens just under the
		/// button.
		/// </summary>
		private void addBgBtn_Click(object sender, System.EventArgs e)
		{
			this.contextMenuClipart.Show(addBgBtn.Parent,new Point(addBgBtn.Left,addBgBtn.Bottom));			
		}

		private void miBitmap_Click(object sender, System.EventArgs e)
		{
			this.m_visualEditor.AddBitmap(this._commonConfigData.ClipartFolder);
		}

		private void miStamp_Click(object sender, System.EventArgs e)
		{
			this.m_visualEditor.AddStamp(this._commonConfigData.ClipartFolder);
		}

		#endregion

		#region shrinkCtl Event Handler
		/// <summary>
		/// Changing the shrink value redraws only while m_visualEditor.m_calc is true.
		/// </summary>
		private void shrinkCtl_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_calc)this.UpdateDisplayedTemplate();
		}
		#endregion

		#region autoTrimCtl Event Handler
		private void autoTrimCtl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.m_visualEditor.m_calc)this.UpdateDisplayedTemplate();
		}
		#endregion
	}
}
