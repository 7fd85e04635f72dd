using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog that picks one or more PHYs and the error counter groups to reset on each of
	/// them. The caller sends one reset request per checked PHY with the same three flags.
	/// </summary>
	public class frmStatConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSelectPhys;
		private System.Windows.Forms.CheckedListBox clbPhys;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkPhyResetErrCounters;
		private System.Windows.Forms.CheckBox chkLinkResetErrCounters;
		private System.Windows.Forms.CheckBox chkPcmResetErrCounters;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The action the Select All button performs next: true checks every PHY, false clears
		/// them all.
		/// </summary>
		private bool selectAll = true;

		public frmStatConfig()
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
			this.labelSelectPhys = new System.Windows.Forms.Label();
			this.clbPhys = new System.Windows.Forms.CheckedListBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkPhyResetErrCounters = new System.Windows.Forms.CheckBox();
			this.chkLinkResetErrCounters = new System.Windows.Forms.CheckBox();
			this.chkPcmResetErrCounters = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelSelectPhys
			// 
			this.labelSelectPhys.AutoSize = true;
			this.labelSelectPhys.Location = new System.Drawing.Point(16, 16);
			this.labelSelectPhys.Name = "labelSelectPhys";
			this.labelSelectPhys.Size = new System.Drawing.Size(78, 16);
			this.labelSelectPhys.TabIndex = 0;
			this.labelSelectPhys.Text = "Select PHY(s):";
			// 
			// clbPhys
			// 
			// The items are filled by PhyCount. Two columns of this height hold the 36 PHYs of
			// the largest device.
			this.clbPhys.BackColor = System.Drawing.SystemColors.Control;
			this.clbPhys.CheckOnClick = true;
			this.clbPhys.ColumnWidth = 50;
			this.clbPhys.Location = new System.Drawing.Point(16, 32);
			this.clbPhys.MultiColumn = true;
			this.clbPhys.Name = "clbPhys";
			this.clbPhys.Size = new System.Drawing.Size(104, 349);
			this.clbPhys.TabIndex = 1;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(24, 392);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(88, 23);
			this.btnSelectAll.TabIndex = 2;
			this.btnSelectAll.Text = "Select &All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkPhyResetErrCounters);
			this.groupBox1.Controls.Add(this.chkLinkResetErrCounters);
			this.groupBox1.Controls.Add(this.chkPcmResetErrCounters);
			this.groupBox1.Location = new System.Drawing.Point(136, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(224, 104);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Error Counters to Reset ";
			// 
			// chkPhyResetErrCounters
			// 
			// All three groups start checked, so OK on its own resets every counter of the
			// checked PHYs.
			this.chkPhyResetErrCounters.Checked = true;
			this.chkPhyResetErrCounters.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPhyResetErrCounters.Location = new System.Drawing.Point(16, 20);
			this.chkPhyResetErrCounters.Name = "chkPhyResetErrCounters";
			this.chkPhyResetErrCounters.Size = new System.Drawing.Size(192, 24);
			this.chkPhyResetErrCounters.TabIndex = 4;
			this.chkPhyResetErrCounters.Text = "&PHY error counters";
			// 
			// chkLinkResetErrCounters
			// 
			this.chkLinkResetErrCounters.Checked = true;
			this.chkLinkResetErrCounters.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLinkResetErrCounters.Location = new System.Drawing.Point(16, 44);
			this.chkLinkResetErrCounters.Name = "chkLinkResetErrCounters";
			this.chkLinkResetErrCounters.Size = new System.Drawing.Size(192, 24);
			this.chkLinkResetErrCounters.TabIndex = 5;
			this.chkLinkResetErrCounters.Text = "&Link error counters";
			// 
			// chkPcmResetErrCounters
			// 
			this.chkPcmResetErrCounters.Checked = true;
			this.chkPcmResetErrCounters.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPcmResetErrCounters.Location = new System.Drawing.Point(16, 68);
			this.chkPcmResetErrCounters.Name = "chkPcmResetErrCounters";
			this.chkPcmResetErrCounters.Size = new System.Drawing.Size(192, 24);
			this.chkPcmResetErrCounters.TabIndex = 6;
			this.chkPcmResetErrCounters.Text = "PC&M error counters";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 424);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(344, 4);
			this.panel1.TabIndex = 7;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(285, 436);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(205, 436);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmStatConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(376, 471);
			this.Controls.Add(this.labelSelectPhys);
			this.Controls.Add(this.clbPhys);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStatConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reset Error Counters";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStatConfig_Closing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmStatConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only OK is checked. With no PHY checked the caller would send nothing at all, so
			// the dialog stays open instead of closing without effect.
			if (this.DialogResult == DialogResult.OK)
			{
				if (clbPhys.CheckedIndices.Count == 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one PHY must be selected to reset its error counters",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// The current mode is applied first and then flipped, so the caption always names the
			// next action.
			for (int i = 0; i < clbPhys.Items.Count; i++)
				this.clbPhys.SetItemChecked(i, selectAll);

			selectAll = !selectAll;
			btnSelectAll.Text = (selectAll) ? "Select &All" : "Deselect &All";
		}

		/// <summary>
		/// Rebuilding the list clears every check. The items are "0" to value - 1, and a count of
		/// zero or less leaves the list empty.
		/// </summary>
		public int PhyCount
		{
			set
			{
				clbPhys.Items.Clear();
				for (int i = 0; i < value; i++)
					clbPhys.Items.Add(i.ToString());

				selectAll = true;
				btnSelectAll.Text = "Select &All";
			}
		}

		/// <summary>
		/// Item i is PHY number i, so the checked indices are the PHY numbers themselves, in
		/// ascending order.
		/// </summary>
		public int[] Phys
		{
			get
			{
				int[] phys = new int[clbPhys.CheckedIndices.Count];
				for (int i = 0; i < clbPhys.CheckedIndices.Count; i++)
					phys[i] = clbPhys.CheckedIndices[i];

				return phys;
			}
		}

		public bool IsPhyResetErrCounters
		{
			get
			{
				return chkPhyResetErrCounters.Checked;
			}
		}

		public bool IsLinkResetErrCounters
		{
			get
			{
				return chkLinkResetErrCounters.Checked;
			}
		}

		public bool IsPcmResetErrCounters
		{
			get
			{
				return chkPcmResetErrCounters.Checked;
			}
		}
	}
}
