using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Files;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// Asks which part of a multiple background to change: the centre, the left or the right
	/// picture, or both sides where the layout has two.
	/// </summary>
	public class SelectMultipleBgItemDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.RadioButton radCenter;
		private System.Windows.Forms.RadioButton radLeft;
		private System.Windows.Forms.RadioButton radRight;
		private System.Windows.Forms.RadioButton radBoth;

		/// <summary>
		/// Both is offered only for the two-sided layout, which starts on the left side; the single
		/// layout starts on the centre.
		/// </summary>
		public SelectMultipleBgItemDlg(BgFileElement bgElement)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;

			bool twoSides = bgElement.Layout == BgFileElement.MultipleBgLayout.Double;
			radBoth.Enabled = twoSides;
			radLeft.Checked = twoSides;
			radCenter.Checked = !twoSides;
		}

		/// <summary>
		/// The chosen part.
		/// </summary>
		public BgFileElement.MultipleBgItemType ItemType
		{
			get
			{
				if (radLeft.Checked)
				{
					return BgFileElement.MultipleBgItemType.Left;
				}
				if (radRight.Checked)
				{
					return BgFileElement.MultipleBgItemType.Right;
				}
				if (radBoth.Checked)
				{
					return BgFileElement.MultipleBgItemType.Both;
				}
				return BgFileElement.MultipleBgItemType.Center;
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
			this.radCenter = new System.Windows.Forms.RadioButton();
			this.radLeft = new System.Windows.Forms.RadioButton();
			this.radRight = new System.Windows.Forms.RadioButton();
			this.radBoth = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// radCenter
			// 
			this.radCenter.Location = new System.Drawing.Point(16, 12);
			this.radCenter.Name = "radCenter";
			this.radCenter.Size = new System.Drawing.Size(200, 24);
			this.radCenter.TabIndex = 0;
			this.radCenter.Text = "Center";
			// 
			// radLeft
			// 
			this.radLeft.Location = new System.Drawing.Point(16, 38);
			this.radLeft.Name = "radLeft";
			this.radLeft.Size = new System.Drawing.Size(200, 24);
			this.radLeft.TabIndex = 1;
			this.radLeft.Text = "Left";
			// 
			// radRight
			// 
			this.radRight.Location = new System.Drawing.Point(16, 64);
			this.radRight.Name = "radRight";
			this.radRight.Size = new System.Drawing.Size(200, 24);
			this.radRight.TabIndex = 2;
			this.radRight.Text = "Right";
			// 
			// radBoth
			// 
			this.radBoth.Location = new System.Drawing.Point(16, 90);
			this.radBoth.Name = "radBoth";
			this.radBoth.Size = new System.Drawing.Size(200, 24);
			this.radBoth.TabIndex = 3;
			this.radBoth.Text = "Both";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(76, 126);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 4;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(157, 126);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 5;
			this.CancelBtn.Text = "Cancel";
			// 
			// SelectMultipleBgItemDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(244, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.radCenter,
																		  this.radLeft,
																		  this.radRight,
																		  this.radBoth,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectMultipleBgItemDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Background part";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
