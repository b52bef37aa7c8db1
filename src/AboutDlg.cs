/*
 * A fixed-size window that applies the dialog texts, sets its icon and shows the running
 * application's product name and version.
 */
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	internal class AboutDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersionCaption;
		private System.Windows.Forms.Label lblVersion;
		/// <summary>
		/// OKBtn is both AcceptButton and CancelButton, so Enter and Esc each close the dialog with
		/// OK.
		/// </summary>
		private System.Windows.Forms.Button OKBtn;

		public AboutDlg()
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
			lblProduct.Text = Application.ProductName;
			lblVersion.Text = Application.ProductVersion;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersionCaption = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.OKBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(256, 24);
			this.lblProduct.TabIndex = 0;
			// 
			// lblVersionCaption
			// 
			this.lblVersionCaption.Location = new System.Drawing.Point(12, 44);
			this.lblVersionCaption.Name = "lblVersionCaption";
			this.lblVersionCaption.Size = new System.Drawing.Size(60, 20);
			this.lblVersionCaption.TabIndex = 1;
			this.lblVersionCaption.Text = "Version:";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(72, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(196, 20);
			this.lblVersion.TabIndex = 2;
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(193, 76);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			// 
			// AboutDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.OKBtn;
			this.ClientSize = new System.Drawing.Size(280, 111);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblProduct,
																		  this.lblVersionCaption,
																		  this.lblVersion,
																		  this.OKBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
