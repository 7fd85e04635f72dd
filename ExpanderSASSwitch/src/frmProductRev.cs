/*
 * Collects a product revision string in a fixed dialog without a control box, where Enter acts as
 * OK and Escape as Cancel and both set DialogResult. ProductRev passes straight through to the
 * text box, so the form holds no separate copy of the value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits the expander's product revision string. The caller sets the caption.
	/// </summary>
	public class frmProductRev : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelProductRev;
		private System.Windows.Forms.TextBox txtProductRev;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmProductRev()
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
			this.labelProductRev = new System.Windows.Forms.Label();
			this.txtProductRev = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProductRev
			// 
			this.labelProductRev.AutoSize = true;
			this.labelProductRev.Location = new System.Drawing.Point(16, 18);
			this.labelProductRev.Name = "labelProductRev";
			this.labelProductRev.Size = new System.Drawing.Size(96, 16);
			this.labelProductRev.TabIndex = 0;
			this.labelProductRev.Text = "Product Revision:";
			// 
			// txtProductRev
			// 
			this.txtProductRev.Location = new System.Drawing.Point(136, 16);
			this.txtProductRev.Name = "txtProductRev";
			this.txtProductRev.Size = new System.Drawing.Size(152, 20);
			this.txtProductRev.TabIndex = 1;
			this.txtProductRev.Text = "";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(272, 4);
			this.panel1.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(213, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(133, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmProductRev
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(304, 103);
			this.ControlBox = false;
			this.Controls.Add(this.labelProductRev);
			this.Controls.Add(this.txtProductRev);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProductRev";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Product Rev";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returned exactly as typed. No length limit or character check is applied, because the
		/// code that sends the string has none.
		/// </summary>
		public string ProductRev
		{
			get
			{
				// This reads the text box as it is now, so a cancelled edit still shows up here
				// unless DialogResult is checked first.
				return txtProductRev.Text;
			}
			set
			{
				// Assigning null empties the box, since Control.Text stores null as "", so a later
				// read gives "" and not null.
				txtProductRev.Text = value;
			}
		}
	}
}
