/*
 * Edits one template element in place: the constructor copies its real position and size into four
 * number boxes, enables them by its edit type and shows the text controls only for a text element.
 * Insert field writes the chosen field into the text; OK copies the boxes, and the text of a text
 * element, back to the element, while Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;
using TelbeLia.Files;
using TelbeLia.Objects;

namespace TelbeLia.Utilities
{
	/// <summary>
	/// An element's position and size in real units and, for a text element, its text, into
	/// which the template's dynamic fields may be inserted. OK writes them to the element.
	/// </summary>
	public class ElementPropertiesDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.NumericUpDown numLeft;
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.NumericUpDown numTop;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown numWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.NumericUpDown numHeight;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.ComboBox cmbFields;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		/// <summary>
		/// The caller's element itself, not a copy, so OK changes it directly.
		/// </summary>
		private TmplFileElement m_element;

		/// <param name="fields">The dynamic fields a text may hold.</param>
		public ElementPropertiesDlg(TmplFileElement element, string[] fields)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the controls already exist with their names and
			// the table's texts replace the designer's.
			ApplicationTexts.Global.SetDialogTexts(this);

			m_element = element;
			// Each value must lie within its box's range, -1000 to 1000 for position and 0 to 1000
			// for size, or setting Value throws.
			numLeft.Value = (decimal)element.LeftReal;
			numTop.Value = (decimal)element.TopReal;
			numWidth.Value = (decimal)element.WidthReal;
			numHeight.Value = (decimal)element.HeightReal;
			// A read-only element stays where it is; only a plain one changes size.
			numLeft.Enabled = numTop.Enabled = element.EditType != EditTypes.ReadOnly;
			numWidth.Enabled = numHeight.Enabled = element.EditType == EditTypes.Locked;

			lblText.Visible = txtText.Visible = cmbFields.Visible = btnInsert.Visible = element is TxtInstance;
			if (element is TxtInstance)
			{
				txtText.Text = ((TxtInstance)element).Text;
			}
			cmbFields.Items.AddRange(fields);
			// With no fields the list and button are disabled; otherwise the first field is
			// selected, so Insert never reads a null item.
			cmbFields.Enabled = btnInsert.Enabled = fields.Length > 0;
			if (fields.Length > 0)
			{
				cmbFields.SelectedIndex = 0;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblLeft = new System.Windows.Forms.Label();
			this.numLeft = new System.Windows.Forms.NumericUpDown();
			this.lblTop = new System.Windows.Forms.Label();
			this.numTop = new System.Windows.Forms.NumericUpDown();
			this.lblWidth = new System.Windows.Forms.Label();
			this.numWidth = new System.Windows.Forms.NumericUpDown();
			this.lblHeight = new System.Windows.Forms.Label();
			this.numHeight = new System.Windows.Forms.NumericUpDown();
			this.lblText = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.cmbFields = new System.Windows.Forms.ComboBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLeft
			// 
			this.lblLeft.Location = new System.Drawing.Point(12, 12);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(60, 20);
			this.lblLeft.Text = "Left:";
			this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numLeft
			// 
			this.numLeft.DecimalPlaces = 3;
			this.numLeft.Location = new System.Drawing.Point(72, 12);
			this.numLeft.Maximum = new decimal(1000);
			this.numLeft.Minimum = new decimal(-1000);
			this.numLeft.Name = "numLeft";
			this.numLeft.Size = new System.Drawing.Size(90, 20);
			this.numLeft.TabIndex = 0;
			// 
			// lblTop
			// 
			this.lblTop.Location = new System.Drawing.Point(180, 12);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(60, 20);
			this.lblTop.Text = "Top:";
			this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTop
			// 
			this.numTop.DecimalPlaces = 3;
			this.numTop.Location = new System.Drawing.Point(240, 12);
			this.numTop.Maximum = new decimal(1000);
			this.numTop.Minimum = new decimal(-1000);
			this.numTop.Name = "numTop";
			this.numTop.Size = new System.Drawing.Size(90, 20);
			this.numTop.TabIndex = 1;
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(12, 40);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(60, 20);
			this.lblWidth.Text = "Width:";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numWidth
			// 
			this.numWidth.DecimalPlaces = 3;
			this.numWidth.Location = new System.Drawing.Point(72, 40);
			this.numWidth.Maximum = new decimal(1000);
			this.numWidth.Name = "numWidth";
			this.numWidth.Size = new System.Drawing.Size(90, 20);
			this.numWidth.TabIndex = 2;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(180, 40);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(60, 20);
			this.lblHeight.Text = "Height:";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numHeight
			// 
			this.numHeight.DecimalPlaces = 3;
			this.numHeight.Location = new System.Drawing.Point(240, 40);
			this.numHeight.Maximum = new decimal(1000);
			this.numHeight.Name = "numHeight";
			this.numHeight.Size = new System.Drawing.Size(90, 20);
			this.numHeight.TabIndex = 3;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 70);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(60, 20);
			this.lblText.Text = "Text:";
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtText
			// 
			this.txtText.AcceptsReturn = true;
			this.txtText.Location = new System.Drawing.Point(72, 70);
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtText.Size = new System.Drawing.Size(258, 80);
			this.txtText.TabIndex = 4;
			// 
			// cmbFields
			// 
			this.cmbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFields.Location = new System.Drawing.Point(72, 158);
			this.cmbFields.Name = "cmbFields";
			this.cmbFields.Size = new System.Drawing.Size(170, 21);
			this.cmbFields.TabIndex = 5;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(250, 157);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(80, 23);
			this.btnInsert.TabIndex = 6;
			this.btnInsert.Text = "Insert field";
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(174, 196);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(75, 23);
			this.OKBtn.TabIndex = 7;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(255, 196);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 8;
			this.CancelBtn.Text = "Cancel";
			// 
			// ElementPropertiesDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(344, 230);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblLeft, this.numLeft, this.lblTop, this.numTop,
				this.lblWidth, this.numWidth, this.lblHeight, this.numHeight,
				this.lblText, this.txtText, this.cmbFields, this.btnInsert,
				this.OKBtn, this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ElementPropertiesDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Element properties";
			((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Puts the chosen field where the text's caret is.
		/// </summary>
		private void btnInsert_Click(object sender, EventArgs e)
		{
			txtText.SelectedText = (string)cmbFields.SelectedItem;
		}

		private void OKBtn_Click(object sender, EventArgs e)
		{
			m_element.LeftReal = (double)numLeft.Value;
			m_element.TopReal = (double)numTop.Value;
			m_element.WidthReal = (double)numWidth.Value;
			m_element.HeightReal = (double)numHeight.Value;
			if (m_element is TxtInstance)
			{
				((TxtInstance)m_element).Text = txtText.Text;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
