/*
 * Asks for an angle as a modal dialog. The caller sets Rotation and Relative before showing it and
 * reads them back after it closes with OK, because both properties read and write the controls
 * directly. OK and Cancel close the form through their DialogResult values and have no handlers of
 * their own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeLia.Utilities;

namespace TelbeLia.TemplateMaker
{
	/// <summary>
	/// Asks for a rotation in degrees, either the elements' new rotation or, when relative, an
	/// angle added to their own.
	/// </summary>
	internal class SetRotationDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label lblRotation;
		private System.Windows.Forms.NumericUpDown numRotation;
		private System.Windows.Forms.CheckBox chkRelative;

		public SetRotationDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ApplicationTexts.Global.SetDialogTexts(this);
			Icon = TelbeLia.Utilities.Win32Api.Shell.ShAppIcon;
		}

		/// <summary>
		/// True when the rotation is added to each element's own.
		/// </summary>
		public bool Relative
		{
			get { return chkRelative.Checked; }
			set { chkRelative.Checked = value; }
		}

		/// <summary>
		/// The rotation in degrees, -360 to 360.
		/// </summary>
		public int Rotation
		{
			get { return (int)numRotation.Value; }
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its -360 to 360
			// range, so callers must keep the value inside that range first.
			set { numRotation.Value = value; }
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
			this.lblRotation = new System.Windows.Forms.Label();
			this.numRotation = new System.Windows.Forms.NumericUpDown();
			this.chkRelative = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numRotation)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRotation
			// 
			this.lblRotation.Location = new System.Drawing.Point(12, 14);
			this.lblRotation.Name = "lblRotation";
			this.lblRotation.Size = new System.Drawing.Size(80, 20);
			this.lblRotation.TabIndex = 0;
			this.lblRotation.Text = "Degrees:";
			this.lblRotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRotation
			// 
			this.numRotation.Location = new System.Drawing.Point(92, 14);
			this.numRotation.Maximum = new System.Decimal(new int[] {
																		360,
																		0,
																		0,
																		0});
			this.numRotation.Minimum = new System.Decimal(new int[] {
																		360,
																		0,
																		0,
																		-2147483648});
			this.numRotation.Name = "numRotation";
			this.numRotation.Size = new System.Drawing.Size(140, 20);
			this.numRotation.TabIndex = 1;
			// 
			// chkRelative
			// 
			this.chkRelative.Location = new System.Drawing.Point(92, 40);
			this.chkRelative.Name = "chkRelative";
			this.chkRelative.Size = new System.Drawing.Size(140, 24);
			this.chkRelative.TabIndex = 2;
			this.chkRelative.Text = "Relative";
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(76, 76);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.TabIndex = 3;
			this.OKBtn.Text = "OK";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(157, 76);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "Cancel";
			// 
			// SetRotationDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(244, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblRotation,
																		  this.numRotation,
																		  this.chkRelative,
																		  this.OKBtn,
																		  this.CancelBtn});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetRotationDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rotation";
			((System.ComponentModel.ISupportInitialize)(this.numRotation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
