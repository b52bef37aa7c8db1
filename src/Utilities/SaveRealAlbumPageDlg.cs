/*
 * Asks whether to save a changed album page; each button closes the dialog with its own result,
 * OK, No or Cancel, and the caller reads SaveAsTemplateSet afterwards.
 */
using System.Windows.Forms;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// Asks whether to save the changed album page: OK saves, No discards, Cancel goes back to it.
	/// </summary>
	public class SaveRealAlbumPageDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.CheckBox chkSaveAsTemplateSet;
		private System.Windows.Forms.Button SaveBtn;
		private System.Windows.Forms.Button DontSaveBtn;
		private System.Windows.Forms.Button CancelBtn;

		/// <summary>
		/// Whether the page is to be saved as a template set too.
		/// </summary>
		public bool SaveAsTemplateSet;

		public SaveRealAlbumPageDlg()
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.chkSaveAsTemplateSet = new System.Windows.Forms.CheckBox();
			this.SaveBtn = new System.Windows.Forms.Button();
			this.DontSaveBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(12, 12);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(276, 34);
			this.lblQuestion.TabIndex = 0;
			this.lblQuestion.Text = "The album page has changed. Save it?";
			// 
			// chkSaveAsTemplateSet
			// 
			this.chkSaveAsTemplateSet.Location = new System.Drawing.Point(12, 50);
			this.chkSaveAsTemplateSet.Name = "chkSaveAsTemplateSet";
			this.chkSaveAsTemplateSet.Size = new System.Drawing.Size(276, 20);
			this.chkSaveAsTemplateSet.TabIndex = 1;
			this.chkSaveAsTemplateSet.Text = "Save it as a template set too";
			this.chkSaveAsTemplateSet.CheckedChanged += new System.EventHandler(this.chkSaveAsTemplateSet_CheckedChanged);
			// 
			// SaveBtn
			// 
			this.SaveBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SaveBtn.Location = new System.Drawing.Point(51, 82);
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.TabIndex = 2;
			this.SaveBtn.Text = "Save";
			// 
			// DontSaveBtn
			// 
			this.DontSaveBtn.DialogResult = System.Windows.Forms.DialogResult.No;
			this.DontSaveBtn.Location = new System.Drawing.Point(132, 82);
			this.DontSaveBtn.Name = "DontSaveBtn";
			this.DontSaveBtn.TabIndex = 3;
			this.DontSaveBtn.Text = "Don't save";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(213, 82);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// SaveRealAlbumPageDlg
			// 
			this.AcceptButton = this.SaveBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(300, 117);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblQuestion,
																		  this.chkSaveAsTemplateSet,
																		  this.SaveBtn,
																		  this.DontSaveBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveRealAlbumPageDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Album page";
			this.ResumeLayout(false);

		}
		#endregion

		private void chkSaveAsTemplateSet_CheckedChanged(object sender, System.EventArgs e)
		{
			// The field starts false like the unchecked box, so copying on each change keeps the
			// two equal.
			SaveAsTemplateSet = chkSaveAsTemplateSet.Checked;
		}
	}
}
