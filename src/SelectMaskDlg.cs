using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Lists the mask pictures (.png) of a folder with a preview of the selected one and returns
	/// the chosen one; the user may add a picture file to the folder where allowed.
	/// </summary>
	internal class SelectMaskDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstMasks;
		private System.Windows.Forms.PictureBox picPreview;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.OpenFileDialog OpenMaskDlg;

		/// <summary>
		/// The folder whose masks are listed.
		/// </summary>
		public string MasksFolder = string.Empty;
		/// <summary>
		/// Offers Add, which copies a picture file into MasksFolder.
		/// </summary>
		public bool AllowMasksAddition;
		/// <summary>
		/// The chosen mask's full path, set when the dialog closes with OK.
		/// </summary>
		public string Mask = string.Empty;

		public SelectMaskDlg()
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
			OpenMaskDlg.Filter = ApplicationTexts.Global.Text(944) + "|*.png";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstMasks = new System.Windows.Forms.ListBox();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.AddBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OpenMaskDlg = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lstMasks
			// 
			this.lstMasks.IntegralHeight = false;
			this.lstMasks.Location = new System.Drawing.Point(12, 12);
			this.lstMasks.Name = "lstMasks";
			this.lstMasks.Size = new System.Drawing.Size(180, 200);
			this.lstMasks.Sorted = true;
			this.lstMasks.TabIndex = 0;
			this.lstMasks.SelectedIndexChanged += new System.EventHandler(this.lstMasks_SelectedIndexChanged);
			// 
			// picPreview
			// 
			this.picPreview.BackColor = System.Drawing.Color.White;
			this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPreview.Location = new System.Drawing.Point(200, 12);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(200, 200);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPreview.TabIndex = 1;
			this.picPreview.TabStop = false;
			// 
			// AddBtn
			// 
			this.AddBtn.Location = new System.Drawing.Point(12, 222);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.TabIndex = 2;
			this.AddBtn.Text = "Add...";
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Enabled = false;
			this.OKBtn.Location = new System.Drawing.Point(244, 222);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(325, 222);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// SelectMaskDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(412, 257);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lstMasks,
																		  this.picPreview,
																		  this.AddBtn,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectMaskDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a mask";
			this.Load += new System.EventHandler(this.SelectMaskDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void SelectMaskDlg_Load(object sender, System.EventArgs e)
		{
			AddBtn.Visible = AllowMasksAddition;
			foreach (string file in Directory.GetFiles(MasksFolder, "*.png"))
			{
				lstMasks.Items.Add(Path.GetFileName(file));
			}
		}

		/// <summary>
		/// Previews the selected mask; OK is offered only while one is selected.
		/// </summary>
		private void lstMasks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OKBtn.Enabled = lstMasks.SelectedItem != null;
			EditorOptionsDlg.ShowPicture(picPreview, OKBtn.Enabled ? Path.Combine(MasksFolder, (string)lstMasks.SelectedItem) : null);
		}

		/// <summary>
		/// Copies the .png file the user chooses into MasksFolder, replacing one of the same name,
		/// and selects it; a file chosen from MasksFolder itself is only selected.
		/// </summary>
		private void AddBtn_Click(object sender, System.EventArgs e)
		{
			if (OpenMaskDlg.ShowDialog(this) == DialogResult.OK)
			{
				string name = Path.GetFileName(OpenMaskDlg.FileName);
				string target = Path.GetFullPath(Path.Combine(MasksFolder, name));
				if (string.Compare(Path.GetFullPath(OpenMaskDlg.FileName), target, true, CultureInfo.InvariantCulture) != 0)
				{
					File.Copy(OpenMaskDlg.FileName, target, true);
				}
				if (!lstMasks.Items.Contains(name))
				{
					lstMasks.Items.Add(name);
				}
				lstMasks.SelectedItem = name;
			}
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			Mask = Path.Combine(MasksFolder, (string)lstMasks.SelectedItem);
			DialogResult = DialogResult.OK;
		}
	}
}
