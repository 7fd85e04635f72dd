using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Picks the programmed minimum or maximum physical link rate of one PHY. The same dialog
	/// serves both; the caller sets the caption to say which. Only the two plain rates are
	/// offered, with the list of frmPhyConfig, because slew is edited separately.
	/// </summary>
	public class frmLinkRate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelLinkRate;
		private System.Windows.Forms.ComboBox cbxLinkRate;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmLinkRate()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components is never assigned in this class, so disposal work comes from the base call,
		/// which also disposes the controls added to the form's Controls collection.
		/// </summary>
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
			this.labelLinkRate = new System.Windows.Forms.Label();
			this.cbxLinkRate = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelLinkRate
			// 
			this.labelLinkRate.AutoSize = true;
			this.labelLinkRate.Location = new System.Drawing.Point(16, 18);
			this.labelLinkRate.Name = "labelLinkRate";
			this.labelLinkRate.Size = new System.Drawing.Size(106, 16);
			this.labelLinkRate.TabIndex = 0;
			this.labelLinkRate.Text = "Physical Link Rate:";
			// 
			// cbxLinkRate
			// 
			// The list index is the rate: 0 is 1.5 Gbps and 1 is 3.0 Gbps, as in frmPhyConfig.
			this.cbxLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLinkRate.Items.AddRange(new object[] {
															 "1.5 Gbps",
															 "3.0 Gbps"});
			this.cbxLinkRate.Location = new System.Drawing.Point(136, 16);
			this.cbxLinkRate.Name = "cbxLinkRate";
			this.cbxLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxLinkRate.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmLinkRate
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelLinkRate);
			this.Controls.Add(this.cbxLinkRate);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLinkRate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Physical Link Rate";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only Rate_1_5GBPS and Rate_3_0GBPS are ever returned. The setter follows frmPhyConfig's
		/// minimum rate: a SLEWON value selects its plain rate, and Unknown, or any value without
		/// a case, selects the first choice, 1.5 Gbps.
		/// </summary>
		public LinkRate LinkRate
		{
			get
			{
				// When nothing is selected (index -1), 1.5 Gbps is reported.
				switch (cbxLinkRate.SelectedIndex)
				{
					case 0:
						return LinkRate.Rate_1_5GBPS;
					case 1:
						return LinkRate.Rate_3_0GBPS;
					default:
						return LinkRate.Rate_1_5GBPS;
				}
			}
			set
			{
				switch (value)
				{
					case LinkRate.Rate_1_5GBPS:
						cbxLinkRate.SelectedIndex = 0;
						break;
					case LinkRate.Rate_3_0GBPS:
						cbxLinkRate.SelectedIndex = 1;
						break;
					// The slew part is dropped here; the caller adds it back from the PHY's Slew
					// setting when it stores a minimum rate.
					case LinkRate.Rate_1_5GBPS_SLEWON:
						cbxLinkRate.SelectedIndex = 0;
						break;
					case LinkRate.Rate_3_0GBPS_SLEWON:
						cbxLinkRate.SelectedIndex = 1;
						break;
					default:
						cbxLinkRate.SelectedIndex = 0;
						break;
				}
			}
		}
	}
}
