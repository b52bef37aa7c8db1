using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.GUI
{
	/// <summary>
	/// A modeless window for the opacity (0 to 100) and the back colour of a background or of
	/// elements; each change the user makes is reported at once through BgOpacityChanged.
	/// </summary>
	public class OpaqueModlessDlg : System.Windows.Forms.Form
	{
		public delegate void OnBgOpacityChanged(int opacity, Color backColor);
		/// <summary>
		/// Raised when the user changes the opacity or the back colour, not when they are set
		/// from code.
		/// </summary>
		public event OnBgOpacityChanged BgOpacityChanged;

		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.Label lblOpacity;
		private System.Windows.Forms.TrackBar trackOpacity;
		private System.Windows.Forms.Label lblOpacityValue;
		private System.Windows.Forms.Label lblBackColor;
		private System.Windows.Forms.Panel panelBackColor;
		private System.Windows.Forms.Button btnBackColor;
		private System.Windows.Forms.CheckBox chkTransparent;

		private Color _backColor = Color.Transparent;
		private bool _allowTransparentBackColor;
		/// <summary>
		/// True while the controls are set from code, so their events raise nothing.
		/// </summary>
		private bool _showingValues;

		public OpaqueModlessDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
		}

		/// <summary>
		/// The opacity, 0 (transparent) to 100 (opaque).
		/// </summary>
		public int BgOpacity
		{
			get { return trackOpacity.Value; }
			set
			{
				_showingValues = true;
				trackOpacity.Value = value;
				_showingValues = false;
			}
		}

		public Color BgBackColor
		{
			get { return _backColor; }
			set { ShowBackColor(value); }
		}

		/// <summary>
		/// Shows the "transparent" check box for the back colour.
		/// </summary>
		public bool AllowTransparentBackColor
		{
			get { return _allowTransparentBackColor; }
			set { chkTransparent.Visible = _allowTransparentBackColor = value; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CloseBtn = new System.Windows.Forms.Button();
			this.lblOpacity = new System.Windows.Forms.Label();
			this.trackOpacity = new System.Windows.Forms.TrackBar();
			this.lblOpacityValue = new System.Windows.Forms.Label();
			this.lblBackColor = new System.Windows.Forms.Label();
			this.panelBackColor = new System.Windows.Forms.Panel();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.chkTransparent = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// lblOpacity
			// 
			this.lblOpacity.Location = new System.Drawing.Point(12, 12);
			this.lblOpacity.Name = "lblOpacity";
			this.lblOpacity.Size = new System.Drawing.Size(80, 24);
			this.lblOpacity.TabIndex = 0;
			this.lblOpacity.Text = "Opacity:";
			this.lblOpacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trackOpacity
			// 
			this.trackOpacity.Location = new System.Drawing.Point(92, 8);
			this.trackOpacity.Maximum = 100;
			this.trackOpacity.Name = "trackOpacity";
			this.trackOpacity.Size = new System.Drawing.Size(160, 45);
			this.trackOpacity.TabIndex = 1;
			this.trackOpacity.TickFrequency = 10;
			this.trackOpacity.Value = 100;
			this.trackOpacity.ValueChanged += new System.EventHandler(this.trackOpacity_ValueChanged);
			// 
			// lblOpacityValue
			// 
			this.lblOpacityValue.Location = new System.Drawing.Point(256, 12);
			this.lblOpacityValue.Name = "lblOpacityValue";
			this.lblOpacityValue.Size = new System.Drawing.Size(36, 24);
			this.lblOpacityValue.TabIndex = 2;
			this.lblOpacityValue.Text = "100";
			this.lblOpacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBackColor
			// 
			this.lblBackColor.Location = new System.Drawing.Point(12, 60);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(80, 24);
			this.lblBackColor.TabIndex = 3;
			this.lblBackColor.Text = "Back colour:";
			this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelBackColor
			// 
			this.panelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBackColor.Location = new System.Drawing.Point(92, 62);
			this.panelBackColor.Name = "panelBackColor";
			this.panelBackColor.Size = new System.Drawing.Size(40, 20);
			this.panelBackColor.TabIndex = 4;
			this.panelBackColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackColor_Paint);
			// 
			// btnBackColor
			// 
			this.btnBackColor.Location = new System.Drawing.Point(138, 60);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(30, 24);
			this.btnBackColor.TabIndex = 5;
			this.btnBackColor.Text = "...";
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// chkTransparent
			// 
			this.chkTransparent.Checked = true;
			this.chkTransparent.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTransparent.Location = new System.Drawing.Point(180, 60);
			this.chkTransparent.Name = "chkTransparent";
			this.chkTransparent.Size = new System.Drawing.Size(112, 24);
			this.chkTransparent.TabIndex = 6;
			this.chkTransparent.Text = "Transparent";
			this.chkTransparent.Visible = false;
			this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
			// 
			// CloseBtn
			// 
			this.CloseBtn.Location = new System.Drawing.Point(217, 96);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.TabIndex = 7;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// OpaqueModlessDlg
			// 
			this.AcceptButton = this.CloseBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(304, 130);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblOpacity,
																		  this.trackOpacity,
																		  this.lblOpacityValue,
																		  this.lblBackColor,
																		  this.panelBackColor,
																		  this.btnBackColor,
																		  this.chkTransparent,
																		  this.CloseBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpaqueModlessDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Opacity";
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Keeps the back colour and shows it, without raising BgOpacityChanged.
		/// </summary>
		private void ShowBackColor(Color color)
		{
			_showingValues = true;
			_backColor = color;
			chkTransparent.Checked = color == Color.Transparent;
			panelBackColor.Invalidate();
			_showingValues = false;
		}

		private void RaiseBgOpacityChanged()
		{
			if (BgOpacityChanged != null)
			{
				BgOpacityChanged(trackOpacity.Value, _backColor);
			}
		}

		private void trackOpacity_ValueChanged(object sender, System.EventArgs e)
		{
			lblOpacityValue.Text = trackOpacity.Value.ToString();
			if (!_showingValues)
			{
				RaiseBgOpacityChanged();
			}
		}

		private void btnBackColor_Click(object sender, System.EventArgs e)
		{
			Color color = _backColor;
			if (ColorSelectionDlg.Choose(this, ref color, false))
			{
				ShowBackColor(color);
				RaiseBgOpacityChanged();
			}
		}

		/// <summary>
		/// Unchecking "transparent" gives a white back colour, which the user may then change.
		/// </summary>
		private void chkTransparent_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!_showingValues)
			{
				ShowBackColor(chkTransparent.Checked ? Color.Transparent : Color.White);
				RaiseBgOpacityChanged();
			}
		}

		private void panelBackColor_Paint(object sender, PaintEventArgs e)
		{
			ColorSelectionDlg.PaintColor(e, panelBackColor, _backColor);
		}

		/// <summary>
		/// Closing raises Closing; the owner decides whether the window hides or closes.
		/// </summary>
		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
