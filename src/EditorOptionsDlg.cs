/*
 * Modal dialog that shows the picture at m_filename and lets the user overwrite that file with a
 * chosen JPEG. The caller must set m_filename before the form loads, because Load shows it; the
 * Change button copies over it and shows it again through ShowPicture, which disposes the box's
 * previous image.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Shows the default sample picture and lets the user replace it with another JPEG file.
	/// </summary>
	internal class EditorOptionsDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSample;
		private System.Windows.Forms.PictureBox picSample;
		private System.Windows.Forms.Button ChangeBtn;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.OpenFileDialog OpenSampleDlg;

		/// <summary>
		/// The default sample picture's file.
		/// </summary>
		public string m_filename = string.Empty;

		public EditorOptionsDlg()
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
			// The application text supplies the description half of the filter pair; the pattern
			// half accepts both JPEG extensions.
			OpenSampleDlg.Filter = ApplicationTexts.Global.Text(931) + "|*.jpg;*.jpeg";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSample = new System.Windows.Forms.Label();
			this.picSample = new System.Windows.Forms.PictureBox();
			this.ChangeBtn = new System.Windows.Forms.Button();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.OpenSampleDlg = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.picSample)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSample
			// 
			this.lblSample.Location = new System.Drawing.Point(12, 8);
			this.lblSample.Name = "lblSample";
			this.lblSample.Size = new System.Drawing.Size(276, 20);
			this.lblSample.TabIndex = 0;
			this.lblSample.Text = "Default sample picture:";
			this.lblSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picSample
			// 
			this.picSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picSample.Location = new System.Drawing.Point(12, 30);
			this.picSample.Name = "picSample";
			this.picSample.Size = new System.Drawing.Size(276, 200);
			this.picSample.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picSample.TabIndex = 1;
			this.picSample.TabStop = false;
			// 
			// ChangeBtn
			// 
			this.ChangeBtn.Location = new System.Drawing.Point(12, 240);
			this.ChangeBtn.Name = "ChangeBtn";
			this.ChangeBtn.Size = new System.Drawing.Size(90, 23);
			this.ChangeBtn.TabIndex = 2;
			this.ChangeBtn.Text = "Change...";
			this.ChangeBtn.Click += new System.EventHandler(this.ChangeBtn_Click);
			// 
			// CloseBtn
			// 
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CloseBtn.Location = new System.Drawing.Point(213, 240);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.TabIndex = 3;
			this.CloseBtn.Text = "Close";
			// 
			// EditorOptionsDlg
			// 
			this.AcceptButton = this.CloseBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(300, 275);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblSample,
																		  this.picSample,
																		  this.ChangeBtn,
																		  this.CloseBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditorOptionsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Editor options";
			this.Load += new System.EventHandler(this.EditorOptionsDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.picSample)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the picture at path in the box, read through a stream so the file stays free, or
		/// none when path names no file; the box's previous picture is disposed.
		/// </summary>
		internal static void ShowPicture(PictureBox box, string path)
		{
			// The old image is disposed only after the box holds the new one, so the box never
			// paints a disposed image.
			Image previous = box.Image;
			box.Image = File.Exists(path) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(path))) : null;
			if (previous != null)
			{
				previous.Dispose();
			}
		}

		private void EditorOptionsDlg_Load(object sender, System.EventArgs e)
		{
			ShowPicture(picSample, m_filename);
		}

		/// <summary>
		/// Copies the JPEG file the user chooses over the sample picture and shows it.
		/// </summary>
		private void ChangeBtn_Click(object sender, System.EventArgs e)
		{
			if (OpenSampleDlg.ShowDialog(this) == DialogResult.OK)
			{
				File.Copy(OpenSampleDlg.FileName, m_filename, true);
				// File.Copy carries a read-only attribute over from the source, and the next
				// overwriting copy would then fail.
				File.SetAttributes(m_filename, FileAttributes.Normal);
				ShowPicture(picSample, m_filename);
			}
		}
	}
}
