using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog that picks the one PHY whose normal settings are restored after a BIST test.
	/// The caller sets no caption, so the dialog carries its own.
	/// </summary>
	public class frmBistPhy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPhy;
		private System.Windows.Forms.ComboBox cbxPhy;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmBistPhy()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			this.labelPhy = new System.Windows.Forms.Label();
			this.cbxPhy = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelPhy
			// 
			this.labelPhy.AutoSize = true;
			this.labelPhy.Location = new System.Drawing.Point(16, 20);
			this.labelPhy.Name = "labelPhy";
			this.labelPhy.Size = new System.Drawing.Size(32, 16);
			this.labelPhy.TabIndex = 0;
			this.labelPhy.Text = "&PHY:";
			// 
			// cbxPhy
			// 
			// The items are filled by PhyCount. Nothing is preselected, so the PHY to reset is
			// always a deliberate choice.
			this.cbxPhy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPhy.Location = new System.Drawing.Point(88, 16);
			this.cbxPhy.MaxDropDownItems = 12;
			this.cbxPhy.Name = "cbxPhy";
			this.cbxPhy.Size = new System.Drawing.Size(160, 21);
			this.cbxPhy.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 64);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmBistPhy
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 99);
			this.Controls.Add(this.labelPhy);
			this.Controls.Add(this.cbxPhy);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistPhy";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reset BIST";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBistPhy_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmBistPhy_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only OK is checked. Without a PHY there is no number for PhyNum, so the dialog
			// stays open.
			if (this.DialogResult == DialogResult.OK)
			{
				if (cbxPhy.SelectedIndex < 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "A PHY must be selected to restore its normal settings",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// Rebuilds the PHY list as "PHY 0" to "PHY value - 1" and clears the selection. A count
		/// of zero or less leaves the list empty.
		/// </summary>
		public int PhyCount
		{
			set
			{
				cbxPhy.Items.Clear();
				for (int i = 0; i < value; i++)
					cbxPhy.Items.Add("PHY " + i.ToString());
			}
		}

		/// <summary>
		/// The items are in number order from 0, so the selected index is the PHY number.
		/// </summary>
		public int PhyNum
		{
			get
			{
				return cbxPhy.SelectedIndex;
			}
		}
	}
}
