using System.Collections;
using System.Windows.Forms;
using TelbeLia.Database;
using TelbeLia.Objects;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Lists the templates of one type that the database holds and returns the one the user
	/// chooses.
	/// </summary>
	internal class TemplateSingleDataDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstTemplates;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;

		/// <summary>
		/// The type of the templates listed.
		/// </summary>
		public TemplateSingleTypes TemplateType;
		/// <summary>
		/// Puts an empty choice (a template without a name) at the top of the list.
		/// </summary>
		public bool AllowSelectEmptyItem;
		/// <summary>
		/// Lets several templates be chosen; TemplateData is then the first of them.
		/// </summary>
		public bool AllowMultiselect;
		/// <summary>
		/// Names of templates left out of the list, or null.
		/// </summary>
		public ArrayList Exclude;
		/// <summary>
		/// The chosen template, set when the dialog closes with OK.
		/// </summary>
		public TemplateSingleData TemplateData;

		public TemplateSingleDataDlg()
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstTemplates = new System.Windows.Forms.ListBox();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstTemplates
			// 
			this.lstTemplates.IntegralHeight = false;
			this.lstTemplates.Location = new System.Drawing.Point(12, 12);
			this.lstTemplates.Name = "lstTemplates";
			this.lstTemplates.Size = new System.Drawing.Size(276, 250);
			this.lstTemplates.TabIndex = 0;
			this.lstTemplates.SelectedIndexChanged += new System.EventHandler(this.lstTemplates_SelectedIndexChanged);
			// 
			// OKBtn
			// 
			this.OKBtn.Enabled = false;
			this.OKBtn.Location = new System.Drawing.Point(132, 272);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 1;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(213, 272);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 2;
			this.CancelBtn.Text = "Cancel";
			// 
			// TemplateSingleDataDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(300, 307);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lstTemplates,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateSingleDataDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Templates";
			this.Load += new System.EventHandler(this.TemplateSingleDataDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void TemplateSingleDataDlg_Load(object sender, System.EventArgs e)
		{
			lstTemplates.SelectionMode = AllowMultiselect ? SelectionMode.MultiExtended : SelectionMode.One;
			if (AllowSelectEmptyItem)
			{
				TemplateSingleData empty = new TemplateSingleData();
				empty.TemplateType = TemplateType;
				lstTemplates.Items.Add(empty);
			}
			foreach (TemplateSingleData template in ReadTemplates())
			{
				if (Exclude == null || !Exclude.Contains(template.Name))
				{
					lstTemplates.Items.Add(template);
				}
			}
		}

		/// <summary>
		/// The templates of TemplateType that the database holds; none when it doesn't open.
		/// </summary>
		private ArrayList ReadTemplates()
		{
			ArrayList templates = new ArrayList();
			DBDatabase database = new DBDatabase();
			if (database.Open())
			{
				new DBTemplateSingle(database.Handle, TemplateType).ReadTemplates(templates);
				database.Close();
			}
			return templates;
		}

		/// <summary>
		/// OK is offered only while a template is chosen.
		/// </summary>
		private void lstTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OKBtn.Enabled = lstTemplates.SelectedItems.Count > 0;
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			TemplateData = (TemplateSingleData)lstTemplates.SelectedItems[0];
			DialogResult = DialogResult.OK;
		}
	}
}
