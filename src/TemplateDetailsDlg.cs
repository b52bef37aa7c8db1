/*
 * Edits a template file's segment, sub-segment and special type in place. The constructor fills
 * the combo boxes and shows the file's current values. Choosing a segment refills the sub-segment
 * list. OK writes the trimmed texts back into the same TemplateFileSingle object. The combos also
 * accept typed text, so the stored values need not come from the lists.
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
	/// Edits a template's segment, sub-segment and special type, chosen from the database's or
	/// typed new.
	/// </summary>
	internal class TemplateDetailsDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTemplate;
		private System.Windows.Forms.Label lblTemplateName;
		private System.Windows.Forms.Label lblSegment;
		private System.Windows.Forms.ComboBox cmbSegment;
		private System.Windows.Forms.Label lblSubSegment;
		private System.Windows.Forms.ComboBox cmbSubSegment;
		private System.Windows.Forms.Label lblSpecialType;
		private System.Windows.Forms.ComboBox cmbSpecialType;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		/// <summary>
		/// Null when the dialog works without a database; the segment handler reaches it only when
		/// the selected item is a NameIDData.
		/// </summary>
		private DBDatabase m_database;
		/// <summary>
		/// Changed in place on OK only; Cancel leaves it untouched.
		/// </summary>
		private TemplateFileSingle m_templateFile;
		private bool m_hasDynamicText;

		/// <summary>
		/// Offers the database's segments and special types, or, without a database (null), the
		/// school and sports segments; shows the file's values and the template's name (from
		/// templatePath, untitled when empty). A template with dynamic texts (hasDynamicText) must
		/// name its segment.
		/// </summary>
		public TemplateDetailsDlg(DBDatabase database, TemplateFileSingle templateFile, string templatePath, bool hasDynamicText)
		{
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;

			m_database = database;
			m_templateFile = templateFile;
			m_hasDynamicText = hasDynamicText;
			lblTemplateName.Text = templatePath == string.Empty ? ApplicationTexts.Global.Text(8516) : Path.GetFileNameWithoutExtension(templatePath);
			if (database != null)
			{
				NameIDList segments = new NameIDList();
				new DBSegment(database.Handle).ReadSegments(segments);
				cmbSegment.Items.AddRange(segments.ToArray());
				NameIDList types = new NameIDList();
				new DBSpecialPhoto(database.Handle).ReadSpecialTypes(types);
				cmbSpecialType.Items.AddRange(types.ToArray());
			}
			else
			{
				cmbSegment.Items.AddRange(new object[] { SegmentData.SCHOOL_SEGMENT_STR, SegmentData.SPORTS_SEGMENT_STR });
			}
			// The segment comes first: choosing it lists its sub-segments.
			ShowChoice(cmbSegment, templateFile.Segment);
			ShowChoice(cmbSubSegment, templateFile.SubSegment);
			ShowChoice(cmbSpecialType, templateFile.SpecialType);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTemplate = new System.Windows.Forms.Label();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.lblSegment = new System.Windows.Forms.Label();
			this.cmbSegment = new System.Windows.Forms.ComboBox();
			this.lblSubSegment = new System.Windows.Forms.Label();
			this.cmbSubSegment = new System.Windows.Forms.ComboBox();
			this.lblSpecialType = new System.Windows.Forms.Label();
			this.cmbSpecialType = new System.Windows.Forms.ComboBox();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTemplate
			// 
			this.lblTemplate.Location = new System.Drawing.Point(12, 12);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(90, 21);
			this.lblTemplate.TabIndex = 0;
			this.lblTemplate.Text = "Template:";
			this.lblTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTemplateName
			// 
			this.lblTemplateName.Location = new System.Drawing.Point(102, 12);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(206, 21);
			this.lblTemplateName.TabIndex = 1;
			this.lblTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSegment
			// 
			this.lblSegment.Location = new System.Drawing.Point(12, 40);
			this.lblSegment.Name = "lblSegment";
			this.lblSegment.Size = new System.Drawing.Size(90, 21);
			this.lblSegment.TabIndex = 2;
			this.lblSegment.Text = "Segment:";
			this.lblSegment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSegment
			// 
			this.cmbSegment.Location = new System.Drawing.Point(102, 40);
			this.cmbSegment.Name = "cmbSegment";
			this.cmbSegment.Size = new System.Drawing.Size(206, 21);
			this.cmbSegment.TabIndex = 3;
			this.cmbSegment.SelectedIndexChanged += new System.EventHandler(this.cmbSegment_SelectedIndexChanged);
			// 
			// lblSubSegment
			// 
			this.lblSubSegment.Location = new System.Drawing.Point(12, 68);
			this.lblSubSegment.Name = "lblSubSegment";
			this.lblSubSegment.Size = new System.Drawing.Size(90, 21);
			this.lblSubSegment.TabIndex = 4;
			this.lblSubSegment.Text = "Sub-segment:";
			this.lblSubSegment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSubSegment
			// 
			this.cmbSubSegment.Location = new System.Drawing.Point(102, 68);
			this.cmbSubSegment.Name = "cmbSubSegment";
			this.cmbSubSegment.Size = new System.Drawing.Size(206, 21);
			this.cmbSubSegment.TabIndex = 5;
			// 
			// lblSpecialType
			// 
			this.lblSpecialType.Location = new System.Drawing.Point(12, 96);
			this.lblSpecialType.Name = "lblSpecialType";
			this.lblSpecialType.Size = new System.Drawing.Size(90, 21);
			this.lblSpecialType.TabIndex = 6;
			this.lblSpecialType.Text = "Special type:";
			this.lblSpecialType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSpecialType
			// 
			this.cmbSpecialType.Location = new System.Drawing.Point(102, 96);
			this.cmbSpecialType.Name = "cmbSpecialType";
			this.cmbSpecialType.Size = new System.Drawing.Size(206, 21);
			this.cmbSpecialType.TabIndex = 7;
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(152, 132);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 8;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(233, 132);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 9;
			this.CancelBtn.Text = "Cancel";
			// 
			// TemplateDetailsDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(320, 167);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblTemplate,
																		  this.lblTemplateName,
																		  this.lblSegment,
																		  this.cmbSegment,
																		  this.lblSubSegment,
																		  this.cmbSubSegment,
																		  this.lblSpecialType,
																		  this.cmbSpecialType,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateDetailsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Template details";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the text in the combo box, with the item of that name selected where it has one.
		/// </summary>
		private static void ShowChoice(ComboBox combo, string text)
		{
			// FindStringExact returns -1 when no item matches, which clears the selection. A match
			// raises SelectedIndexChanged, so for cmbSegment the sub-segments are read here.
			combo.SelectedIndex = combo.FindStringExact(text);
			// Setting Text afterwards keeps a value that no item matches visible, for example a
			// typed segment name the database lacks.
			combo.Text = text;
		}

		/// <summary>
		/// A segment chosen from the database's lists its sub-segments; any other leaves none.
		/// </summary>
		private void cmbSegment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cleared first so sub-segments of an earlier segment never remain.
			cmbSubSegment.Items.Clear();
			NameIDData segment = cmbSegment.SelectedItem as NameIDData;
			if (segment != null)
			{
				NameIDList subSegments = new NameIDList();
				// Sub-segments are looked up by the segment's m_id, not its name.
				new DBSegment(m_database.Handle).ReadSubSegments(segment.m_id, subSegments);
				cmbSubSegment.Items.AddRange(subSegments.ToArray());
			}
		}

		/// <summary>
		/// Writes the choices into the template file; a template with dynamic texts and no
		/// segment is refused with a message and the dialog stays open.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// Trimmed so a segment of only spaces counts as empty: "  " becomes "" and is refused
			// when the template has dynamic texts.
			string segment = cmbSegment.Text.Trim();
			if (m_hasDynamicText && segment == string.Empty)
			{
				MessageBox.Show(ApplicationTexts.Global.Text(21001), ApplicationTexts.Global.Text(3), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			m_templateFile.Segment = segment;
			m_templateFile.SubSegment = cmbSubSegment.Text.Trim();
			m_templateFile.SpecialType = cmbSpecialType.Text.Trim();
			// OKBtn has no DialogResult in the designer, so only this line closes the dialog, and
			// the refusal path above can return while the dialog stays open.
			DialogResult = DialogResult.OK;
		}
	}
}
