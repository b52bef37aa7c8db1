/*
 * Shows a rows-by-columns grid preview over a template visual editor and then applies it. On load
 * the dialog adds its own paint handler to the editor's preview picture. That handler draws a
 * cross at each point the editor's ToGridPoints returns for the current counts, and changing
 * either count repaints the preview. Closing removes the handler again. OK parses the typed counts
 * and calls SnapToGrid, and the dialog closes with OK only when that call returns true.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TelbeLia.Utilities;
using TelbeLia.Utilities.Win32Api;

namespace TelbeLia.TemplateMaker
{
	internal class AlignToGridDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelCntl;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown numColumns;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numRows;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkOrderByDistance;
		/// <summary>
		/// Length in pixels of each cross arm, measured from the centre.
		/// </summary>
		private static int _cross_len = 5;
		private static Pen _cross_pen = new Pen(new SolidBrush(Color.Magenta), 2);
		/// <summary>
		/// The border pen is two pixels wider than the cross pen (4 against 2), so drawing it first
		/// leaves a black outline around the magenta cross.
		/// </summary>
		private static Pen _cross_border_pen = new Pen(new SolidBrush(Color.Black), _cross_pen.Width + 2);
		private TelbeLia.Utilities.TemplateVisualEditor m_visualEditor;
		/// <summary>
		/// Holds the exact delegate added to the preview's Paint event, so Closing can remove that
		/// same instance.
		/// </summary>
		private PaintEventHandler _paint_event_handler = null;

		public AlignToGridDlg(bool forTexts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public AlignToGridDlg(TelbeLia.Utilities.TemplateVisualEditor visualEditor)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
		 	
			m_visualEditor = visualEditor;
			// Overrides the icon that InitializeComponent loaded from resources.
			Icon =TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlignToGridDlg));
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelCntl = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.numRows = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.numColumns = new System.Windows.Forms.NumericUpDown();
			this.chkOrderByDistance = new System.Windows.Forms.CheckBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.panelMain.SuspendLayout();
			this.panelCntl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(198, 10);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(277, 10);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			// 
			// panelMain
			// 
			this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.panelCntl,
																					this.panelButtons});
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(362, 121);
			this.panelMain.TabIndex = 26;
			// 
			// panelCntl
			// 
			this.panelCntl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label1,
																					this.numRows,
																					this.label12,
																					this.numColumns,
																					this.chkOrderByDistance});
			this.panelCntl.Location = new System.Drawing.Point(0, 0);
			this.panelCntl.Name = "panelCntl";
			this.panelCntl.Size = new System.Drawing.Size(362, 79);
			this.panelCntl.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label1.Location = new System.Drawing.Point(22, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 21);
			this.label1.TabIndex = 5;
			this.label1.Text = "Rows:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRows
			// 
			this.numRows.Location = new System.Drawing.Point(94, 8);
			this.numRows.Minimum = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.numRows.Name = "numRows";
			this.numRows.Size = new System.Drawing.Size(246, 20);
			this.numRows.TabIndex = 0;
			this.numRows.Value = new System.Decimal(new int[] {
																  4,
																  0,
																  0,
																  0});
			this.numRows.ValueChanged += new System.EventHandler(this.numRows_ValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label12.Location = new System.Drawing.Point(22, 32);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 21);
			this.label12.TabIndex = 3;
			this.label12.Text = "Columns:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numColumns
			// 
			this.numColumns.Location = new System.Drawing.Point(94, 32);
			this.numColumns.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.numColumns.Name = "numColumns";
			this.numColumns.Size = new System.Drawing.Size(246, 20);
			this.numColumns.TabIndex = 1;
			this.numColumns.Value = new System.Decimal(new int[] {
																	 3,
																	 0,
																	 0,
																	 0});
			this.numColumns.ValueChanged += new System.EventHandler(this.numColumns_ValueChanged);
			// 
			// chkOrderByDistance
			// 
			this.chkOrderByDistance.Checked = true;
			this.chkOrderByDistance.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOrderByDistance.Location = new System.Drawing.Point(96, 56);
			this.chkOrderByDistance.Name = "chkOrderByDistance";
			this.chkOrderByDistance.Size = new System.Drawing.Size(240, 24);
			this.chkOrderByDistance.TabIndex = 2;
			this.chkOrderByDistance.Text = "Order by distance";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.OKBtn,
																					   this.CancelBtn});
			this.panelButtons.Location = new System.Drawing.Point(0, 79);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(362, 42);
			this.panelButtons.TabIndex = 0;
			this.panelButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.panelButtons_Paint);
			// 
			// AlignToGridDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(360, 119);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelMain});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlignToGridDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Align to grid";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AlignToGridDlg_Closing);
			this.Load += new System.EventHandler(this.AlignToGridDlg_Load);
			this.panelMain.ResumeLayout(false);
			this.panelCntl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void AlignToGridDlg_Load(object sender, System.EventArgs e)
		{
			// Refresh forces an immediate repaint, so the grid markers appear as soon as the
			// dialog opens.
			m_visualEditor.m_previewPicture.Paint += (_paint_event_handler = new PaintEventHandler(m_previewPicture_Paint));
			m_visualEditor.m_previewPicture.Refresh() ;
		}

		private void AlignToGridDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Without this removal, the editor's preview would keep drawing markers after the
			// dialog closes and would keep a reference to this form.
			m_visualEditor.m_previewPicture.Paint -= _paint_event_handler;
			m_visualEditor.m_previewPicture.Refresh() ;
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Value is rebuilt from Text because typed text may not be committed to Value yet.
				// Setting a value below Minimum 1 also throws and is caught. For example, typing
				// "0" resets the text and returns, so the dialog stays open.
				numColumns.Value = Convert.ToDecimal(numColumns.Text);
			}
			catch
			{
				numColumns.ResetText();
				return;
			}
			try
			{
				numRows.Value = Convert.ToDecimal(numRows.Text);
			}
			catch
			{
				numRows.ResetText();
				return;
			}

			// When SnapToGrid returns false, the dialog stays open so the user can change the
			// counts.
			if ( m_visualEditor.SnapToGrid((int)numColumns.Value,(int)numRows.Value,chkOrderByDistance.Checked) )
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		private void panelButtons_Paint(object sender, PaintEventArgs e)
		{
			// Draws a dark line at borderSize and a light one at twice borderSize along the panel
			// top, which forms an etched separator above the buttons.
			Color light = ControlPaint.Light(SystemColors.Control);
			Color dark = ControlPaint.DarkDark(SystemColors.Control);
			int borderSize = SystemInformation.BorderSize.Width;
			using (Pen pen = new Pen(dark, borderSize))
				e.Graphics.DrawLine(pen,0,borderSize,panelButtons.Width,borderSize);
			using (Pen pen = new Pen(light, borderSize))
				e.Graphics.DrawLine(pen,0,2*borderSize,panelButtons.Width,2 * borderSize);
		}
		private void numColumns_ValueChanged(object sender, System.EventArgs e)
		{
			m_visualEditor.m_previewPicture.Refresh() ;
		}

		private void numRows_ValueChanged(object sender, System.EventArgs e)
		{
			m_visualEditor.m_previewPicture.Refresh() ;
		}
		private void DrawGridMarker(Graphics graphics,PointF point)
		{
			// Converts a point in editor units to pixels through the editor's ToPixelW and
			// ToPixelH.
			DrawGridMarker(graphics, new Point(m_visualEditor.ToPixelW(point.X), m_visualEditor.ToPixelH(point.Y)));
		}
		private void DrawGridMarker(Graphics graphics,Point point)
		{
			// delt is (4 - 2) / 2 = 1, so the border lines reach one pixel beyond each end of the
			// cross. The cross is drawn last so it stays on top.
			float delt = (_cross_border_pen.Width - _cross_pen.Width) / 2.0f;
			graphics.DrawLine(_cross_border_pen, point.X - _cross_len - delt, point.Y, point.X + _cross_len + delt, point.Y);
			graphics.DrawLine(_cross_border_pen, point.X, point.Y - _cross_len - delt , point.X, point.Y + _cross_len + delt);
			graphics.DrawLine(_cross_pen, point.X - _cross_len, point.Y, point.X + _cross_len , point.Y);
			graphics.DrawLine(_cross_pen, point.X, point.Y - _cross_len, point.X, point.Y + _cross_len);
		}

		private void DrawGrid(Graphics graphics)
		{
			PointF startPos = new PointF(),endPos = new PointF();
			ArrayList points = null;


			// A null result draws nothing. Each element is cast to PointF, so a non-PointF entry
			// would throw here.
			if ( (points = m_visualEditor.ToGridPoints((int)numColumns.Value,(int)numRows.Value, ref startPos, ref endPos)) != null )
			{
				for(int i = 0; i < points.Count;i ++)
				{
					DrawGridMarker(graphics, (PointF) points[i]);
				}
			}
		}

		/// <summary>
		/// Runs on every repaint of the preview picture while the handler is attached.
		/// </summary>
		private void m_previewPicture_Paint(object sender, PaintEventArgs e)
		{
			DrawGrid(e.Graphics);
		}
	}
}
