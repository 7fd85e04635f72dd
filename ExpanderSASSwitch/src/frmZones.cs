using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Picks the zones of one PHY. The family decides how many zones are offered, as in
	/// frmPhyConfig: four (0 to 3) for Family7150 and nine (0 to 8) for every other family. The
	/// caller sets the caption to name the PHY.
	/// </summary>
	public class frmZones : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelZones;
		private System.Windows.Forms.CheckedListBox clbZones;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// PhyData's 0=switch/1=expander flag. It is kept as given; nothing in this dialog
		/// depends on it.
		/// </summary>
		private int expanderOrSwitch;

		/// <summary>
		/// The zone list is filled here rather than in InitializeComponent, because its length
		/// depends on the family.
		/// </summary>
		public frmZones(ExpanderFamily family, int expanderOrSwitch)
		{
			InitializeComponent();

			this.expanderOrSwitch = expanderOrSwitch;

			if (family == ExpanderFamily.Family7150)
			{
				// There are four zones, 0 to 3, in one row, as in frmPhyConfig's 7150 layout.
				this.clbZones.Items.AddRange(new object[] {
															  "0",
															  "1",
															  "2",
															  "3"});
				this.clbZones.Size = new System.Drawing.Size(296, 19);
			}
			else
			{
				// There are nine zones, 0 to 8, matching the nine bits PhyData reads and sends.
				this.clbZones.Items.AddRange(new object[] {
															  "0",
															  "1",
															  "2",
															  "3",
															  "4",
															  "5",
															  "6",
															  "7",
															  "8"});
			}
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
			this.labelZones = new System.Windows.Forms.Label();
			this.clbZones = new System.Windows.Forms.CheckedListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelZones
			// 
			this.labelZones.AutoSize = true;
			this.labelZones.Location = new System.Drawing.Point(16, 16);
			this.labelZones.Name = "labelZones";
			this.labelZones.Size = new System.Drawing.Size(39, 16);
			this.labelZones.TabIndex = 0;
			this.labelZones.Text = "Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 54;
			this.clbZones.Location = new System.Drawing.Point(16, 32);
			this.clbZones.MultiColumn = true;
			this.clbZones.Name = "clbZones";
			this.clbZones.Size = new System.Drawing.Size(296, 34);
			this.clbZones.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(296, 4);
			this.panel1.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(237, 92);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(157, 92);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmZones
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(328, 127);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelZones);
			this.Controls.Add(this.clbZones);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZones";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zone Numbers";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmZones_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		public BitArray Zones
		{
			get
			{
				// The array always has nine bits, one for each zone PhyData uses. With the
				// four-zone 7150 list, bits 4 to 8 stay false, as in frmPhyConfig.
				BitArray bitarray = new BitArray(9, false);

				foreach(int index in this.clbZones.CheckedIndices)
					bitarray[index] = true;

				return bitarray;
			}
			set
			{
				// Only the bits for the listed zones are read, so an array of 9 or 36 bits works
				// for either list. Bits past the list are not shown and are not returned.
				for (int i = 0; i < clbZones.Items.Count; i++)
				{
					clbZones.SetItemChecked(i, value[i]);
				}
			}
		}

		/// <summary>
		/// Validation runs only for OK, and Cancel closes without any checks. A PHY with no zone
		/// is refused, as frmPhyConfig refuses it, and the dialog stays open.
		/// </summary>
		private void frmZones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				if (clbZones.CheckedIndices.Count == 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one Zone must be selected for the PHY",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
					clbZones.Focus();
				}
			}
		}
	}
}
