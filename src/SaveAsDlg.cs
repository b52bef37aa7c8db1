/*
 * Collects the name a template is saved under and derives its file path from m_baseFolder, which
 * the caller must set before OK is pressed. The constructor proposes the output set's cm and inch
 * names from the template's size. OK validates the name, builds m_path, and fills m_outputSet only
 * when the check box is usable and checked and the database finds no template of that name.
 */
using System.IO;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Files;
using TelbeLia.Objects;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Asks the name a template is saved under and, with a database, the output set a new
	/// template gets.
	/// </summary>
	internal class SaveAsDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chkOutputSet;
		private System.Windows.Forms.Label lblCmDisplay;
		private System.Windows.Forms.TextBox txtCmDisplay;
		private System.Windows.Forms.Label lblInchDisplay;
		private System.Windows.Forms.TextBox txtInchDisplay;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private DBDatabase m_database;
		private TemplateFileSingle m_templateFile;

		/// <summary>
		/// The folder of the template's type; the template goes into a folder of its name there.
		/// </summary>
		public string m_baseFolder = string.Empty;
		/// <summary>
		/// The chosen template's file, &lt;m_baseFolder&gt;\&lt;name&gt;\&lt;name&gt;.pck.
		/// </summary>
		public string m_path = string.Empty;
		/// <summary>
		/// The output set to create for a new template, or null.
		/// </summary>
		public OutputSetData m_outputSet;

		/// <summary>
		/// The output set's names are proposed from the template's size; without a database no
		/// output set is offered.
		/// </summary>
		public SaveAsDlg(DBDatabase database, TemplateFileSingle templateFile)
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;

			m_database = database;
			m_templateFile = templateFile;
			// Example: a 21 x 29.7 cm template gives "21.00x29.70 cm" and "8.27x11.69 in",
			// formatted with the current culture.
			txtCmDisplay.Text = string.Format("{0:0.00}x{1:0.00} cm", templateFile.SizeX, templateFile.SizeY);
			txtInchDisplay.Text = string.Format("{0:0.00}x{1:0.00} in", MeasureUnit.CmToInch(templateFile.SizeX), MeasureUnit.CmToInch(templateFile.SizeY));
			chkOutputSet.Enabled = database != null;
			// The designer already checks the box, so CheckedChanged won't fire on its own; this
			// call applies the enabled state at the start.
			chkOutputSet_CheckedChanged(null, null);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.chkOutputSet = new System.Windows.Forms.CheckBox();
			this.lblCmDisplay = new System.Windows.Forms.Label();
			this.txtCmDisplay = new System.Windows.Forms.TextBox();
			this.lblInchDisplay = new System.Windows.Forms.Label();
			this.txtInchDisplay = new System.Windows.Forms.TextBox();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 20);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Template name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(196, 20);
			this.txtName.TabIndex = 1;
			// 
			// chkOutputSet
			// 
			this.chkOutputSet.Checked = true;
			this.chkOutputSet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOutputSet.Location = new System.Drawing.Point(12, 42);
			this.chkOutputSet.Name = "chkOutputSet";
			this.chkOutputSet.Size = new System.Drawing.Size(296, 20);
			this.chkOutputSet.TabIndex = 2;
			this.chkOutputSet.Text = "Create an output set for a new template";
			this.chkOutputSet.CheckedChanged += new System.EventHandler(this.chkOutputSet_CheckedChanged);
			// 
			// lblCmDisplay
			// 
			this.lblCmDisplay.Location = new System.Drawing.Point(28, 68);
			this.lblCmDisplay.Name = "lblCmDisplay";
			this.lblCmDisplay.Size = new System.Drawing.Size(84, 20);
			this.lblCmDisplay.TabIndex = 3;
			this.lblCmDisplay.Text = "Name in cm:";
			this.lblCmDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCmDisplay
			// 
			this.txtCmDisplay.Location = new System.Drawing.Point(112, 68);
			this.txtCmDisplay.Name = "txtCmDisplay";
			this.txtCmDisplay.Size = new System.Drawing.Size(196, 20);
			this.txtCmDisplay.TabIndex = 4;
			// 
			// lblInchDisplay
			// 
			this.lblInchDisplay.Location = new System.Drawing.Point(28, 94);
			this.lblInchDisplay.Name = "lblInchDisplay";
			this.lblInchDisplay.Size = new System.Drawing.Size(84, 20);
			this.lblInchDisplay.TabIndex = 5;
			this.lblInchDisplay.Text = "Name in inches:";
			this.lblInchDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtInchDisplay
			// 
			this.txtInchDisplay.Location = new System.Drawing.Point(112, 94);
			this.txtInchDisplay.Name = "txtInchDisplay";
			this.txtInchDisplay.Size = new System.Drawing.Size(196, 20);
			this.txtInchDisplay.TabIndex = 6;
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(152, 128);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 7;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(233, 128);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 8;
			this.CancelBtn.Text = "Cancel";
			// 
			// SaveAsDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(320, 163);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblName,
																		  this.txtName,
																		  this.chkOutputSet,
																		  this.lblCmDisplay,
																		  this.txtCmDisplay,
																		  this.lblInchDisplay,
																		  this.txtInchDisplay,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save as";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The output set's names can be edited only while one is to be created.
		/// </summary>
		private void chkOutputSet_CheckedChanged(object sender, System.EventArgs e)
		{
			txtCmDisplay.Enabled = txtInchDisplay.Enabled = chkOutputSet.Enabled && chkOutputSet.Checked;
		}

		/// <summary>
		/// Refuses a name that can't be a folder name and stays open; otherwise sets m_path and,
		/// for a template the database doesn't hold yet, m_outputSet.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			string name = txtName.Text.Trim();
			// The name is trimmed first, so surrounding spaces are dropped rather than refused.
			if (name == string.Empty || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				MessageBox.Show(ApplicationTexts.Global.Text(21000), ApplicationTexts.Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Example: base folder "Frames" and name "Blue" give "Frames\Blue\Blue.pck".
			m_path = Path.Combine(Path.Combine(m_baseFolder, name), name + ".pck");
			// The check box is enabled only with a database, and && stops before m_database is
			// used when it isn't. For an existing template or an unchecked box, m_outputSet stays
			// null.
			if (chkOutputSet.Enabled && chkOutputSet.Checked && new DBTemplateSingle(m_database.Handle, m_templateFile.TemplateType).ReadTemplateID(name) == 0)
			{
				m_outputSet = new OutputSetData();
				m_outputSet.CmDisplay = txtCmDisplay.Text.Trim();
				m_outputSet.InchDisplay = txtInchDisplay.Text.Trim();
			}
			// OKBtn has no DialogResult of its own, so this assignment is what closes the dialog
			// with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
