/*
 * A modal dialog edits one PHY's transmit-invert flag: the caller sets IsTxInvert, shows the form,
 * and reads IsTxInvert back when OK is returned. Enter picks OK and Esc picks Cancel, and closing
 * runs no check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Sets whether one PHY inverts its transmit signal. The caller sets the caption to name the
	/// PHY.
	/// </summary>
	public class frmTxInvert : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkTxInvert;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmTxInvert()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkTxInvert = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkTxInvert
			// 
			this.chkTxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTxInvert.Location = new System.Drawing.Point(16, 16);
			this.chkTxInvert.Name = "chkTxInvert";
			this.chkTxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkTxInvert.TabIndex = 0;
			this.chkTxInvert.Text = "PHY Tx Invert:";
			this.chkTxInvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmTxInvert
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			this.ControlBox = false;
			this.Controls.Add(this.chkTxInvert);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTxInvert";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PHY Tx Invert";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Checked means the transmit signal is inverted.
		/// </summary>
		public bool IsTxInvert
		{
			get
			{
				// The check box is read live, so after Cancel this returns whatever the user last
				// toggled, not the value set before showing.
				return chkTxInvert.Checked;
			}
			set
			{
				chkTxInvert.Checked = value;
			}
		}
	}
}
