using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog for the BIST transmit, receive and loopback requests: the PHY, the pattern,
	/// the rate, the user pattern and the four K dword flags. The caller sets the caption and
	/// builds the request from the properties.
	/// </summary>
	public class frmBistPattern : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPhy;
		private System.Windows.Forms.ComboBox cbxPhy;
		private System.Windows.Forms.Label labelBistPattern;
		private System.Windows.Forms.ComboBox cbxBistPattern;
		private System.Windows.Forms.Label labelBistPhyRate;
		private System.Windows.Forms.ComboBox cbxBistPhyRate;
		private System.Windows.Forms.Label labelUserPattern;
		private System.Windows.Forms.TextBox txtUserPattern;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkKDword1;
		private System.Windows.Forms.CheckBox chkKDword2;
		private System.Windows.Forms.CheckBox chkKDword3;
		private System.Windows.Forms.CheckBox chkKDword4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 1 for the transmit test, which can also run on all PHYs at once; 0 for receive and
		/// loopback, which run on one PHY only. Used when PhyCount builds the PHY list.
		/// </summary>
		private int _mode = 0;

		public frmBistPattern(int mode)
		{
			_mode = mode;
			InitializeComponent();

			// Pattern and rate always have a selection, so their getters never see -1. The PHY
			// is left unselected and must be chosen before OK is accepted.
			cbxBistPattern.SelectedIndex = (int)BistPatterns.D215;
			cbxBistPhyRate.SelectedIndex = (int)BistPhyRates.Rate_1_5GBPS;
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
			this.labelBistPattern = new System.Windows.Forms.Label();
			this.cbxBistPattern = new System.Windows.Forms.ComboBox();
			this.labelBistPhyRate = new System.Windows.Forms.Label();
			this.cbxBistPhyRate = new System.Windows.Forms.ComboBox();
			this.labelUserPattern = new System.Windows.Forms.Label();
			this.txtUserPattern = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkKDword1 = new System.Windows.Forms.CheckBox();
			this.chkKDword2 = new System.Windows.Forms.CheckBox();
			this.chkKDword3 = new System.Windows.Forms.CheckBox();
			this.chkKDword4 = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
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
			// The items are filled by PhyCount.
			this.cbxPhy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPhy.Location = new System.Drawing.Point(120, 16);
			this.cbxPhy.MaxDropDownItems = 12;
			this.cbxPhy.Name = "cbxPhy";
			this.cbxPhy.Size = new System.Drawing.Size(160, 21);
			this.cbxPhy.TabIndex = 1;
			// 
			// labelBistPattern
			// 
			this.labelBistPattern.AutoSize = true;
			this.labelBistPattern.Location = new System.Drawing.Point(16, 48);
			this.labelBistPattern.Name = "labelBistPattern";
			this.labelBistPattern.Size = new System.Drawing.Size(44, 16);
			this.labelBistPattern.TabIndex = 2;
			this.labelBistPattern.Text = "P&attern:";
			// 
			// cbxBistPattern
			// 
			this.cbxBistPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// One entry per BistPatterns member, named as in the enum and in the same order, so
			// the list index is the enum value.
			this.cbxBistPattern.Items.AddRange(new object[] {
																"D215",
																"D243",
																"K287",
																"K285",
																"CJTPAT",
																"LOW_FREQ",
																"LOW_DEN",
																"HI_DEN",
																"SLIM_SW",
																"COMP_PAT",
																"JPAT",
																"SAS_PAT1",
																"USR_PAT"});
			this.cbxBistPattern.Location = new System.Drawing.Point(120, 44);
			this.cbxBistPattern.MaxDropDownItems = 13;
			this.cbxBistPattern.Name = "cbxBistPattern";
			this.cbxBistPattern.Size = new System.Drawing.Size(160, 21);
			this.cbxBistPattern.TabIndex = 3;
			this.cbxBistPattern.SelectedIndexChanged += new System.EventHandler(this.cbxBistPattern_SelectedIndexChanged);
			// 
			// labelBistPhyRate
			// 
			this.labelBistPhyRate.AutoSize = true;
			this.labelBistPhyRate.Location = new System.Drawing.Point(16, 76);
			this.labelBistPhyRate.Name = "labelBistPhyRate";
			this.labelBistPhyRate.Size = new System.Drawing.Size(56, 16);
			this.labelBistPhyRate.TabIndex = 4;
			this.labelBistPhyRate.Text = "PHY &Rate:";
			// 
			// cbxBistPhyRate
			// 
			this.cbxBistPhyRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Index 0 is 1.5 Gbps and index 1 is 3.0 Gbps, the same numbering as BistPhyRates.
			this.cbxBistPhyRate.Items.AddRange(new object[] {
																"1.5 Gbps",
																"3.0 Gbps"});
			this.cbxBistPhyRate.Location = new System.Drawing.Point(120, 72);
			this.cbxBistPhyRate.Name = "cbxBistPhyRate";
			this.cbxBistPhyRate.Size = new System.Drawing.Size(160, 21);
			this.cbxBistPhyRate.TabIndex = 5;
			// 
			// labelUserPattern
			// 
			this.labelUserPattern.AutoSize = true;
			this.labelUserPattern.Location = new System.Drawing.Point(16, 104);
			this.labelUserPattern.Name = "labelUserPattern";
			this.labelUserPattern.Size = new System.Drawing.Size(72, 16);
			this.labelUserPattern.TabIndex = 6;
			this.labelUserPattern.Text = "&User Pattern:";
			// 
			// txtUserPattern
			// 
			// The caller puts this text into the space-separated request for every pattern, so
			// the default is a single token. It is editable only while USR_PAT is selected.
			this.txtUserPattern.Enabled = false;
			this.txtUserPattern.Location = new System.Drawing.Point(120, 100);
			this.txtUserPattern.Name = "txtUserPattern";
			this.txtUserPattern.Size = new System.Drawing.Size(160, 20);
			this.txtUserPattern.TabIndex = 7;
			this.txtUserPattern.Text = "00000000";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkKDword1);
			this.groupBox1.Controls.Add(this.chkKDword2);
			this.groupBox1.Controls.Add(this.chkKDword3);
			this.groupBox1.Controls.Add(this.chkKDword4);
			this.groupBox1.Location = new System.Drawing.Point(16, 132);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 72);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " K Dwords ";
			// 
			// chkKDword1
			// 
			this.chkKDword1.Location = new System.Drawing.Point(16, 20);
			this.chkKDword1.Name = "chkKDword1";
			this.chkKDword1.Size = new System.Drawing.Size(112, 24);
			this.chkKDword1.TabIndex = 9;
			this.chkKDword1.Text = "K Dword &1";
			// 
			// chkKDword2
			// 
			this.chkKDword2.Location = new System.Drawing.Point(136, 20);
			this.chkKDword2.Name = "chkKDword2";
			this.chkKDword2.Size = new System.Drawing.Size(112, 24);
			this.chkKDword2.TabIndex = 10;
			this.chkKDword2.Text = "K Dword &2";
			// 
			// chkKDword3
			// 
			this.chkKDword3.Location = new System.Drawing.Point(16, 44);
			this.chkKDword3.Name = "chkKDword3";
			this.chkKDword3.Size = new System.Drawing.Size(112, 24);
			this.chkKDword3.TabIndex = 11;
			this.chkKDword3.Text = "K Dword &3";
			// 
			// chkKDword4
			// 
			this.chkKDword4.Location = new System.Drawing.Point(136, 44);
			this.chkKDword4.Name = "chkKDword4";
			this.chkKDword4.Size = new System.Drawing.Size(112, 24);
			this.chkKDword4.TabIndex = 12;
			this.chkKDword4.Text = "K Dword &4";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 216);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 4);
			this.panel1.TabIndex = 13;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(205, 228);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 14;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(125, 228);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmBistPattern
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 263);
			this.Controls.Add(this.labelPhy);
			this.Controls.Add(this.cbxPhy);
			this.Controls.Add(this.labelBistPattern);
			this.Controls.Add(this.cbxBistPattern);
			this.Controls.Add(this.labelBistPhyRate);
			this.Controls.Add(this.cbxBistPhyRate);
			this.Controls.Add(this.labelUserPattern);
			this.Controls.Add(this.txtUserPattern);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistPattern";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BIST Pattern";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBistPattern_Closing);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cbxBistPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The text is still sent for the other patterns, so disabling the box only shows
			// that its content matters for USR_PAT; it does not change UserPattern.
			txtUserPattern.Enabled = (cbxBistPattern.SelectedIndex == (int)BistPatterns.USR_PAT);
		}

		private void frmBistPattern_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only OK is checked. Without a PHY there is no number for PhyNum, so the dialog
			// stays open.
			if (this.DialogResult == DialogResult.OK)
			{
				if (cbxPhy.SelectedIndex < 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "A PHY must be selected for the BIST test",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// Rebuilds the PHY list as "PHY 0" to "PHY value - 1" and clears the selection. In
		/// transmit mode an "All PHYs" entry follows the last PHY; its index, and so its PhyNum,
		/// equals value, which the caller turns into the all-PHYs number.
		/// </summary>
		public int PhyCount
		{
			set
			{
				cbxPhy.Items.Clear();
				for (int i = 0; i < value; i++)
					cbxPhy.Items.Add("PHY " + i.ToString());

				if (_mode == 1)
					cbxPhy.Items.Add("All PHYs");
			}
		}

		/// <summary>
		/// The PHY items are in number order from 0, so the selected index is the PHY number.
		/// </summary>
		public int PhyNum
		{
			get
			{
				return cbxPhy.SelectedIndex;
			}
		}

		public BistPatterns BistPattern
		{
			get
			{
				return (BistPatterns)cbxBistPattern.SelectedIndex;
			}
		}

		public BistPhyRates BistPhyRate
		{
			get
			{
				return (BistPhyRates)cbxBistPhyRate.SelectedIndex;
			}
		}

		/// <summary>
		/// Returned as typed, with no trimming; the caller inserts it into the request verbatim.
		/// </summary>
		public string UserPattern
		{
			get
			{
				return txtUserPattern.Text;
			}
		}

		public bool IsKDword1
		{
			get
			{
				return chkKDword1.Checked;
			}
		}

		public bool IsKDword2
		{
			get
			{
				return chkKDword2.Checked;
			}
		}

		public bool IsKDword3
		{
			get
			{
				return chkKDword3.Checked;
			}
		}

		public bool IsKDword4
		{
			get
			{
				return chkKDword4.Checked;
			}
		}
	}
}
