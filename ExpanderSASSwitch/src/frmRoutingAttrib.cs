/*
 * Offers three routing choices in a drop-down list that accepts no free text, so SelectedIndex is
 * always -1 or 0 to 2. RoutingAttribute converts between that index and the enum both ways, and OK
 * or Cancel, also reached by Enter or Escape, sets DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Picks the routing attribute of one PHY, with the list of frmPhyConfig. The caller sets the
	/// caption to name the PHY.
	/// </summary>
	public class frmRoutingAttrib : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelRoutingAttribute;
		private System.Windows.Forms.ComboBox cbxRoutingAttribute;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmRoutingAttrib()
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
			this.labelRoutingAttribute = new System.Windows.Forms.Label();
			this.cbxRoutingAttribute = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelRoutingAttribute
			// 
			this.labelRoutingAttribute.AutoSize = true;
			this.labelRoutingAttribute.Location = new System.Drawing.Point(16, 18);
			this.labelRoutingAttribute.Name = "labelRoutingAttribute";
			this.labelRoutingAttribute.Size = new System.Drawing.Size(92, 16);
			this.labelRoutingAttribute.TabIndex = 0;
			this.labelRoutingAttribute.Text = "Routing Attribute:";
			// 
			// cbxRoutingAttribute
			// 
			// The list index is the enum value: Direct 0, Subtractive 1, Table 2.
			this.cbxRoutingAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRoutingAttribute.Items.AddRange(new object[] {
																	 "Direct",
																	 "Subtractive",
																	 "Table"});
			this.cbxRoutingAttribute.Location = new System.Drawing.Point(136, 16);
			this.cbxRoutingAttribute.Name = "cbxRoutingAttribute";
			this.cbxRoutingAttribute.Size = new System.Drawing.Size(112, 21);
			this.cbxRoutingAttribute.TabIndex = 1;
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
			// frmRoutingAttrib
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			this.ControlBox = false;
			this.Controls.Add(this.labelRoutingAttribute);
			this.Controls.Add(this.cbxRoutingAttribute);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRoutingAttrib";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Routing Attribute";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Read and written through the list index, as frmPhyConfig does.
		/// </summary>
		public RoutingAttribute RoutingAttribute
		{
			get
			{
				// With nothing selected the index is -1, which is its state until the setter runs.
				// That case matches no branch and falls through to Direct below.
				switch (cbxRoutingAttribute.SelectedIndex)
				{
					case 0:
						return RoutingAttribute.Direct;
					case 1:
						return RoutingAttribute.Subtractive;
					case 2:
						return RoutingAttribute.Table;
				}
				return RoutingAttribute.Direct;
			}
			set
			{
				// An enum value whose integer lies outside 0 to 2 makes the ComboBox throw
				// ArgumentOutOfRangeException. For example, Table casts to 2 and selects "Table".
				cbxRoutingAttribute.SelectedIndex = (int) value;
			}
		}
	}
}
