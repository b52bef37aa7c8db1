/*
 * Lets the user pick a colour either from a grid of sixteen palette swatches or by typing its
 * parts into number boxes, and shows the result in a sample panel. The dialog's one colour lives
 * in _selectedColor. Two paths feed it: the SelectedColor setter (used by the swatches and by
 * Choose) and numColor_ValueChanged (used by user edits). The setter raises _showingColor while it
 * fills the boxes, so their change events don't rebuild the colour. Choose wraps the whole create,
 * show and read-back sequence for callers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.GUI
{
	/// <summary>
	/// Lets the user choose a colour from a palette of standard colours or by its red, green and
	/// blue parts (and alpha in the advanced mode).
	/// </summary>
	public class ColorSelectionDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The palette; a picked colour is kept as this known colour, so it compares equal to
		/// Color.White and the like.
		/// </summary>
		private static readonly Color[] PALETTE = {
			Color.White, Color.Silver, Color.Gray, Color.Black, Color.Red, Color.Maroon, Color.Yellow, Color.Olive,
			Color.Lime, Color.Green, Color.Aqua, Color.Teal, Color.Blue, Color.Navy, Color.Fuchsia, Color.Purple };
		/// <summary>
		/// Pitch of the swatch grid; each swatch is 4 pixels smaller, which leaves a gap between
		/// neighbours.
		/// </summary>
		private const int SWATCH_SIZE = 28;

		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Panel panelPalette;
		private System.Windows.Forms.Panel panelSample;
		private System.Windows.Forms.Label lblRed;
		private System.Windows.Forms.NumericUpDown numRed;
		private System.Windows.Forms.Label lblGreen;
		private System.Windows.Forms.NumericUpDown numGreen;
		private System.Windows.Forms.Label lblBlue;
		private System.Windows.Forms.NumericUpDown numBlue;
		private System.Windows.Forms.Label lblAlpha;
		private System.Windows.Forms.NumericUpDown numAlpha;

		/// <summary>
		/// Starts as white to match the designer's boxes, which all hold 255.
		/// </summary>
		private Color _selectedColor = Color.White;
		private bool _showAdvancedMode;
		/// <summary>
		/// True while the number boxes are set from SelectedColor, so they don't make a new colour.
		/// </summary>
		private bool _showingColor;

		public ColorSelectionDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;

			for (int i = 0; i < PALETTE.Length; i++)
			{
				Label swatch = new Label();
				swatch.BackColor = PALETTE[i];
				swatch.BorderStyle = BorderStyle.FixedSingle;
				// Eight per row: for i = 10, the column is 2 and the row is 1, giving a 24x24
				// swatch at (56, 28); two rows fill the 224x56 palette panel exactly.
				swatch.Bounds = new Rectangle((i % 8) * SWATCH_SIZE, (i / 8) * SWATCH_SIZE, SWATCH_SIZE - 4, SWATCH_SIZE - 4);
				swatch.Click += new EventHandler(swatch_Click);
				panelPalette.Controls.Add(swatch);
			}
		}

		/// <summary>
		/// The chosen colour; setting it shows it in the number boxes and the sample.
		/// </summary>
		public Color SelectedColor
		{
			get { return _selectedColor; }
			set
			{
				_selectedColor = value;
				// Without this guard each box assignment would fire numColor_ValueChanged and
				// replace the known colour with a FromArgb colour built from half-updated boxes.
				_showingColor = true;
				numRed.Value = value.R;
				numGreen.Value = value.G;
				numBlue.Value = value.B;
				// Filled even while hidden, so switching to advanced mode shows the current alpha.
				numAlpha.Value = value.A;
				_showingColor = false;
				panelSample.Invalidate();
			}
		}

		/// <summary>
		/// Shows the alpha box; without it a colour made from the number boxes is opaque.
		/// </summary>
		public bool ShowAdvancedMode
		{
			get { return _showAdvancedMode; }
			// Leaves _selectedColor as it is; the opaque rule applies only from the next box
			// change, so a colour passed in keeps its alpha until the user edits a number.
			set { lblAlpha.Visible = numAlpha.Visible = _showAdvancedMode = value; }
		}

		/// <summary>
		/// Lets the user change the colour in a new dialog; true when the user pressed OK.
		/// </summary>
		public static bool Choose(IWin32Window owner, ref Color color, bool advancedMode)
		{
			using (ColorSelectionDlg dlg = new ColorSelectionDlg())
			{
				// Set before ShowDialog so the boxes and sample show the caller's colour on
				// opening.
				dlg.SelectedColor = color;
				dlg.ShowAdvancedMode = advancedMode;
				// OK carries DialogResult.OK from the designer; Cancel or closing the window
				// leaves the ref colour unchanged.
				if (dlg.ShowDialog(owner) == DialogResult.OK)
				{
					color = dlg.SelectedColor;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Fills the control with the colour, for the colour samples of the dialogs.
		/// </summary>
		public static void PaintColor(PaintEventArgs e, Control sample, Color color)
		{
			using (SolidBrush brush = new SolidBrush(color))
			{
				e.Graphics.FillRectangle(brush, sample.ClientRectangle);
			}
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
			this.panelPalette = new System.Windows.Forms.Panel();
			this.panelSample = new System.Windows.Forms.Panel();
			this.lblRed = new System.Windows.Forms.Label();
			this.numRed = new System.Windows.Forms.NumericUpDown();
			this.lblGreen = new System.Windows.Forms.Label();
			this.numGreen = new System.Windows.Forms.NumericUpDown();
			this.lblBlue = new System.Windows.Forms.Label();
			this.numBlue = new System.Windows.Forms.NumericUpDown();
			this.lblAlpha = new System.Windows.Forms.Label();
			this.numAlpha = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numRed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBlue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAlpha)).BeginInit();
			this.SuspendLayout();
			// 
			// panelPalette
			// 
			this.panelPalette.Location = new System.Drawing.Point(12, 12);
			this.panelPalette.Name = "panelPalette";
			this.panelPalette.Size = new System.Drawing.Size(224, 56);
			this.panelPalette.TabIndex = 0;
			// 
			// lblRed
			// 
			this.lblRed.Location = new System.Drawing.Point(12, 80);
			this.lblRed.Name = "lblRed";
			this.lblRed.Size = new System.Drawing.Size(60, 20);
			this.lblRed.TabIndex = 1;
			this.lblRed.Text = "Red:";
			this.lblRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRed
			// 
			this.numRed.Location = new System.Drawing.Point(72, 80);
			this.numRed.Maximum = new System.Decimal(new int[] {
																	255,
																	0,
																	0,
																	0});
			this.numRed.Name = "numRed";
			this.numRed.Size = new System.Drawing.Size(70, 20);
			this.numRed.TabIndex = 2;
			this.numRed.Value = new System.Decimal(new int[] {
															255,
															0,
															0,
															0});
			this.numRed.ValueChanged += new System.EventHandler(this.numColor_ValueChanged);
			// 
			// lblGreen
			// 
			this.lblGreen.Location = new System.Drawing.Point(12, 106);
			this.lblGreen.Name = "lblGreen";
			this.lblGreen.Size = new System.Drawing.Size(60, 20);
			this.lblGreen.TabIndex = 3;
			this.lblGreen.Text = "Green:";
			this.lblGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numGreen
			// 
			this.numGreen.Location = new System.Drawing.Point(72, 106);
			this.numGreen.Maximum = new System.Decimal(new int[] {
																	  255,
																	  0,
																	  0,
																	  0});
			this.numGreen.Name = "numGreen";
			this.numGreen.Size = new System.Drawing.Size(70, 20);
			this.numGreen.TabIndex = 4;
			this.numGreen.Value = new System.Decimal(new int[] {
															255,
															0,
															0,
															0});
			this.numGreen.ValueChanged += new System.EventHandler(this.numColor_ValueChanged);
			// 
			// lblBlue
			// 
			this.lblBlue.Location = new System.Drawing.Point(12, 132);
			this.lblBlue.Name = "lblBlue";
			this.lblBlue.Size = new System.Drawing.Size(60, 20);
			this.lblBlue.TabIndex = 5;
			this.lblBlue.Text = "Blue:";
			this.lblBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numBlue
			// 
			this.numBlue.Location = new System.Drawing.Point(72, 132);
			this.numBlue.Maximum = new System.Decimal(new int[] {
																	 255,
																	 0,
																	 0,
																	 0});
			this.numBlue.Name = "numBlue";
			this.numBlue.Size = new System.Drawing.Size(70, 20);
			this.numBlue.TabIndex = 6;
			this.numBlue.Value = new System.Decimal(new int[] {
															255,
															0,
															0,
															0});
			this.numBlue.ValueChanged += new System.EventHandler(this.numColor_ValueChanged);
			// 
			// lblAlpha
			// 
			this.lblAlpha.Location = new System.Drawing.Point(12, 158);
			this.lblAlpha.Name = "lblAlpha";
			this.lblAlpha.Size = new System.Drawing.Size(60, 20);
			this.lblAlpha.TabIndex = 7;
			this.lblAlpha.Text = "Alpha:";
			this.lblAlpha.Visible = false;
			this.lblAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numAlpha
			// 
			this.numAlpha.Location = new System.Drawing.Point(72, 158);
			this.numAlpha.Maximum = new System.Decimal(new int[] {
																	  255,
																	  0,
																	  0,
																	  0});
			this.numAlpha.Name = "numAlpha";
			this.numAlpha.Size = new System.Drawing.Size(70, 20);
			this.numAlpha.TabIndex = 8;
			this.numAlpha.Value = new System.Decimal(new int[] {
															255,
															0,
															0,
															0});
			this.numAlpha.Visible = false;
			this.numAlpha.ValueChanged += new System.EventHandler(this.numColor_ValueChanged);
			// 
			// panelSample
			// 
			this.panelSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSample.Location = new System.Drawing.Point(156, 80);
			this.panelSample.Name = "panelSample";
			this.panelSample.Size = new System.Drawing.Size(76, 98);
			this.panelSample.TabIndex = 9;
			this.panelSample.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSample_Paint);
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(76, 192);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 10;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(157, 192);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 11;
			this.CancelBtn.Text = "Cancel";
			// 
			// ColorSelectionDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(248, 226);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelPalette,
																		  this.lblRed,
																		  this.numRed,
																		  this.lblGreen,
																		  this.numGreen,
																		  this.lblBlue,
																		  this.numBlue,
																		  this.lblAlpha,
																		  this.numAlpha,
																		  this.panelSample,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorSelectionDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Colour";
			((System.ComponentModel.ISupportInitialize)(this.numRed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBlue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAlpha)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void swatch_Click(object sender, System.EventArgs e)
		{
			SelectedColor = ((Control)sender).BackColor;
		}

		/// <summary>
		/// A number the user changes makes a new colour of the four boxes; alpha counts only in
		/// the advanced mode.
		/// </summary>
		private void numColor_ValueChanged(object sender, System.EventArgs e)
		{
			if (!_showingColor)
			{
				// Example in normal mode: boxes 128, 0, 0 with the hidden alpha at 40 give
				// FromArgb(255, 128, 0, 0).
				_selectedColor = Color.FromArgb(_showAdvancedMode ? (int)numAlpha.Value : 255,
					(int)numRed.Value, (int)numGreen.Value, (int)numBlue.Value);
				panelSample.Invalidate();
			}
		}

		private void panelSample_Paint(object sender, PaintEventArgs e)
		{
			PaintColor(e, panelSample, _selectedColor);
		}
	}
}
