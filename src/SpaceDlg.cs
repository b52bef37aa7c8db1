/*
 * Asks for one whole number as a modal dialog, limited to 0 to 1000 by the spinner's designer
 * settings. The caller reads it through Space once the dialog has closed with OK. OK and Cancel
 * close the dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Asks for the space, in preview pixels, that concatenating leaves between the elements.
	/// </summary>
	internal class SpaceDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label lblSpace;
		private System.Windows.Forms.NumericUpDown numSpace;

		/// <summary>
		/// The title names the direction, horizontal or vertical.
		/// </summary>
		public SpaceDlg(TemplateVisualEditor visualEditor, bool horizontal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
			// Set after SetDialogTexts, so if that call also sets the form's text, this title
			// replaces it.
			Text = ApplicationTexts.Global.Text(horizontal ? 22000 : 22001);
		}

		/// <summary>
		/// The chosen space in preview pixels.
		/// </summary>
		public int Space
		{
			// Space has no setter and the constructor sets no value, so the dialog opens at the
			// spinner's default of 0.
			get { return (int)numSpace.Value; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.lblSpace = new System.Windows.Forms.Label();
			this.numSpace = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numSpace)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSpace
			// 
			this.lblSpace.Location = new System.Drawing.Point(12, 14);
			this.lblSpace.Name = "lblSpace";
			this.lblSpace.Size = new System.Drawing.Size(80, 20);
			this.lblSpace.TabIndex = 0;
			this.lblSpace.Text = "Space:";
			this.lblSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numSpace
			// 
			this.numSpace.Location = new System.Drawing.Point(92, 14);
			this.numSpace.Maximum = new System.Decimal(new int[] {
																	 1000,
																	 0,
																	 0,
																	 0});
			this.numSpace.Name = "numSpace";
			this.numSpace.Size = new System.Drawing.Size(140, 20);
			this.numSpace.TabIndex = 1;
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(76, 50);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 2;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(157, 50);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "Cancel";
			// 
			// SpaceDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(244, 84);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblSpace,
																		  this.numSpace,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpaceDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Space";
			((System.ComponentModel.ISupportInitialize)(this.numSpace)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
